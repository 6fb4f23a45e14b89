/*
 * Configures always-enabled replication of commissioning code instances, taking its target meta
 * class and the six replicated properties from the commissioning code system meta class.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    public class CommissioningCodeReplication : MATAPInstanceReplication
    {
        public CommissioningCodeReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        // name, descr, mp_commissioning_phase, lk_location, validity, mp_ac_chronology
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // The meta class is resolved on each call, and names it lacks are dropped, so the list
            // may hold fewer than six properties.
            return FindMetaProperties(
                CommissioningCode.SystemMetaClass(Environment),
                new string[] {"NAME", "DESCR", "MP_COMMISSIONING_PHASE", "LK_LOCATION", "VALIDITY", "MP_AC_CHRONOLOGY"});
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => CommissioningCode.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
