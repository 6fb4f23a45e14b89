/*
 * Defines the MATAPCONTEXT meta class, which adds one property to the environment's CONTEXT system
 * class. Like BaseMetaClass, it takes no parent argument and resolves Inheritance from the
 * environment on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ContextMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAPCONTEXT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Context";

        public ContextMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_CONTEXT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // The list is built in a local variable before the call, unlike the inline lists in
            // the other classes; the effect is the same.
            var list = new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER
            };
            this.DefineMetaProperties(list);
        }

        public override MetaClass Inheritance {
            get => this.Environment.GetSystemMetaClass(SystemObjects.CONTEXT);
            set { }
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
