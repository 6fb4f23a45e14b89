using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cInterfaceImportMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class InterfaceImportMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this
        /// interface type to the host.
        /// </summary>
        private const string NAME = "MATAP_IMPORTS";
        private const string NAMESPACE = "System.Matap.Interface.Administration";
        private const string DESCRIPTION = "Matap Import Interface";
        protected InterfaceExecutionMetaClass m_parent;

        /// <summary>
        /// This is a public static field rather than a constant, so other code can read the uid,
        /// and any assignment to it changes the uid every later instance registers under.
        /// </summary>
        public static Guid UID = GuidUtility.INTERFACE_ADMIN_DALVAVO_IMPORT;

        /// <summary>
        /// This constructor construct a <see cref="cInterfaceImportMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public InterfaceImportMetaClass(CYVIVEXEnvironment environment, InterfaceExecutionMetaClass parent)
        {
            // The static UID is read when each instance is constructed, not fixed at compile time.
            this.InitUidAndEnvironment(InterfaceImportMetaClass.UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            m_parent = parent;
            // The list is empty, so this type adds no properties of its own.
            List<Guid> metaProps = new List<Guid>()
            {

            };
            this.DefineMetaProperties(metaProps);
        }

        

        #region Classifications

        /// <summary>
        /// MetaClass always returns the host's standard meta-metaclass and ignores any customized
        /// one; DeliverMetaMetaClassInstance below does consider the customized one.
        /// </summary>
        public override MetaClass MetaClass
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.MetaMetaClass); }
        }

        /// <summary>
        /// A customized meta-metaclass is preferred when one exists; if there is none, or it is not
        /// a MetaClass, the standard one is used. This returns null when no environment is set.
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

        /// <summary>
        /// The parent is the interface execution type passed in; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // The Interface flag is combined with execution and notify, matching the parent type.
            get { return MetaClassTypes.Interface|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
