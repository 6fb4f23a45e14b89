/*
 * Defines the MATAP_ADMINTOOL meta class. The constructor registers its uid, name strings, module
 * id and two project link properties, and stores the BaseMetaClass parent that Inheritance
 * reports. Inheritance and ClassType are fixed because their setters do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class AdminToolMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "MATAP_ADMINTOOL";
        private const string NAMESPACE = "System.Matap.AdminTool.System";
        private const string DESCRIPTION = "Matap Admin Tool";

        private BaseMetaClass _parent;

        public AdminToolMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_ADMINTOOL_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // These are the same two project links as in ActivityCodeMetaClass, listed in the
            // opposite order.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
            });
        }

        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            // This class reports itself as a system design class, while its parent BaseMetaClass
            // reports STATUS_CLASS.
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
