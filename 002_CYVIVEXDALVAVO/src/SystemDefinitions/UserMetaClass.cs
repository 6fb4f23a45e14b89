/*
 * Defines the user meta class, the largest property set among these classes. The constructor sets
 * its UID, name strings and module, then registers 50 property UIDs and the two template
 * classifications. No parent is passed in. Inheritance asks the environment for its system meta
 * class under SystemObjects.USER each time it is read. ClassType is fixed to DESIGN_OBJECT, while
 * UserGroupMetaClass returns SYSTEM_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class UserMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAP_USER ";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap User";

        public UserMetaClass(CYVIVEXEnvironment environment)
        {
            // Runs first, so the string, module, property and classification calls that follow act
            // on an instance with its UID and environment already set.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_USER_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Registers 50 UIDs taken from four holders. These are DalvaVoSystemMetaProperties,
            // DalvaVoMetaProperties, and MainSystemMetaProperties and SessionMetaProperties under
            // Data.SystemDefinitions. All eight UIDs of UserGroupMetaClass are included. Unlike
            // PunchpointMetaClass, nothing here marks a property selectable. This class also does
            // not override change logging, so the base class decides that for every property.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LOGINNAME,
                     Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_ADMINRIGHTS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_DOMAINNAME,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PASSWORDHASH,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_USE_DOMAIN_CREDENTIALS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_SYSADMINRIGHTS,
                     Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_PASSWORD,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_ROLE,
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHT_SC,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PP_RIGHT_ACCEPT,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_SUPERUSER,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PP_RIGHT_RESOLVE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_ADRESS,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_SC_RIGHT_TECHNICALLY,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSITION,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_NFC_ID,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PP_RIGHT_ISSUE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_SKYPE_CONTACT,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MOBILE_LOGINNAME,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_PP,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_CREATED,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_USER_COMMENT,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_AVAILABLITY,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_SU,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_USER_ADMINISTRATION,
                     DalvaVoMetaProperties.PROPERTY_UID_ICONID,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_COMPANY_QUERY,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PP_RIGHT_CREATE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_SC_RIGHT_CREATE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TELEPHONE_NUMER,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_USER_UID,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_SC_RIGHT_BUDGETARY,
                     DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_VALIDITY,
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_SC_RIGHT_ISSUE,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_COMMISSIONING_REPORTING_RIGHT,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_PASSWORD_UNENCRYPTED,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_MP_EMAIL,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LK_MOBILE_LOGIN,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LK_MANUAL_LOGIN,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LK_NFC_LOGIN,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_LK_WEB_LOGIN,
                     DalvaVoMetaProperties.PROPERTY_UID_KEY
                }
             );

            // Same pair as SubSystemMetaClass. Together with CHILDITEMTEMPLATE and
            // CHILDAREATEMPLATE in the property list, the class carries both the template
            // classifications and the template properties.
            this.DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID, 
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID
            });
        }


        public override MetaClass Inheritance
        {
            get
            {
                // Resolved through the environment on every get, not stored in a field. A change
                // in the environment's USER meta class is seen on the next read.
                return this.Environment.GetSystemMetaClass(SystemObjects.USER);
            }
            set
            {
                // Assigning Inheritance throws NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType { 
            get
            {
                return MetaClassTypes.DESIGN_OBJECT;
            }
            // Assignments are ignored, so ClassType always reads DESIGN_OBJECT.
            set
            {

            }
        }

    }    
}
