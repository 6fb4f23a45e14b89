/*
 * Defines the ENGINEERING_OBJECT meta class under BaseMetaClass. It declares no property ids of
 * its own; the constructor only sets the uid, environment, strings, module id and parent.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class EngineeringObjectMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "ENGINEERING_OBJECT";
        private const string NAMESPACE = "System.Matap.Engineering";
        private const string DESCRIPTION = "Engineering Object";

        private BaseMetaClass _parent;

        public EngineeringObjectMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_ENGINEERING_OBJECT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            // Inheritance returns this reference, and its setter throws away writes, so the
            // reference never changes after construction.
            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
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
