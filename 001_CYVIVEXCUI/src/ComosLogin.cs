/*
 * Models a stored service login: URL, user name, decrypted password and a pre-authentication flag
 * come from the object's own properties, while database, project, overlay, registration folder and
 * enterprise service address are read through the linked project object. Logins gathers the
 * instances of the login meta class. IsResponsible picks a login for a given database key, project
 * and overlay, but only once an interface administration references it as its service login. A new
 * login gets its pre-authentication flag switched on during creation, before the base creation
 * logic runs.
 */
using System;
using System.Linq;

using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;

namespace CYVIVEX.CUI
{
    public class ComosLogin : BasicAuthServiceLogin
    {
        /// <summary>
        /// Default applied by InternalOnCreated; the PreAuthenticate getter itself falls back to
        /// false, so a login that never went through creation reads as false.
        /// </summary>
        private const bool DEFAULT_PRE_AUTH = true;

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_LOGIN);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the environment is null or the login meta class
        /// cannot be resolved.
        /// </summary>
        public static CYVIVEXClassList<ComosLogin> Logins(CYVIVEXEnvironment environment)
        {
            var res = new CYVIVEXClassList<ComosLogin>();
            MetaClass loginMetaClass = SystemMetaClass(environment);
            if (loginMetaClass != null)
            {
                res.AddRangeUnique(loginMetaClass.AllInstances().OfType<ComosLogin>());
            }
            return res;
        }

        public virtual bool IsResponsible(string dbKey, string project, string overlay)
        {
            // Only a login referenced by at least one interface administration through the
            // service-login link can be responsible; any other login returns false whatever the
            // arguments.
            if (ReferencedByObjects(InterfaceAdministration.SystemMetaClass(Environment), ComosNames.ServiceLogin).Count() > 0)
            {
                // Any empty argument or any empty identifier from the linked project gives false,
                // so a login without a linked project never matches.
                if (!string.IsNullOrEmpty(dbKey) && !string.IsNullOrEmpty(project) &&
                    !string.IsNullOrEmpty(DbID) && !string.IsNullOrEmpty(ProjectID))
                {
                    if (DbID.Equals(dbKey) && ProjectID.Equals(project))
                    {
                        // Overlay rule: with DbID "D1", ProjectID "P1" and no working overlay,
                        // ("D1","P1",null) and ("D1","P1","") match but ("D1","P1","O2") does not;
                        // with a working overlay the argument must equal it exactly, case
                        // included.
                        if (string.IsNullOrEmpty(WorkingOverlayID))
                        {
                            return string.IsNullOrEmpty(overlay);
                        }
                        else
                        {
                            return WorkingOverlayID.Equals(overlay);
                        }
                    }
                }
            }
            return false;
        }

        #region Service URL

        /// <summary>
        /// Returns null when the property cannot be read; the setter discards the result of
        /// TrySetPropertyValue.
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                string url;
                if (TryGetPropertyValue<string>(ComosNames.SERVICE_URL, out url))
                    return url;
                else
                    return null;
            }
            set
            {
                TrySetPropertyValue<string>(ComosNames.SERVICE_URL, value);
            }
        }

        /// <summary>
        /// Alias that reads and writes the same SERVICE_URL property as ServiceUrl.
        /// </summary>
        public string Url
        {
            get=> ServiceUrl; 
            set => ServiceUrl = value;
        }

        #endregion Service URL

        #region SERVICE USER Extension

        public string ServiceUser
        {
            get { return UserName; }
        }
        public string GetServicePassword()
        {
            return GetDecryptedPassword();
        }

        #endregion SERVICE USER Extension

        #region PreAuthenticated

        public virtual bool PreAuthenticate
        {
            get
            {
                bool val;
                if (TryGetPropertyValue<bool>("RESTAPI_PRE_AUTHENTICATE", out val))
                    return val;
                else
                    return false;
            }
            set
            {
                TrySetPropertyValue<bool>("RESTAPI_PRE_AUTHENTICATE", value);
            }
        }

        /// <summary>
        /// Sets the flag before calling the base implementation, so the base creation logic already
        /// sees it as true.
        /// </summary>
        protected override void InternalOnCreated()
        {
            this.PreAuthenticate = DEFAULT_PRE_AUTH;
            base.InternalOnCreated();
        }

        #endregion PreAuthenticated

        #region Project

        /// <summary>
        /// Each project-derived property below reads this link again on every access and returns
        /// null, or 0 for the port, when no project is linked.
        /// </summary>
        public virtual ComosProject Project
        {
            get { return GetLinkedObject(ComosNames.LK_PROJECT) as ComosProject; }
        }

        public virtual string ProjectID
        {
            get
            {
                if (Project != null)
                    return Project.ProjectID;
                else
                    return null;
            }
        }

        public virtual string WorkingOverlayID
        {
            get
            {
                if (Project != null)
                    return Project.WorkingOverlayID;
                else
                    return null;
            }
        }

        public virtual string DbID
        {
            get
            {
                if (Project != null)
                    return Project.DbID;
                else
                    return null;
            }
        }

        public virtual string RegistrationFolder
        {
            get
            {
                if (Project != null)
                    return Project.RegistrationFolder;
                else
                    return null;
            }
        }

        public virtual string EnterpriseServiceUrl
        {
            get
            {
                if (Project != null)
                    return Project.EnterpriseServiceUrl;
                else
                    return null;
            }
        }

        public virtual int EnterpriseServicePort
        {
            get
            {
                if (Project != null)
                    return Project.EnterpriseServicePort;
                else
                    return 0;
            }
        }

        #endregion Project
    }
}
