/*
 * Configures always-enabled replication of equipment type instances with six properties, including
 * KEY and MP_WBS_CODE, resolved on each call from the equipment type system meta class.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    public class WBSEquipmentTypeReplication : MATAPInstanceReplication
    {
        public WBSEquipmentTypeReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        // name, descr, validity, key, lk_location, mp_wbs_code
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Array order sets the order of the result; names the meta class lacks are left out.
            return FindMetaProperties(
                EquipmentType.SystemMetaClass(Environment),
                new string[] {"NAME", "DESCR", "VALIDITY", "KEY", "LK_LOCATION", "MP_WBS_CODE"});
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => EquipmentType.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
