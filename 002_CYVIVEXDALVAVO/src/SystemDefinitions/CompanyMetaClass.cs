using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;


namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cCompanyMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class CompanyMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this company
        /// type to the host.
        /// </summary>
        private const string NAME = "COMPANY";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Company / Contractor";
        UserGroupMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cCompanyMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public CompanyMetaClass(CYVIVEXEnvironment environment, UserGroupMetaClass parent)
        {
            // A null parent is rejected first, so the type never registers without a user group
            // parent.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.InitUidAndEnvironment(GuidUtility.COMPANY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            m_parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
            // Address, contact, group, logo, key and user count properties sit on top of the user
            // group properties this type inherits.
            this.DefineMetaProperties(new List<Guid>() {
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_CITY, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_LK_CONTACT_PERSON, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_PHONE,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COUNTRY, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_STREET, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_GROUP, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_CONTACT_PERSON, 
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSTAL_CODE,
                DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_HOUSE,
                DalvaVoSystemMetaProperties.PROPERTY_UID_LK_LOGO,
                DalvaVoMetaProperties.PROPERTY_UID_KEY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_NBR_OF_USERS});

            // The icon, child item template and child area template classifications are added
            // here; any properties they bring come with them.
            this.DefineClassifications(new List<Guid>() {GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
                                                                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID , 
                                                                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID});
        }
        #region Classifications

        /// <summary>
        /// The parent is the user group passed to the constructor; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // This is the only type here marked as a standard business object rather than an
            // execution type.
            get { return MetaClassTypes.StandardBusinessObjectMetaClass | MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
