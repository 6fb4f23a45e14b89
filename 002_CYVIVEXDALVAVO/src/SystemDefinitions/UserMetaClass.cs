using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Meta class for MaTaP users. It combines login, session, rights, contact and template
    /// properties on top of the system user class.
    /// </summary>
    public class UserMetaClass : SystemDesignMetaClass
    {

        /// <summary>
        /// This name is stored exactly as written, including its final character. Any code that
        /// looks the class up by name has to match it exactly.
        /// </summary>
        private const string NAME = "MATAP_USER ";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap User";

        public UserMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.MATAP_USER_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(MaTaPPlugin.ID);

            // The list mixes properties from the session and main system definitions with MaTaP
            // ones. It covers several login paths, namely mobile, manual, NFC and web. It also
            // holds separate right flags for punch points, for SC, and for super user and
            // administration.
            this.DefineMetaProperties(new List<Guid>
            {
                     MaTaPSystemMetaProperties.PROPERTY_UID_LOGINNAME,
                     Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_ADMINRIGHTS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_DOMAINNAME,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PASSWORDHASH,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_USE_DOMAIN_CREDENTIALS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_SYSADMINRIGHTS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_PASSWORD,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_ROLE,
                     MaTaPMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE,
                     MaTaPMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_RIGHT_SC,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PP_RIGHT_ACCEPT,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_RIGHTS,
                     MaTaPSystemMetaProperties.PROPERTY_UID_SUPERUSER,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PP_RIGHT_RESOLVE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_ADRESS,
                     MaTaPSystemMetaProperties.PROPERTY_UID_SC_RIGHT_TECHNICALLY,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_POSITION,
                     MaTaPMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                     MaTaPSystemMetaProperties.PROPERTY_UID_NFC_ID,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PP_RIGHT_ISSUE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_SKYPE_CONTACT,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MOBILE_LOGINNAME,
                     MaTaPSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                     MaTaPMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_PP,
                     MaTaPSystemMetaProperties.PROPERTY_UID_CREATED,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_USER_COMMENT,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_AVAILABLITY,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_SU,
                     MaTaPSystemMetaProperties.PROPERTY_UID_USER_ADMINISTRATION,
                     MaTaPMetaProperties.PROPERTY_UID_ICONID,
                     MaTaPMetaProperties.PROPERTY_UID_LK_COMPANY_QUERY,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PP_RIGHT_CREATE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_SC_RIGHT_CREATE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_TELEPHONE_NUMER,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_USER_UID,
                     MaTaPSystemMetaProperties.PROPERTY_UID_SC_RIGHT_BUDGETARY,
                     MaTaPMetaProperties.PROPERTY_UID_IS_TEMPLATE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_VALIDITY,
                     MaTaPMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_SC_RIGHT_ISSUE,
                     MaTaPSystemMetaProperties.PROPERTY_UID_COMMISSIONING_REPORTING_RIGHT,
                     MaTaPSystemMetaProperties.PROPERTY_UID_PASSWORD_UNENCRYPTED,
                     MaTaPSystemMetaProperties.PROPERTY_UID_MP_EMAIL,
                     MaTaPSystemMetaProperties.PROPERTY_UID_LK_MOBILE_LOGIN,
                     MaTaPSystemMetaProperties.PROPERTY_UID_LK_MANUAL_LOGIN,
                     MaTaPSystemMetaProperties.PROPERTY_UID_LK_NFC_LOGIN,
                     MaTaPSystemMetaProperties.PROPERTY_UID_LK_WEB_LOGIN,
                     MaTaPMetaProperties.PROPERTY_UID_KEY
                }
             );

            // The same template classifications as the subsystem class, so users can carry child
            // item and child area templates.
            this.DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID, 
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID
            });
        }


        /// <summary>
        /// The parent is resolved from the system user class on every read. The setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get
            {
                return this.Environment.GetSystemMetaClass(SystemObjects.USER);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reports DESIGN_OBJECT even though its parent is a system class. The setter has no
        /// effect.
        /// </summary>
        public override MetaClassTypes ClassType { 
            get
            {
                return MetaClassTypes.DESIGN_OBJECT;
            }
            set
            {

            }
        }

    }    
}
