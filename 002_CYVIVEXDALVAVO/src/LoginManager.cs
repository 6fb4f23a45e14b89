/*
 * Keeps a DalvavoUser's four login links (web, mobile, manual and NFC) in line with the login
 * names on the user. For each type, ManageLogin derives the wanted name and clears the link when
 * that name is empty. Otherwise it keeps the linked login if its LOGINNAME already matches, or
 * else reuses an existing login of that type with the name, or creates a new one with OS types
 * set. It then fills an empty description, copies the user's unencrypted password for all types
 * except NFC, and registers the login as an unsaved child so it is stored when the project
 * commits.
 */
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    public class LoginManager
    {
        public DalvavoUser DalvavoUser { get; private set; }

        /// <summary>
        /// The user is required because every method reads or writes its name and link fields.
        /// </summary>
        public LoginManager(DalvavoUser consumer)
        {
            if (consumer == null)
                throw new ArgumentNullException("consumer");
            DalvavoUser = consumer;
        }


        /// <summary>
        /// This method creates and maintains web, mobile, manual and nfc login
        /// </summary>
        public virtual void MaintainLogins()
        {
            ManageLogin(LoginType.Web);
            ManageLogin(LoginType.Mobile);
            ManageLogin(LoginType.Manual);
            ManageLogin(LoginType.Nfc);
        }

        /// <summary>
        /// Any exception is logged under EXC_MANAGE_LOGIN and swallowed, so a failure for one login
        /// type does not stop MaintainLogins from handling the remaining types.
        /// </summary>
        protected void ManageLogin(LoginType type)
        {
            try
            {
                MetaClass metaClass = GetMetaClassForLoginType(type, DalvavoUser.Environment);
                string loginName = GetLoginNameForType(type);

                if (string.IsNullOrEmpty(loginName))
                {
                    SetLoginReference(type, null);
                }
                else
                {
                    Login login = GetLoginReference(type);
                    // A new login is looked up only when there is no link or the linked login's
                    // name differs, for example after the user's LOGINNAME has changed.
                    if (login == null || !login.LOGINNAME.Equals(loginName))
                    {
                        login = GetExistingLogin(loginName, metaClass);
                        if (login == null)
                        {
                            login = (Login)metaClass.CreateNewInstance();
                            login.LOGINNAME = loginName;
                            login.Name = loginName;

                            // OS types are set only on newly created logins; a reused existing
                            // login keeps its own.
                            SetOSTypes(type, login);
                        }

                        SetLoginReference(type, login);
                    }

                    // This runs on every call, not only when the link changes, so a password
                    // changed on the user is copied over each time.
                    SetPasswordAndDescription(login, true, type != LoginType.Nfc);
                }
            }
            catch (Exception e)
            {
                CYVIVEXKernel.LogException(LogCodes.EXC_MANAGE_LOGIN, this, e);
            }
        }


        protected MetaClass GetMetaClassForLoginType(LoginType type, CYVIVEXEnvironment environment)
        {
            switch (type)
            {
                case LoginType.Web:
                    return WebLogin.SystemMetaClass(environment);
                case LoginType.Mobile:
                    return MobileLogin.SystemMetaClass(environment);
                case LoginType.Manual:
                    return ManualLogin.SystemMetaClass(environment);
                case LoginType.Nfc:
                    return NfcLogin.SystemMetaClass(environment);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Web and manual logins share LOGINNAME but come from different metaclasses, so they are
        /// separate login objects. Mobile falls back to LOGINNAME when MOBILE_LOGINNAME is empty.
        /// </summary>
        protected string GetLoginNameForType(LoginType type)
        {
            switch (type)
            {
                case LoginType.Web:
                case LoginType.Manual:
                    return DalvavoUser.LOGINNAME;
                case LoginType.Mobile:
                    if (string.IsNullOrEmpty(DalvavoUser.MOBILE_LOGINNAME)) 
                        return DalvavoUser.LOGINNAME;
                    return DalvavoUser.MOBILE_LOGINNAME;
                case LoginType.Nfc:
                    return DalvavoUser.NFC_ID;
                default:
                    return null;
            }
        }


        /// <summary>
        /// Scans all instances of the metaclass in order and returns the first login whose name is
        /// exactly equal.
        /// </summary>
        protected Login GetExistingLogin(string loginName, MetaClass mc)
        {
            foreach (Login login in mc.Instances())
            {
                if (login != null && login.LOGINNAME == loginName)
                {
                    return login;
                }
            }
            return null;
        }


        protected Login GetLoginReference(LoginType type)
        {
            switch (type)
            {
                case LoginType.Web:
                    return DalvavoUser.LK_WEB_LOGIN;
                case LoginType.Mobile:
                    return DalvavoUser.LK_MOBILE_LOGIN;
                case LoginType.Manual:
                    return DalvavoUser.LK_MANUAL_LOGIN;
                case LoginType.Nfc:
                    return DalvavoUser.LK_NFC_LOGIN;
                default:
                    return null;
            }
        }


        protected void SetLoginReference(LoginType type, Login login)
        {
            switch (type)
            {
                case LoginType.Web:
                    DalvavoUser.LK_WEB_LOGIN = (WebLogin)login;
                    break;
                case LoginType.Mobile:
                    DalvavoUser.LK_MOBILE_LOGIN = (MobileLogin)login;
                    break;
                case LoginType.Manual:
                    DalvavoUser.LK_MANUAL_LOGIN = (ManualLogin)login;
                    break;
                case LoginType.Nfc:
                    DalvavoUser.LK_NFC_LOGIN = (NfcLogin)login;
                    break;
            }
        }

        protected virtual void SetOSTypes(LoginType type, Login login)
        {
            switch (type)
            {
                case LoginType.Web:
                    // OS_TYPES holds ELoginType integer values separated by semicolons. Mobile
                    // logins list three platforms; manual and NFC logins list the single ALL
                    // value.
                    login.OS_TYPES = string.Format("{0}", (int)ELoginType.WebLogin);
                    break;
                case LoginType.Mobile:
                    login.OS_TYPES = string.Format("{0};{1};{2}",
                        (int)ELoginType.IPHONE, (int)ELoginType.ANDROID, (int)ELoginType.WINPHONE);
                    break;
                case LoginType.Manual:
                case LoginType.Nfc:
                    login.OS_TYPES = string.Format("{0}", (int)ELoginType.ALL);
                    break;
            }
        }

        /// <summary>
        /// A null or empty unencrypted password leaves the login's existing password unchanged.
        /// </summary>
        private void CopyPasswordFromConsumer(Login login)
        {
            if (login != null && DalvavoUser != null)
            {
                string currentPassword = DalvavoUser.PASSWORD_UNENCRYPTED;
                if (!string.IsNullOrEmpty(currentPassword))
                {
                    login.Password = currentPassword;
                }
            }
        }

        private void SetPasswordAndDescription(Login login, bool copyDescription = true, bool copyPassword = false)
        {
            if (string.IsNullOrEmpty(login.Description) && copyDescription)
            {
                login.Description = DalvavoUser.Description;
            }

            if (copyPassword)
            {
                CopyPasswordFromConsumer(login);
            }

            //Making sure the login is saved when the project commits
            DalvavoUser.AddToUnsavedChildren(login);
        }
    }
}
