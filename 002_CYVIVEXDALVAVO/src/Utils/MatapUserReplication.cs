namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    /// <summary>
    /// Replication of <see cref="DalvavoUser"/>.
    /// </summary>
    public class MatapUserReplication : MATAPInstanceReplication
    {
        /// <summary>
        /// Replicates users, including their login name, NFC id, rights and PASSWORD_UNENCRYPTED.
        /// </summary>
        public MatapUserReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        /// <inheritdoc/>
        /// <remarks>Properties: NAME, DESCR, LOGINNAME, LK_COMPANY, NFC_ID, PASSWORD_UNENCRYPTED, USER_RIGHTS_SU, USER_RIGHTS, MP_USER_COMMENT</remarks>
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // The order of this array sets the order of the returned properties. Names the
            // DalvavoUser class lacks are dropped.
            return FindMetaProperties(
                DalvavoUser.SystemMetaClass(Environment),
                new string[] { "NAME", "DESCR", "LOGINNAME", "LK_COMPANY", "NFC_ID", "PASSWORD_UNENCRYPTED", "USER_RIGHTS_SU", "USER_RIGHTS", "MP_USER_COMMENT" });
        }

        /// <summary>
        /// This replication is always enabled. The setter does nothing.
        /// </summary>
        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => DalvavoUser.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
