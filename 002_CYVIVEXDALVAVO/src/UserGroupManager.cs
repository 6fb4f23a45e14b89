/*
 * Keeps one MobileUserGroup per UserGroupType for a project and syncs each group's login
 * membership with the project users who hold the matching right. The cache is filled lazily from
 * groups already linked to the project; a type still missing is created, saved and cached on first
 * request. MaintainGroups makes one MaintainGroup call per type, each choosing users through
 * FilterUsersByRight or FilterUsersByProgressRight and the login kinds to include.
 * AddLoginsToGroup then adds and removes relations so the group holds exactly those logins.
 * m_cacheLock is shared with subclasses and guards both initialization and cache access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    public class UserGroupManager
    {
        private bool m_isInitialized;

        protected Project Project { get; private set; }
        protected object m_cacheLock = new object();
        /// <summary>
        /// Initialize never loads ResolvePunchPoint or Undefined groups into this cache.
        /// </summary>
        private Dictionary<UserGroupType, MobileUserGroup> m_groups = new Dictionary<UserGroupType, MobileUserGroup>();

        public UserGroupManager(Project project)
        {
            if (project == null)
                throw new ArgumentNullException("project");
            this.Project = project;
        }

        protected CYVIVEXEnvironment Environment
        {
            get { return Project.Environment; }
        }


        /// <summary>
        /// The flag is tested again inside the lock, so two threads arriving together run
        /// Initialize only once. It is set only after Initialize returns, so an exception there
        /// leaves it false and the next call retries.
        /// </summary>
        protected virtual void InitializeIfNeeded()
        {
            if (!m_isInitialized)
            {
                lock (m_cacheLock)
                {
                    if (!m_isInitialized)
                    {
                        Initialize();
                        m_isInitialized = true;
                    }
                }
            }
        }


        protected virtual void Initialize()
        {
            lock (m_cacheLock)
            {
                // An engineering project links its groups through LK_PROJECT_ENGINEERING, and any
                // other project through LK_PROJECT_TURNAROUND.
                string linkName = Project is EngineeringProject ? "LK_PROJECT_ENGINEERING" : "LK_PROJECT_TURNAROUND";
                CYVIVEXList<BaseClass> references = Project.ReferencedByObjects(MobileUserGroup.SystemMetaClass(Environment), linkName);
                foreach (MobileUserGroup obj in references)
                {
                    UserGroupType type = obj.GroupType;
                    // ResolvePunchPoint groups exist per company rather than per type, so they are
                    // left out here. When two groups share a type, the first one found is kept.
                    if (type != UserGroupType.Undefined &&
                        type != UserGroupType.ResolvePunchPoint)
                    {
                        if (!m_groups.ContainsKey(type))
                        {
                            m_groups.Add(type, obj);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The last four arguments of each call pick login kinds in the order manual, NFC, mobile,
        /// web. Most groups take mobile and web logins; WallpaperWrite takes the manual, NFC and
        /// web logins of all project users.
        /// </summary>
        public virtual void MaintainGroups()
        {
            InitializeIfNeeded();

            #region GlobalRead

            // Read acts as a lower bound with no upper bound, so users with any higher USER_RIGHTS
            // value are included too.
            MaintainGroup(UserGroupType.GlobalRead,
                FilterUsersByProgressRight(ReportingUserRights.Read),
                false,
                false,
                true,
                true);

            #endregion

            #region WallpaperWrite

            MaintainGroup(UserGroupType.WallpaperWrite,
                Project.ProjectDalvavoUsers(),
                true,
                true,
                false,
                true);

            #endregion

            #region SuperUser

            MaintainGroup(UserGroupType.SuperUser,
                FilterUsersByRight("SUPERUSER"),
                false,
                false,
                true,
                true);

            #endregion

            #region WriteProgress

            MaintainGroup(UserGroupType.WriteProgress,
                FilterUsersByProgressRight(ReportingUserRights.Progress),
                false,
                false,
                true,
                true);

            #endregion

            #region CreatePunchPoint

            MaintainGroup(UserGroupType.CreatePunchPoint,
                FilterUsersByRight("PP_RIGHT_CREATE"),
                false,
                false,
                true,
                true);

            #endregion

            #region IssuePunchPoint

            MaintainGroup(UserGroupType.IssuePunchPoint,
                FilterUsersByRight("PP_RIGHT_ISSUE"),
                false,
                false,
                true,
                true);

            #endregion

            #region AcceptPunchPoint

            MaintainGroup(UserGroupType.AcceptPunchPoint,
                FilterUsersByRight("PP_RIGHT_ACCEPT"),
                false,
                false,
                true,
                true);

            #endregion

            #region ReadProject

            MaintainGroup(UserGroupType.ReadProject,
                Project.ProjectDalvavoUsers(),
                false,
                false,
                true,
                true);

            #endregion

            #region CreateScopeChange

            MaintainGroup(UserGroupType.CreateScopeChange,
                FilterUsersByRight("SC_RIGHT_CREATE"),
                false,
                false,
                true,
                true);
            #endregion

            #region IssueScopeChange

            MaintainGroup(UserGroupType.IssueScopeChange,
                FilterUsersByRight("SC_RIGHT_ISSUE"),
                false,
                false,
                true,
                true);

            #endregion

            #region TechApproveScopeChange

            MaintainGroup(UserGroupType.TechApproveScopeChange,
                FilterUsersByRight("SC_RIGHT_TECHNICALLY"),
                false,
                false,
                true,
                true);
            #endregion

            #region BudgetaryApproveScopeChange

            MaintainGroup(UserGroupType.BudgetaryApproveScopeChange,
                FilterUsersByRight("SC_RIGHT_BUDGETARY"),
                false,
                false,
                true,
                true);
            #endregion
        }


        protected virtual void MaintainGroup(UserGroupType groupType, CYVIVEXClassList<DalvavoUser> users,
            bool manualLogin, bool nfcLogin, bool mobileLogin, bool webLogin)
        {
            MobileUserGroup group = GetOrCreateGroup(groupType);
            AddLoginsToGroup(group, users, manualLogin, nfcLogin, mobileLogin, webLogin);
        }

        /// <summary>
        /// The name and description come from the type; for example, a type whose integer value is
        /// 5 is named G5. The group is saved before it is cached. If creation fails, null is
        /// returned and nothing is cached, so a later call tries again.
        /// </summary>
        private MobileUserGroup GetOrCreateGroup(UserGroupType type)
        {
            lock (m_cacheLock)
            {
                MobileUserGroup result;
                if (TryGetUserGroup(type, out result))
                {
                    return result;
                }
                else
                {
                    result = CreateNewGroup(
                        type,
                        string.Format("G{0}", (int)type),
                        string.Format("General {0} Group", type.ToString()));
                    if (result != null)
                    {
                        result.Save();
                        m_groups.Add(type, result);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Initialization runs first, so the cache holds the existing groups before a failed lookup
        /// leads a caller to create a new group.
        /// </summary>
        public virtual bool TryGetUserGroup(UserGroupType type, out MobileUserGroup group)
        {
            InitializeIfNeeded();
            group = null;
            
            lock (m_cacheLock)
            {
                if (m_groups.TryGetValue(type, out group))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// The new group is linked to the project through whichever project kind it is, but it is
        /// not saved here; callers save it. Any exception is logged under
        /// EXC_GET_OR_CREATE_USERGROUP and null is returned.
        /// </summary>
        protected virtual MobileUserGroup CreateNewGroup(UserGroupType type, string name, string descr)
        {
            try
            {
                MobileUserGroup result = MobileUserGroup.SystemMetaClass(Environment).CreateNewInstance() as MobileUserGroup;
                if (result != null)
                {
                    result.Name = name;
                    result.Description = descr;
                    result.GROUP_TYPE = (int)type;
                    if (Project is TurnaroundProject)
                    {
                        result.LK_PROJECT_TURNAROUND = (TurnaroundProject)Project;
                    }
                    if (Project is EngineeringProject)
                    {
                        result.LK_PROJECT_ENGINEERING = (EngineeringProject)Project;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                CYVIVEXKernel.LogException(LogCodes.EXC_GET_OR_CREATE_USERGROUP, this, e);
            }
            return null;
        }

        /// <summary>
        /// loginsOfGroup starts as the current members. Each wanted login is either added as a
        /// relation or struck off that list, so what remains are members that no given user
        /// supplies any more, and these are removed. Example: with members A and B and wanted
        /// logins B and C, C is added, B is kept and A is removed. Returns the result of saving the
        /// group, or false for a null group.
        /// </summary>
        protected virtual bool AddLoginsToGroup(DalvavoUserGroup group, CYVIVEXClassList<DalvavoUser> users,
            bool manualLogin, bool nfcLogin, bool mobileLogin, bool webLogin)
        {
            if (group != null)
            {
                CYVIVEXClassList<Login> loginsOfGroup = group.Logins();
                List<Login> loginsToAdd = new List<Login>();
                foreach (DalvavoUser user in users)
                {
                    loginsToAdd.AddRange(user.Logins(manualLogin, nfcLogin, mobileLogin, webLogin));
                }

                foreach (Login login in loginsToAdd)
                {
                    if (!loginsOfGroup.Contains(login))
                    {
                        group.AddRelation("SYSREL_GROUP_LOGIN", login);
                    }
                    else
                    {
                        loginsOfGroup.Remove(login);
                    }
                }

                foreach (Login remainingLogin in loginsOfGroup)
                {
                    group.RemoveRelation("SYSREL_GROUP_LOGIN", remainingLogin);
                }

                return group.Save();
            }
            return false;
        }



        /// <summary>
        /// A user is included only when it has a boolean value under rightName and that value is
        /// true; a missing value counts as no right. A null user list means all project users.
        /// </summary>
        protected virtual CYVIVEXClassList<DalvavoUser> FilterUsersByRight(string rightName, CYVIVEXClassList<DalvavoUser> users = null)
        {
            CYVIVEXClassList<DalvavoUser> result = new CYVIVEXClassList<DalvavoUser>();
            if (users == null)
            {
                users = Project.ProjectDalvavoUsers();
            }
            if (users != null)
            {
                foreach (DalvavoUser user in users)
                {
                    bool value;
                    if (user.TryGetValue<bool>(rightName, out value))
                    {
                        if (value)
                        {
                            result.Add(user);
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// An inclusive range on USER_RIGHTS. Without maxRight it keeps every user at or above
        /// minRight; without users it filters the project's users.
        /// </summary>
        protected virtual CYVIVEXClassList<DalvavoUser> FilterUsersByProgressRight(
            ReportingUserRights minRight, ReportingUserRights? maxRight = null, CYVIVEXClassList<DalvavoUser> users = null)
        {
            CYVIVEXClassList<DalvavoUser> result = new CYVIVEXClassList<DalvavoUser>();
            users = users ?? Project.ProjectDalvavoUsers();
            if (users != null)
            {
                foreach (DalvavoUser user in users)
                {
                    // Example: with minRight and maxRight both at a value of 2, a user at 2
                    // matches and users at 1 or 3 do not; with no maxRight, a user at 3 would
                    // match too.
                    int value = user.USER_RIGHTS;
                    bool match = value >= (int)minRight;
                    if (match && maxRight.HasValue)
                    {
                        match = value <= (int)maxRight.Value;
                    }
                    if (match)
                    {
                        result.Add(user);
                    }
                }
            }
            return result;
        }
    }
}
