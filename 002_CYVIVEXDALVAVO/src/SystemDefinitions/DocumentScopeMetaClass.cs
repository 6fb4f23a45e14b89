using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cDocumentScopeMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class DocumentScopeMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this scope
        /// type to the host.
        /// </summary>
        private const string NAME = "MATAP_DOCUMENT_SCOPE";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Document Scopes";
        MetaClassScopeMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cDocumentScopeMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public DocumentScopeMetaClass(CYVIVEXEnvironment environment, MetaClassScopeMetaClass parent)
        {
            // The uid and environment are set first; the parent is not checked for null.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_DOCUMENT_SCOPE_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            m_parent = parent;
            // The list is empty, so the document scope adds no properties of its own.
            this.DefineMetaProperties(new List<Guid>() { });
        }

        #region Classifications

        /// <summary>
        /// The parent is the metaclass scope passed to the constructor; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // This type adds the Query flag even though its parent type does not set it.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
