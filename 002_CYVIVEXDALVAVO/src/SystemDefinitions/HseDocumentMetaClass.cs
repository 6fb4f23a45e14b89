using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cHseDocumentMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class HseDocumentMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this HSE
        /// document type to the host.
        /// </summary>
        private const string NAME = "HSE_DOCUMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "HSE Document";
        private FileDocumentMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cHseDocumentMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public HseDocumentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent)
        {
            // A null parent is rejected before any state is set.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.InitUidAndEnvironment(GuidUtility.HSE_DOCUMENT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            m_parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
            // The list is empty, so this type carries only the file document properties.
            this.DefineMetaProperties(new List<Guid>() {});
            
        }
        #region Classifications

        /// <summary>
        /// The parent is the file document passed in; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // This document type is flagged as a notifying query.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
