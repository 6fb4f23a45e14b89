/*
 * Defines the COMMISSIONING_CODE meta class as a child of DynamicObjectMetaClass, with a
 * chronology id and a commissioning phase id. The parent is fixed at construction and exposed
 * through Inheritance, whose setter ignores assignments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class CommissioningCodeMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMMISSIONING_CODE";
        private const string NAMESPACE = "System.Matap.Commissioning";
        private const string DESCRIPTION = "Commissioning Code";

        /// <summary>
        /// The field is typed as DynamicObjectMetaClass, so one must exist before this constructor
        /// runs, and that class is itself built from a BaseMetaClass.
        /// </summary>
        private DynamicObjectMetaClass _parent;

        public CommissioningCodeMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_COMMISSIONING_CODE_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // AC_CHRONOLOGY also appears in the parent DynamicObjectMetaClass's own property list.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY,
                DalvaVoMetaProperties.PROPERTY_UID_COMMISSIONING_PHASE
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
