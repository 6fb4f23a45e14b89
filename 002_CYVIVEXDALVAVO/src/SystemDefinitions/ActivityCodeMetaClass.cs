/*
 * Defines the ACTIVITY_CODE meta class. The constructor sets its uid, name strings, module id and
 * four property ids. It keeps the BaseMetaClass it was given as a fixed parent, so a BaseMetaClass
 * must be built before this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ActivityCodeMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "ACTIVITY_CODE";
        private const string NAMESPACE = "System.Matap.Wallpaper";
        private const string DESCRIPTION = "Activity Code";

        /// <summary>
        /// Inheritance returns this field unchanged, and nothing here checks it for null.
        /// </summary>
        private BaseMetaClass _parent;

        public ActivityCodeMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_ACTIVITY_CODE_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // The first three ids also appear in DynamicObjectMetaClass's list, but this class
            // takes BaseMetaClass as its parent, not DynamicObjectMetaClass.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY
            });
        }

        public override MetaClass Inheritance
        {
            get => _parent;
            // The empty setter throws away any assignment, so the parent stays the one passed to
            // the constructor.
            set { }
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
