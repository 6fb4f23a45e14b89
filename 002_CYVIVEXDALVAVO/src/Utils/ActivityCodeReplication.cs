/*
 * Configures always-enabled replication of activity code instances, targeting the activity code
 * system meta class and replicating the five named properties resolved through FindMetaProperties.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    public class ActivityCodeReplication : MATAPInstanceReplication
    {
        public ActivityCodeReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        // name, descr, lk_location, mp_ac_chronology, validity
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Names not found on the meta class are left out of the result.
            return FindMetaProperties(
                ActivityCode.SystemMetaClass(Environment),
                new string[] {"NAME", "DESCR", "LK_LOCATION", "MP_AC_CHRONOLOGY", "VALIDITY"});
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => ActivityCode.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
