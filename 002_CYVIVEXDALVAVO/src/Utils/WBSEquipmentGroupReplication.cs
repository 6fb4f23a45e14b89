/*
 * Configures always-enabled replication of equipment group instances with six properties,
 * including KEY and MP_WBS_CODE, resolved on each call from the equipment group system meta class.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Kernel;

    public class WBSEquipmentGroupReplication : MATAPInstanceReplication
    {
        public WBSEquipmentGroupReplication(CYVIVEXEnvironment e) : base(e)
        {
        }

        //name, descr, lk_location, validity, mp_wbs_code, key
        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // Array order sets the order of the result; names the meta class lacks are left out.
            return FindMetaProperties(
                EquipmentGroup.SystemMetaClass(Environment),
                new string[] {"NAME", "DESCR", "LK_LOCATION", "VALIDITY", "KEY", "MP_WBS_CODE"});
        }

        public override bool Enabled
        {
            get => true;
            set { return; }
        }

        public override MetaClass TargetMetaClass
        {
            get => EquipmentGroup.SystemMetaClass(Environment);
            set { return; }
        }
    }
}
