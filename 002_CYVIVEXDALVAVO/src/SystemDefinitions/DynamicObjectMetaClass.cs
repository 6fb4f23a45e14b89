/*
 * Defines DYNAMIC_OBJECT, the middle layer between BaseMetaClass and the commissioning, delivery
 * and equipment classes that take a DynamicObjectMetaClass as their parent. It adds five property
 * ids and keeps its BaseMetaClass parent for Inheritance. Construction must therefore go
 * BaseMetaClass first, then this class, then its children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Dynamic Object
    /// </summary>
    public class DynamicObjectMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "DYNAMIC_OBJECT";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Dynamic Object";

        private BaseMetaClass _parent;

        public DynamicObjectMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            //Init Fields
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_DYNAMIC_OBJECT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;

            //Init MetaProperties (List)
            this.SetModuleId(DalvaVoPlugin.ID);

            // The five ids are chronology, the two project links, weight and technical status.
            // CommissioningCodeMetaClass repeats AC_CHRONOLOGY, and ActivityCodeMetaClass repeats
            // the first three.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_WEIGHT,
                DalvaVoMetaProperties.PROPERTY_UID_TECH_STATUS
            });
        }

        public override MetaClass Inheritance
        {
            // This returns null if the constructor was given null.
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
