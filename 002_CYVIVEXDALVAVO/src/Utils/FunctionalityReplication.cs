/*
 * Configures always-enabled replication of functionality instances, taking both the target meta
 * class and the ten replicated properties from the functionality system meta class on each call.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    /// <summary>
    /// Replication of <see cref="Functionality"/>.
    /// </summary>
    public class FunctionalityReplication : MATAPInstanceReplication
    {
        public FunctionalityReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        /// <inheritdoc/>
        /// <remarks> Properties: name, descr, childitemtemplate_name, childareatemplate_name, groupid, orderid, func_visibility, functionality_type, mp_udf_001, mp_udf_002.</remarks>
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Array order sets the order of the returned properties; names the meta class lacks
            // are dropped, so fewer than ten may come back.
            return FindMetaProperties(
                Functionality.SystemMetaClass(Environment),
                new string[] {"NAME", "DESCR", "CHILDITEMTEMPLATE_NAME", "CHILDAREATEMPLATE_NAME", "GROUPID", "ORDERID", "FUNC_VISIBILITY", "FUNCTIONALITY_TYPE", "MP_UDF_001", "MP_UDF_002",});
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => Functionality.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
