/*
 * Configures always-enabled replication of use case admin tool query instances: six properties
 * from the query's system meta class plus two relation replications, one for query item data and
 * one for the column whitelist. Each call to ReplicationRelations builds new relation replication
 * objects bound to the same environment.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;
    using CYVIVEX.Kernel.Replication;
    using static CYVIVEX.Kernel.Replication.ReplicationConfiguration;

    public class UseCaseAdminToolQueryReplication : MATAPInstanceReplication
    {
        public UseCaseAdminToolQueryReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        /// <inheritdoc/>
        /// <remarks>Properties: FILTEROBJECT, NAME, DESCR, VALIDITY, USECASE_CATEGORY, BULKEDITORCONFIGXML</remarks>
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Names missing on the meta class are dropped without notice.
            return FindMetaProperties(
                UseCaseAdminToolQuery.SystemMetaClass(Environment),
                new string[] { "FILTEROBJECT", "NAME", "DESCR", "VALIDITY", "USECASE_CATEGORY", "BULKEDITORCONFIGXML" });
        }

        /// <inheritdoc/>
        protected override List<RelationReplicationItem> ReplicationRelations()
        {
            // The query item data replication skips children named LK_PROJECT_TURNAROUND, so those
            // are not forward-replicated with the query.
            return new List<RelationReplicationItem>
            {
                new RelationReplicationItem { RelationReplication = new QueryItemRelationDataReplication(Environment) },
                new RelationReplicationItem { RelationReplication = new ColumnWhitelistRelationDataReplication(Environment) }
            };
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => UseCaseAdminToolQuery.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
