namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    /// <summary>
    /// Replication of <see cref="DalvavoView"/>.
    /// </summary>
    public class ViewReplication : MATAPInstanceReplication
    {
        /// <summary>
        /// Replicates views, including which activity codes are visible in them.
        /// </summary>
        public ViewReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        /// <inheritdoc/>
        /// <remarks> Properties: name, descr, validity, visible_acs.</remarks>
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // A name that is missing on the DalvavoView meta class is skipped without error.
            return FindMetaProperties(
                DalvavoView.SystemMetaClass(Environment),
                new string[] { "NAME", "DESCR", "VALIDITY", "VISIBLE_ACS" });
        }

        /// <summary>
        /// This replication is always enabled. Assigned values are discarded.
        /// </summary>
        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => DalvavoView.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
