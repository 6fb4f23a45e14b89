using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cImportActionMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class ImportActionMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this action
        /// type to the host.
        /// </summary>
        private const string NAME = "IMPORT_ACTION";
        private const string NAMESPACE = "System.Matap.Action";
        private const string DESCRIPTION = "MATAP Import Actions";
        BaseActionMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cImportActionMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public ImportActionMetaClass(CYVIVEXEnvironment environment, BaseActionMetaClass parent)
        {
            // The parent is stored first and is not checked for null; a null parent leaves
            // Inheritance returning null.
            m_parent = parent;
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_IMPORT_ACTION, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // The list is empty, so this type adds no properties beyond those it inherits.
            this.DefineMetaProperties(new List<Guid>() {});

        }

        #region Classifications

        /// <summary>
        /// The parent comes only from the constructor; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // These are the same flags as the standard and base actions; only the uid and strings
            // set the import action apart.
            get { return MetaClassTypes.Action|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
