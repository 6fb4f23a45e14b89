/*
 * Defines the COMMISSIONING_TASK_INSPECTION meta class under DynamicObjectMetaClass. The
 * constructor sets the uid, strings and module id, then eight property ids, then two
 * classification ids. Only this class and FunctionalityMetaClass call DefineClassifications. The
 * parent passed in is kept and returned by Inheritance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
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
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // This list includes a commissioning code id and LK_COMMISSIONING_WORKPACKAGE. It also
            // repeats the plant, system and subsystem keys that CommissioningWorkpackageMetaClass
            // defines as well.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_COMMISSIONING_CODE,
                DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_COMMISSIONING_WORKPACKAGE,
                DalvaVoMetaProperties.PROPERTY_UID_JSON,
                DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
                DalvaVoMetaProperties.PROPERTY_UID_COMM_TASK_VALUE
            });

            // This runs after the property list, in the same order FunctionalityMetaClass uses.
            // Both ids come from GuidUtility rather than DalvaVoMetaProperties.
            this.DefineClassifications(new List<Guid>
            {
                GuidUtility.MROCLS_MRO_INSPECTION_TASK_UID,
                GuidUtility.MROCLS_MRO_TASK_UID
            });
        }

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
