/*
 * Holds a company record derived from DalvavoUserGroup, with address fields, a contact, a logo, an
 * icon, a parent company link and a KEY, all stored as named properties. Before saving,
 * OnPrepareForSave first syncs the project and functionality links, then fills KEY from the
 * project name and the company Name when KEY is empty, and only then runs the base save
 * preparation. DalvavoUsers and SubCompanies look up the objects that point to this company
 * through LK_COMPANY, users in one case and child companies in the other. The two template-name
 * overrides give the base class fixed child template names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    public class Company : DalvavoUserGroup
    {
        /// <summary>
        /// These names are returned unchanged by the CHILDITEMTEMPLATE_NAME and
        /// CHILDAREATEMPLATE_NAME overrides below.
        /// </summary>
        public const string COMP_CHILDITEM_TEMPLATE_NAME = "COMPANY_ITEM";
        public const string COMP_CHILDAREA_TEMPLATE_NAME = "COMPANY_AREA";

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMPANY_UID);
            }
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.COMPANY_UID);
            }
            return false;
        }

        #region BaseClass Interface

        public virtual string MP_CITY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_CITY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_CITY", value);
            }
        }

        /// <summary>
        /// The LK_CONTACT_PERSON link and the MP_CONTACT_PERSON string are separate properties, and
        /// nothing here keeps them aligned.
        /// </summary>
        public virtual DalvavoUser LK_CONTACT_PERSON
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_CONTACT_PERSON", out obj))
                {
                    return obj as DalvavoUser;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_CONTACT_PERSON", value);
            }
        }

        public virtual string MP_COMPANY_PHONE
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_COMPANY_PHONE", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_COMPANY_PHONE", value);
            }
        }

        public virtual string MP_COUNTRY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_COUNTRY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_COUNTRY", value);
            }
        }

        public virtual string MP_STREET
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_STREET", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_STREET", value);
            }
        }



        public virtual string MP_COMPANY_GROUP
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_COMPANY_GROUP", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_COMPANY_GROUP", value);
            }
        }

        public virtual string MP_CONTACT_PERSON
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_CONTACT_PERSON", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_CONTACT_PERSON", value);
            }
        }



        public virtual string MP_POSTAL_CODE
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_POSTAL_CODE", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_POSTAL_CODE", value);
            }
        }

        /// <summary>
        /// This is the parent link; SubCompanies reads the same link in reverse, and a company
        /// linked to itself would show up in its own SubCompanies.
        /// </summary>
        public virtual Company LK_COMPANY
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_COMPANY", out obj))
                {
                    return obj as Company;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_COMPANY", value);
            }
        }

        public virtual string MP_HOUSE
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_HOUSE", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_HOUSE", value);
            }
        }


        /// <summary>
        /// The logo is read as BaseClass and cast to ContentClass; any other type reads as null.
        /// </summary>
        public virtual ContentClass LK_LOGO
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_LOGO", out obj))
                {
                    return obj as ContentClass;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_LOGO", value);
            }
        }

        





        /// <summary>
        /// The override narrows the icon to CompanyIcon, so an icon object of another type reads as
        /// null.
        /// </summary>
        public override CompanyIcon ICONID
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("ICONID", out obj))
                {
                    return obj as CompanyIcon;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("ICONID", value);
            }
        }




        /// <summary>
        /// An empty KEY is filled on save, but once set it is not recomputed when Name or the
        /// project changes.
        /// </summary>
        public virtual string KEY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("KEY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("KEY", value);
            }
        }



        /// <summary>
        /// The user count is stored as a value and not computed here from DalvavoUsers.
        /// </summary>
        public virtual int MP_NBR_OF_USERS
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_NBR_OF_USERS", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_NBR_OF_USERS", value);
            }
        }


        #endregion

        public override string CHILDITEMTEMPLATE_NAME
        {
            get { return COMP_CHILDITEM_TEMPLATE_NAME; }
        }

        public override string CHILDAREATEMPLATE_NAME
        {
            get { return COMP_CHILDAREA_TEMPLATE_NAME; }
        }

        /// <summary>
        /// The key must be set before base.OnPrepareForSave, so that base save logic sees the final
        /// KEY, and after the project links, which the key reads.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            // The links are synced first because ManageProjectRelatedLinks can copy the turnaround
            // project from the functionality, and PopulateKeyValue needs that project to build the
            // key.
            ManageProjectRelatedLinks();
            if (string.IsNullOrEmpty(this.KEY))
            {
                // If no project is linked, KEY stays empty and the save still goes on.
                PopulateKeyValue();
            }
            base.OnPrepareForSave(e);
        }

        /// <summary>
        /// The turnaround project wins when both are linked; the key is built by the proxy from the
        /// project name and the company Name.
        /// </summary>
        protected virtual void PopulateKeyValue()
        {
            if (TurnaroundProject != null)
            {
                KEY = CYVIVEX.DALVAVO.Interface.DalvavoBaseProxy.CreateTurnaroundKey(TurnaroundProject.Name, Name);
            }
            else if (EngineeringProject != null)
            {
                KEY = CYVIVEX.DALVAVO.Interface.DalvavoBaseProxy.CreateEngineeringKey(EngineeringProject.Name, Name);
            }
        }

        public virtual CYVIVEXClassList<DalvavoUser> DalvavoUsers()
        {
            CYVIVEXClassList<DalvavoUser> users = new CYVIVEXClassList<DalvavoUser>();
            // Each user whose LK_COMPANY points to this company is included; a null Environment
            // passes a null metaclass to ReferencedByObjects.
            users.AddRange(ReferencedByObjects(DalvavoUser.SystemMetaClass(Environment), "LK_COMPANY").OfType<DalvavoUser>());
            return users;
        }

        public virtual CYVIVEXClassList<Company> SubCompanies()
        {
            CYVIVEXClassList<Company> comps = new CYVIVEXClassList<Company>();
            // Only direct children are returned; grandchildren are not.
            comps.AddRange(ReferencedByObjects(Company.SystemMetaClass(Environment), "LK_COMPANY").OfType<Company>());
            return comps;
        }

        /// <summary>
        /// With a turnaround link set, every call overwrites LK_FUNCTIONALITY with that project's
        /// Communication functionality, even if another was stored. Without one, the project is
        /// copied back from the functionality when it has a turnaround project. Engineering
        /// projects are not handled here.
        /// </summary>
        public override void ManageProjectRelatedLinks()
        {
            if (LK_PROJECT_TURNAROUND != null)
            {
                LK_FUNCTIONALITY = LK_PROJECT_TURNAROUND.GetFunctionality(FunctionalityType.Communication);
            }
            else if (LK_FUNCTIONALITY != null && LK_FUNCTIONALITY.LK_PROJECT_TURNAROUND != null)
            {
                LK_PROJECT_TURNAROUND = LK_FUNCTIONALITY.LK_PROJECT_TURNAROUND;
            }
        }
    }
}
