using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.DALVAVO.Properties;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Commissioning inspection task, placed under the dynamic object class; it carries the plant,
    /// system and subsystem keys, the workpackage and contractor links, and JSON and task value
    /// properties.
    /// </summary>
    public class CommissioningTaskInspectionMetaClass : SystemDesignMetaClass
    {
        ///<summary>
        ///Constants
        /// </summary>
        private const string NAME = "COMMISSIONING_TASK_INSPECTION";
        private const string NAMESPACE = "System.Matap.Commissioning";
        private const string DESCRIPTION = "Commissioning Task Inspection";

        private DynamicObjectMetaClass _parent;

        public CommissioningTaskInspectionMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            // The fixed UID keeps the class identity stable across environments.
            this.InitUidAndEnvironment(GuidUtility.MATAP_COMMISSIONING_TASK_INSPECTION_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(MaTaPPlugin.ID);

            this.DefineMetaProperties(new List<Guid>
            {
                MaTaPMetaProperties.PROPERTY_UID_COMMISSIONING_CODE,
                MaTaPMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                MaTaPMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                MaTaPMetaProperties.PROPERTY_UID_PLANT_KEY,
                MaTaPMetaProperties.PROPERTY_UID_LK_COMMISSIONING_WORKPACKAGE,
                MaTaPMetaProperties.PROPERTY_UID_JSON,
                MaTaPMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
                MaTaPMetaProperties.PROPERTY_UID_COMM_TASK_VALUE
            });

            // Both the inspection task and the general task classifications are attached, so this
            // class matches lookups by either one.
            this.DefineClassifications(new List<Guid>
            {
                GuidUtility.MROCLS_MRO_INSPECTION_TASK_UID,
                GuidUtility.MROCLS_MRO_TASK_UID
            });
        }

        /// <summary>
        /// Assignments are ignored; the parent is always the dynamic object given to the
        /// constructor.
        /// </summary>
        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
