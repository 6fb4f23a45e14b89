namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    /// <summary>
    /// Replication of <see cref="DalvavoFilter"/>.
    /// </summary>
    public class FilterReplication : MATAPInstanceReplication
    {
        /// <summary>
        /// Replicates filters with all of their filter criteria and their read, write and default
        /// user links.
        /// </summary>
        public FilterReplication(CYVIVEXEnvironment e) : base(e)
        {
        }
        
        /// <inheritdoc/>
        /// <remarks>Properties: NAME, DESCR, WORKORDERMILESTONE_FILTER, SYSTEM_FILTER, READ_USER, OPERATION_FILTER, WORKORDER_FILTER, EQUIPMENTTYPE_FILTER, WORKORDERDESCR_FILTER, LK_LOCATION, ZONE_FILTER, DEFAULT_USER, SUBSYSTEM_FILTER, VALIDITY, PLANT_FILTER, TAGNAME_FILTER, EQUIPMENTGROUP_FILTER, CONTRACTOR_FILTER, WRITE_USER</remarks>
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Adding a filter property requires listing it here. Names that are unknown on
            // DalvavoFilter are skipped without notice.
            return FindMetaProperties(
                DalvavoFilter.SystemMetaClass(Environment), 
                new string[] { "NAME", "DESCR", "WORKORDERMILESTONE_FILTER", "SYSTEM_FILTER", "READ_USER", "OPERATION_FILTER", "WORKORDER_FILTER", "EQUIPMENTTYPE_FILTER", "WORKORDERDESCR_FILTER", "LK_LOCATION", "ZONE_FILTER", "DEFAULT_USER", "SUBSYSTEM_FILTER", "VALIDITY", "PLANT_FILTER", "TAGNAME_FILTER", "EQUIPMENTGROUP_FILTER", "CONTRACTOR_FILTER", "WRITE_USER"});
        }

        /// <summary>
        /// This replication is always enabled. The setter is ignored.
        /// </summary>
        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => DalvavoFilter.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
