using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cFunctionalityReferenceViewItemMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class FunctionalityReferenceViewItemMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this view
        /// item type to the host.
        /// </summary>
        private const string NAME = "MATAP_FUNC_REF_VIEW_ITEM";
        private const string NAMESPACE = "System.Matap.Content";
        private const string DESCRIPTION = "Matap Functionality Reference View Item";
        ReferenceViewItemMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cFunctionalityReferenceViewItemMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public FunctionalityReferenceViewItemMetaClass(CYVIVEXEnvironment environment, ReferenceViewItemMetaClass parent)
        {
            // The uid and environment are set first; the parent is assigned later and is not
            // checked for null.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_FUNC_REFERENCE_VIEW_ITEM_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            m_parent = parent;
            // The functionality type is the only property this view item adds; it is what sets it
            // apart from the standard reference view item.
            List<Guid> metaProps = new List<Guid>() { DalvaVoMetaProperties.PROPERTY_UID_FUNCTIONALITY_TYPE };
            this.DefineMetaProperties(metaProps);
        }

        #region Classifications

        /// <summary>
        /// The parent is the reference view item passed in; the setter throws.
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
