/*
 * Configures always-enabled replication of data on the environment's query item data relation,
 * taking its target meta class from the data factory. Forward replication of relation data is
 * allowed for every child except one named LK_PROJECT_TURNAROUND.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Data;
    using CYVIVEX.Kernel;
    using CYVIVEX.Kernel.Replication;

    /// <summary>
    /// Replication of <see cref="QueryItemRelationData"/>. Used for <see cref="UseCaseAdminToolQueryReplication"/>.
    /// </summary>
    public class QueryItemRelationDataReplication : RelationReplication
    {
        public QueryItemRelationDataReplication(CYVIVEXEnvironment e) => SetEnvironment(e);

        /// <inheritdoc />
        public override Relationship Relation => Environment.GetSystemRelation(SystemObjects.RELATION_QUERY_ITEM_DATA);

        /// <inheritdoc />
        protected override bool ForwardRelationDataReplicationEnabled(RelationalObject sourceParent, RelationalObject targetParent, RelationalObject sourceChild, Relationship relation, InstanceReplication targetReplication)
        {
            // Only the child's name is checked; the parents, the relation and the target
            // replication do not affect the result.
            return sourceChild.Name != "LK_PROJECT_TURNAROUND"
                ? true
                : false;
        }

        /// <inheritdoc />
        public override bool Enabled
        {
            get { return true; }
            set { return; }
        }

        /// <inheritdoc/>
        public override MetaClass GetTargetMetaClass()
        {
            return Environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.Data.SystemDefinitions.QueryItemRelationDataMetaClass.UID);
        }
    }
}
