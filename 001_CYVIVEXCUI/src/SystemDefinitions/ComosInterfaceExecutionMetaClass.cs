/*
 * Defines the executable system-design class INTERFACE_ADMIN_COMOS with the uid
 * INTERFACE_ADMIN_COMOS, owned by CUIPlugin and with no meta properties. Unlike the proxy classes
 * it keeps no parent field: both its meta class and its inheritance are looked up from the
 * environment's system objects on each access. For its meta-meta class it takes a customized
 * RootExecutable_MetaClass system object when the environment has one, and otherwise the standard
 * one.
 */
using System;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using System.Collections.Generic;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosInterfaceExecutionMetaClass : SystemDesignMetaClass
    {
        const string NAME = "INTERFACE_ADMIN_COMOS";
        const string NAMESPACE = "Comos.Interface.Administration";
        const string DESCRIPTION = "Comos Interface Admin";

        public static Guid UID = GuidUtility.INTERFACE_ADMIN_COMOS;

        public ComosInterfaceExecutionMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);

            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);
        }

        public override MetaClass MetaClass
        {
            get
            {
                // This is looked up on every read, because the class caches nothing.
                return Environment.GetSystemMetaClass(SystemObjects.RootExecutable_MetaClass);
            }
        }

        public override MetaClass Inheritance
        {
            get
            {
                // The parent is the environment's executable root class, so assigning Inheritance
                // has no effect other than the exception below.
                return Environment.GetSystemMetaClass(SystemObjects.Root_Object_Executable_Class);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }

        protected override MetaClass DeliverMetaMetaClassInstance()
        {
            if (Environment != null)
            {
                BaseClass sysobj;
                Environment.TryGetCustomizedSystemObject(SystemObjects.RootExecutable_MetaClass, out sysobj);
                // If the lookup yields nothing or a non-MetaClass object, the cast gives null and
                // the ?? falls back to the standard RootExecutable_MetaClass.
                return (sysobj as MetaClass) ?? Environment.GetSystemMetaClass(SystemObjects.RootExecutable_MetaClass);
            }

            // Without an environment there is nothing to resolve, so null is returned.
            return null;
        }
    }

}
