using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;


namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cInterfaceExecutionMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class InterfaceExecutionMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings; this type is the parent
        /// of the import interface.
        /// </summary>
        private const string NAME = "INTERFACE_ADMIN_MATAP";
        private const string NAMESPACE = "System.Matap.Interface.Administration";
        private const string DESCRIPTION = "Matap Interface Admin";
        /// <summary>
        /// This is a public static field, not a constant, so reassigning it changes the uid used by
        /// every later instance.
        /// </summary>
        public static Guid UID = GuidUtility.INTERFACE_ADMIN_DALVAVO;
        /// <summary>
        /// This constructor construct a <see cref="cInterfaceExecutionMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public InterfaceExecutionMetaClass(CYVIVEXEnvironment environment)
        {
            // The uid comes from the static field, so it is read at construction time.
            this.InitUidAndEnvironment(InterfaceExecutionMetaClass.UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            List<Guid> metaProps = new List<Guid>()
            {

            };
            // The list is empty, so properties come only from the host's interface base.
            this.DefineMetaProperties(metaProps);
        }


        
        #region Classifications

        /// <summary>
        /// MetaClass always returns the standard meta-metaclass and does not look for a customized
        /// one.
        /// </summary>
        public override MetaClass MetaClass
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.MetaMetaClass); }
        }

        /// <summary>
        /// Environment is used without a null check, so this throws if it is read before an
        /// environment has been set.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.InterfaceMigrateKernel); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Interface|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        /// <summary>
        /// A customized meta-metaclass is preferred when it is a MetaClass; otherwise the standard
        /// one is used. This returns null when no environment is set.
        /// </summary>
        protected override MetaClass DeliverMetaMetaClassInstance()
        {
            if (Environment != null)
            {
                BaseClass customizedObject;
                Environment.TryGetCustomizedSystemObject(SystemObjects.MetaMetaClass, out customizedObject);
                return (customizedObject as MetaClass ?? Environment.GetSystemMetaClass(SystemObjects.MetaMetaClass));

            }
            return null;
        }
        #endregion //-------------Classifications--------------
    }
}
