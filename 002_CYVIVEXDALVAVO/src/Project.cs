using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYVIVEX.Content;
using CYVIVEX.Content.ACM;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.DALVAVO.Configuration;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Generic Project implementation for DALVAVO.
    /// </summary>
    public abstract class Project : DalvavoBase, IDataImportItem
    {
        #region consts

        /// <summary>
        /// Area name.
        /// </summary>
        public const String PROJECT_AREA = "PROJECT_AREA";

        /// <summary>
        /// Project item name
        /// </summary>
        public const string PROJECT_ITEM = "PROJECT_ITEM";

        /// <summary>
        /// Default timesheet limit
        /// </summary>
        public const double DEFAULT_TIMESHEET_LIMIT = 110;
        #endregion

        #region statics

        /// <summary>
        /// Helper method to get system meta class for project.
        /// </summary>
        /// <param name="environment">Environment for which to retrieve the <see cref="MetaClass"/></param>
        /// <returns>Meta class for DALVAVO Project for the given <see cref="CYVIVEXEnvironment"/></returns>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_PROJECT_UID);
            }

            return null;
        }

        /// <summary>
        /// Get project for the provided wallpaper slot. 
        /// </summary>
        /// <param name="environment">Environment.</param>
        /// <param name="slot">Slot.</param>
        /// <returns>Project or null</returns>
        public static Project GetProjectForSlot(CYVIVEXEnvironment environment, WallpaperSlot slot)
        {
            // WallpaperSlot.None never matches a project, so no query is run for it.
            if (slot != WallpaperSlot.None)
            {
                Query query = Query.CreateTemporaryInstance(environment, SystemMetaClass(environment));
                if (query != null)
                {
                    // The query matches SHOW_ON_WALLPAPER against the slot's integer value. The
                    // first Project in the evaluation order is returned, and any further projects
                    // on the same slot are ignored.
                    query.AddSearchCriterion<Int32>("SHOW_ON_WALLPAPER", -1, (Int32)slot, QuerySearchItemOperator.Equal, true);
                    foreach (BaseClass bc in query.Evaluate())
                    {
                        // Objects of other types in the result are skipped rather than returned.
                        if (bc is Project)
                        {
                            return bc as Project;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Provide the meta proxy of this project.
        /// </summary>
        /// <returns>Meta proxy.</returns>
        public abstract MetaProxy GetMetaProxy();

        /// <summary>
        /// Define id
        /// </summary>
        public virtual string DALVAVO_PROJECT_ID
        {
            get
            {
                // The project id is the object's ID. The setter ignores assignments because ID
                // cannot be written here.
                return ID;
            }
            set
            {
                //id field is readonly thus nothing to do here
            }
        }

        /// <summary>
        /// Flag to remember current push state. If it is set to false pushing is suspendend until it is set to true again
        /// </summary>
        private bool m_pushEnabled = true;

        #region push

        /// <summary>
        /// Start pushing of object updates.
        /// </summary>
        protected void EnablePushChangedObjects()
        {
            m_pushEnabled = true;
        }

        /// <summary>
        /// Disable push of object updates.
        /// </summary>
        protected void DisablePushChangedObjects()
        {
            m_pushEnabled = false;
        }

        /// <summary>
        /// Returns if push is active.
        /// </summary>
        /// <returns>True if push is active.</returns>
        public virtual bool PushIsActive()
        {
            // Being offline overrides the push flag. Enabling push has no effect until the project
            // is online.
            if (UpdateStatusInformationIsOnline() == false)
            {
                return false;
            }

            return m_pushEnabled;
        }


        #endregion

        #region help

        /// <summary>
        /// Override helper method to check whether project is online.
        /// Project is valid online if it is not flagged as active and has a wallpaper slot configuration.
        /// </summary>
        /// <returns>True if online.</returns>
        public override bool UpdateStatusInformationIsOnline()
        {
            // Online means not flagged active and placed on a positive wallpaper slot. For
            // example, ISACTIVE false with SHOW_ON_WALLPAPER 2 is online. ISACTIVE true is offline
            // whatever the slot, and a slot of 0 or below is always offline.
            return ((ISACTIVE == false) && (SHOW_ON_WALLPAPER > 0));
        }


        #endregion

        #region Revisions

        /// <summary>
        /// Get a list of (clean) revision codes.
        /// </summary>
        public IEnumerable<string> RevisionCodes
        {
            get
            {
                string revCodes = REVISION_CODES;
                if (!string.IsNullOrEmpty(revCodes))
                {
                    if (revCodes.Contains(";"))
                    {
                        // Split keeps empty and untrimmed entries. For example, "A;;B" gives "A",
                        // "", "B". REVISION_CODES is already uppercased, so "a;b" gives "A", "B".
                        return revCodes.Split(';').ToList(); ;
                    }
                    else
                    {
                        return new List<string>() { revCodes };
                    }
                }
                else
                {
                    // When no codes are set, the result is an empty list, never null.
                    return new List<string>();
                }
            }
        }
        #endregion

        #region work orders

        /// <summary>
        /// Recalculates the JSON oediating to the current work order status for all workorders of this project.
        /// </summary>
        public void RecalculateWorkorderStatus()
        {
            CYVIVEXClassList<WorkOrder> updates = new CYVIVEXClassList<WorkOrder>();
            // Every work order is added to the save list, whether or not its status JSON actually
            // changed.
            foreach (WorkOrder wo in Workorders())
            {
                wo.UpdateStatusJSON();
                updates.Add(wo);
            }

            // save updated work orders.
            updates.SaveAllItems(null);
        }
        #endregion

        #region functionality

        /// <summary>
        /// Implemented by subclasses and return role name for project link property name
        /// </summary>
        /// <returns>Role name</returns>
        protected abstract string GetProjectLinkPropertyname();

        /// <summary>
        /// Dictionary to map from functionality type to functionality itself.
        /// </summary>
        private Dictionary<FunctionalityType, Functionality> m_functionalities = null;

        /// <summary>
        /// Helper method to cache the project functionalities by type.
        /// </summary>
        private void CacheFunctionality()
        {
            // The dictionary is created before it is filled, so concurrent readers can see a
            // partially filled map. Functionalities of type Undefined are never cached.
            m_functionalities = new Dictionary<FunctionalityType, Functionality>();
            foreach (var bc in ReferencedByObjects(Functionality.SystemMetaClass(Environment), GetProjectLinkPropertyname()))
            {
                Functionality func = bc as Functionality;
                if (func != null)
                {
                    if (func.FunctionalityType != FunctionalityType.Undefined)
                    {
                        if (!m_functionalities.ContainsKey(func.FunctionalityType))
                        {
                            // The first functionality found for a type wins. Later ones of the
                            // same type are only logged.
                            m_functionalities.Add(func.FunctionalityType, func);
                        }
                        else
                        {
                            CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), LogCodes.WRN_CACHE_FUNCTIONALITY, this, "Functionality with duplicate type found!");
                        }
                    }
                }
            }
        }
        private object funcLock = new object();

        /// <summary>
        /// Helper method to get a single functionality. For safety the functionality objects are cached after first call.
        /// </summary>
        /// <param name="type">Type of functionality.</param> 
        /// <returns>Functionality of the given type or null.</returns>
        public virtual Functionality GetFunctionality(FunctionalityType type)
        {
            // Only building the cache happens under the lock. The cache is built once per
            // instance, so functionalities linked afterwards are not seen by this object.
            lock (funcLock)
            {
                if (m_functionalities == null)
                {
                    CacheFunctionality();
                }
            }

            Functionality result;
            // Returns null for any type that had no linked functionality when the cache was built.
            if (m_functionalities != null && m_functionalities.TryGetValue(type, out result))
            {
                return result;
            }

            return null;
        }
        #endregion

        #region Workorders

        /// <summary>
        /// Method to get all work orders of one project. 
        /// </summary>
        /// <returns>workorders</returns>
        public virtual CYVIVEXClassList<WorkOrder> Workorders()
        {
            CYVIVEXClassList<WorkOrder> workOrders = new CYVIVEXClassList<WorkOrder>();
            // OfType drops referenced objects that are not WorkOrder instances instead of
            // throwing.
            workOrders.AddRange(ReferencedByObjects(WorkOrder.SystemMetaClass(Environment), GetProjectLinkPropertyname()).OfType<WorkOrder>());

            return workOrders;
        }

        #endregion

        #region MainSystems

        /// <summary>
        /// Method to get all main systems of one project. 
        /// </summary>
        /// <returns>systems</returns>
        public virtual CYVIVEXClassList<MainSystem> MainSystems()
        {
            CYVIVEXClassList<MainSystem> systems = new CYVIVEXClassList<MainSystem>();
            // Non-MainSystem objects are dropped by OfType.
            systems.AddRange(ReferencedByObjects(MainSystem.SystemMetaClass(Environment), GetProjectLinkPropertyname()).OfType<MainSystem>());

            return systems;
        }
        #endregion

        #region pre/hot commissioning

        /// <summary>
        /// Method to get all pre/hot Commissioning tasks of one project. 
        /// </summary>
        /// <returns>commissioning tasks</returns>
        public virtual CYVIVEXClassList<CommissioningTaskInspection> GetAllComissioningTasks()
        {
            CYVIVEXClassList<CommissioningTaskInspection> tasks = new CYVIVEXClassList<CommissioningTaskInspection>();
            // Unlike the other lists, AddRangeUnique is used here, so an object referenced more
            // than once appears only once.
            tasks.AddRangeUnique(ReferencedByObjects(CommissioningTaskInspection.SystemMetaClass(Environment), GetProjectLinkPropertyname()).OfType<CommissioningTaskInspection>());

            return tasks;
        }


        /// <summary>
        /// Object used to lock resolving Dalvavo Users.
        /// </summary>
        private object cacheLock = new object();

        /// <summary>
        /// Dictionary used to resolve <see cref="DalvavoUser"/> existing in the filled user view by login name or NFC.
        /// </summary>
        private Dictionary<String, DalvavoUser> userCache = null;

        /// <summary>
        /// Method used to fill <see cref="userCache"/> lazily.
        /// </summary>
        private void InitializeUserCache()
        {
            // lock for thread safety.
            lock (cacheLock)
            {
                // only do this if empty!
                if (userCache == null)
                {
                    // initialize map
                    userCache = new Dictionary<string, DalvavoUser>();

                    // get functionality
                    Functionality func = GetFunctionality(FunctionalityType.Communication);

                    // get view with all users
                    View view = Environment.CYVIVEXDataFactory().ContentObject(new Guid("9b662104-dacb-4c48-bd93-3e4ce035c1ef")) as View;
                    // If the fixed view or the Communication functionality is missing, the cache
                    // stays empty. It is also never rebuilt, because userCache is already non-null
                    // at this point.
                    if (view != null && func != null)
                    {
                        // iterate over all users
                        var allUsers = view.Children(func, null);
                        foreach (ContentClass child in allUsers)
                        {
                            // Children of the view that are not DalvavoUser instances are ignored.
                            DalvavoUser dalvavoUser = child as DalvavoUser;
                            if (dalvavoUser != null)
                            {
                                // check for valid login name and add to map if not already present
                                if (!string.IsNullOrEmpty(dalvavoUser.LOGINNAME) && !userCache.ContainsKey(dalvavoUser.LOGINNAME.ToLower()))
                                {
                                    // The first user with a given lowercased login name wins.
                                    // Later users with the same name are skipped silently.
                                    userCache.Add(dalvavoUser.LOGINNAME.ToLower(), dalvavoUser);
                                }
                                // is also nfc id present? if yes and not already present, add as well (might be bad practice, but makes handling easier).
                                if (!string.IsNullOrEmpty(dalvavoUser.NFC_ID) && !userCache.ContainsKey(dalvavoUser.NFC_ID.ToLower()))
                                {
                                    // Login names and NFC ids share one dictionary. An NFC id
                                    // equal to another user's login name resolves to whichever
                                    // entry was added first.
                                    userCache.Add(dalvavoUser.NFC_ID.ToLower(), dalvavoUser);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public helper method to resolve a dalvavo user by NFC or login name. 
        /// </summary>
        /// <param name="loginName">Login name.</param>
        /// <returns>DalvavoUser or null.</returns>
        public DalvavoUser TryGetDalvavoUserByLoginNameOrNFC(string loginName)
        {
            // The Monitor lock is re-entrant on the same thread. InitializeUserCache can therefore
            // take cacheLock again while this method already holds it.
            lock (cacheLock)
            {
                // on call lazily initialize local user cache; the initialization locks the same object again.
                if (userCache == null)
                {
                    InitializeUserCache();
                }

                // now try resolving
                DalvavoUser user;
                // Lookups are case-insensitive because both the keys and the argument are
                // lowercased. A null or empty argument returns null, but only after the cache has
                // been built.
                if (!string.IsNullOrEmpty(loginName) && userCache.TryGetValue(loginName.ToLower(), out user))
                {
                    return user;
                }
            }

            // fails... return null
            return null;
        }
        #endregion

        #region processing

        /// <summary>
        /// Evaluate all children and reset chronology of codes
        /// </summary>
        protected virtual void EvaluateChronologyOfCodes()
        {
        }

        /// <summary>
        /// Updates link of L1 operations and related commissioning tasks.
        /// </summary>
        /// <returns>True</returns>
        public bool RefreshWallpaperLinkage()
        {
            CYVIVEXClassList<Operation> save = new CYVIVEXClassList<Operation>();
            foreach (Operation operation in Operations())
            {
                // Only operations that are commissioning relevant get their task link refreshed.
                // Other operations keep their current link.
                if (operation.IsCommissioningRelevant(null) == true)
                {
                    operation.LK_COMMISSIONING_TASK = operation.GetRelatedCommissiongTask();
                    // Only operations left unsaved by the new link are added to the batch. The
                    // batch is saved even when it is empty.
                    if (operation.IsSaved() == false)
                    {
                        save.Add(operation);
                    }
                }
            }

            save.SaveAllItems(null);
            // The result is always true, so it carries no status.
            return true;
        }

        /// <summary>
        /// Get all operations of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<Operation> Operations()
        {
            CYVIVEXClassList<Operation> operations = new CYVIVEXClassList<Operation>();
            // Operations are found through the fixed LK_PROJECT_TURNAROUND property, not through
            // GetProjectLinkPropertyname like work orders and systems.
            operations.AddRange(ReferencedByObjects(Operation.SystemMetaClass(Environment), "LK_PROJECT_TURNAROUND").OfType<Operation>());

            return operations;
        }
        #endregion

        /// <summary>
        /// Get all matapusers of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<DalvavoUser> ProjectDalvavoUsers()
        {
            CYVIVEXClassList<DalvavoUser> users = new CYVIVEXClassList<DalvavoUser>();
            // Like Operations, this uses the fixed LK_PROJECT_TURNAROUND link. It differs from
            // DalvavoUsers, which goes through GetProjectItemQuery.
            users.AddRange(ReferencedByObjects(DalvavoUser.SystemMetaClass(Environment), "LK_PROJECT_TURNAROUND").OfType<DalvavoUser>());

            return users;
        }

        #region user groups

        /// <summary>
        /// Initialize user group managers.
        /// </summary>
        private void InitUserGroupManagers()
        {
            // Both managers are created once per project instance under m_cacheLock and then
            // reused by all later lookups.
            lock (m_cacheLock)
            {
                if (mng == null)
                {
                    mng = new UserGroupManager(this);
                }

                if (mngComps == null)
                {
                    mngComps = new CompanyRelatedUserGroupManager(this);
                }
            }
        }

        /// <summary>
        /// Helper method to get a user group.
        /// </summary>
        /// <param name="type">Type of usergroup to get.</param>
        /// <returns>MobileUserGroup or null.</returns>
        public virtual MobileUserGroup GetUserGroup(UserGroupType type)
        {
            MobileUserGroup result = null;

            InitUserGroupManagers();
            // The result reflects whatever the manager holds. Null is returned when the type is
            // not known to it.
            if (mng.TryGetUserGroup(type, out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Helper method to get a user group.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <returns>DalvavoUserGroup or null.</returns>
        public virtual DalvavoUserGroup GetPPResolveGroup(Company company)
        {
            DalvavoUserGroup result = null;

            InitUserGroupManagers();
            // A null company returns null without asking the manager.
            if (company != null && mngComps.TryGetUserGroup(company.UID, out result))
            {
                return result;
            }

            return null;
        }


        /// <summary>
        /// Object for threadsafe try get user group and pp resolve group local caches.
        /// </summary>
        private object m_cacheLock = new object();

        /// <summary>
        /// User Group manager for generic user groups.
        /// </summary>
        private UserGroupManager mng;

        /// <summary>
        /// User group manager for pp resolves groups.
        /// </summary>
        private CompanyRelatedUserGroupManager mngComps;

        #endregion

        #region defaults

        /// <summary>
        /// Set custom group rights.
        /// </summary>
        /// <param name="defaultRights">Default rights.</param>
        public override IEnumerable<GroupRight> CustomGroupRights(IEnumerable<GroupRight> defaultRights)
        {
            // When a turnaround project is linked, the default rights are not merged but replaced
            // entirely by read rights for the read group and read and write rights for the wallpaper write group.
            if (LK_PROJECT_TURNAROUND != null)
            {
                List<GroupRight> rights = new List<GroupRight>();

                UserGroup ug = GetUserGroup(UserGroupType.ReadProject);
                UserGroup ugWPW = GetUserGroup(UserGroupType.WallpaperWrite);

                AddUserRights(rights, ug, Kernel.UserRights.Read);
                AddUserRights(rights, ugWPW, Kernel.UserRights.Read | Kernel.UserRights.Write);

                return rights.ToArray();
            }

            // Projects without a turnaround link keep the base class rights.
            return base.CustomGroupRights(defaultRights);
        }
        #endregion





        #region Constructors

        /// <summary>
        /// Default project contstructor
        /// </summary>
        protected Project()
            : base()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Defines the name of the template of the child area.
        /// </summary>
        public override String CHILDAREATEMPLATE_NAME
        {
            get
            {
                // This always returns the PROJECT_AREA constant. The setter discards any value.
                return PROJECT_AREA;
            }
            set
            {

            }
        }

        /// <summary>
        /// Defines the name of the cloned objects.
        /// </summary>
        public override String CHILDITEMTEMPLATE_NAME
        {
            get
            {
                // This always returns the PROJECT_ITEM constant. The setter discards any value.
                return PROJECT_ITEM;
            }
            set
            {

            }
        }

        /// <summary>
        /// Planned end of the project
        /// </summary>
        public virtual DateTime PLANNED_END
        {
            get
            {
                DateTime value;

                if (TryGetPropertyValue("PLANNED_END", out value))
                {
                    return value;
                }

                // DateTime.MinValue stands for an absent planned end.
                return DateTime.MinValue;
            }
            set
            {
                TrySetPropertyValue("PLANNED_END", value);
            }
        }

        /// <summary>
        /// Preferred order for pre commissioning important action codes
        /// </summary>
        public virtual Int32 MP_PRECOM_COM_CODE_ORDER
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("MP_PRECOM_COM_CODE_ORDER", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_PRECOM_COM_CODE_ORDER", value);
            }
        }

        /// <summary>
        /// Field to track the h2c com code as flat value.
        /// </summary>
        public virtual string MP_H2C_COM_CODE
        {
            get
            {
                String value;

                if (TryGetPropertyValue("MP_H2C_COM_CODE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_H2C_COM_CODE", value);
            }
        }

        /// <summary>
        /// The Sap import log text.
        /// </summary>
        public virtual string SAP_IMPORT_LOG
        {
            get
            {
                String value;

                if (TryGetPropertyValue("SAP_IMPORT_LOG", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("SAP_IMPORT_LOG", value);
            }
        }

        /// <summary>
        /// Field to track h2c com code order
        /// </summary>
        public virtual Int32 MP_H2C_COM_CODE_ORDER
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("MP_H2C_COM_CODE_ORDER", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_H2C_COM_CODE_ORDER", value);
            }
        }

        /// <summary>
        /// Field to track export path for backups
        /// </summary>
        public virtual string BACKUP_EXPORT_PATH
        {
            get
            {
                String value;

                if (TryGetPropertyValue("BACKUP_EXPORT_PATH", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("BACKUP_EXPORT_PATH", value);
            }
        }

        /// <summary>
        /// Link to engineering project
        /// </summary>
        public virtual EngineeringProject LK_PROJECT_ENGINEERING
        {
            get
            {
                BaseClass value;

                if (TryGetPropertyValue("LK_PROJECT_ENGINEERING", out value))
                {
                    return value as EngineeringProject;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value);
            }
        }

        /// <summary>
        /// Currency representation of the project
        /// </summary>
        public virtual string PROJECT_CURRENCY_SETTING
        {
            get
            {
                String value;

                if (TryGetPropertyValue("PROJECT_CURRENCY_SETTING", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("PROJECT_CURRENCY_SETTING", value);
            }
        }

        /// <summary>
        /// Field to track project type.
        /// </summary>
        public virtual string MP_PROJECT_TYPE
        {
            get
            {
                string value;

                if (TryGetPropertyValue("MP_PROJECT_TYPE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_PROJECT_TYPE", value);
            }
        }

        /// <summary>
        /// Field to track precom com code as flat value.
        /// </summary>
        public virtual string MP_PRECOM_COM_CODE
        {
            get
            {
                String value;

                if (TryGetPropertyValue("MP_PRECOM_COM_CODE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_PRECOM_COM_CODE", value);
            }
        }

        /// <summary>
        /// Link to turnaround project
        /// </summary>
        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get
            {
                BaseClass value;

                if (TryGetPropertyValue("LK_PROJECT_TURNAROUND", out value))
                {
                    return value as TurnaroundProject;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value);
            }
        }

        /// <summary>
        /// Preferred order for precommissioning action codes
        /// </summary>
        public virtual Int32 MP_PRECOM_ACT_CODE_ORDER
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("MP_PRECOM_ACT_CODE_ORDER", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_PRECOM_ACT_CODE_ORDER", value);
            }
        }

        /// <summary>
        /// Scheduling option of the project.
        /// </summary>
        public virtual Int32 SCHEDULING_OPTION
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("SCHEDULING_OPTION", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("SCHEDULING_OPTION", value);
            }
        }

        /// <summary>
        /// Field to track if the project has already been uploaded
        /// </summary>
        public virtual Boolean PROJECT_CREATION
        {
            get
            {
                Boolean value;

                if (TryGetPropertyValue("PROJECT_CREATION", out value))
                {
                    return value;
                }

                return false;
            }
            set
            {
                TrySetPropertyValue("PROJECT_CREATION", value);
            }
        }

        /// <summary>
        /// Planned start of project
        /// </summary>
        public virtual DateTime PLANNED_START
        {
            get
            {
                DateTime value;

                if (TryGetPropertyValue("PLANNED_START", out value))
                {
                    return value;
                }

                // DateTime.MinValue stands for an absent planned start.
                return DateTime.MinValue;
            }
            set
            {
                TrySetPropertyValue("PLANNED_START", value);
            }
        }

        /// <summary>
        /// Status of the project
        /// </summary>
        public virtual Int32 PROJECT_SYSTEM_STATUS
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("PROJECT_SYSTEM_STATUS", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("PROJECT_SYSTEM_STATUS", value);
            }
        }

        /// <summary>
        /// Field to track precom act code as flat value.
        /// </summary>
        public virtual string MP_PRECOM_ACT_CODE
        {
            get
            {
                String value;

                if (TryGetPropertyValue("MP_PRECOM_ACT_CODE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_PRECOM_ACT_CODE", value);
            }
        }

        /// <summary>
        /// Project critical delay in days (a delay less than this amount will not trigger the overdue phase, but will have a simple delay phase)
        /// </summary>
        public virtual Double PROJECT_CRITICAL_DELAY
        {
            get
            {
                Double value;

                if (TryGetPropertyValue("PROJECT_CRITICAL_DELAY", out value))
                {
                    return value;
                }

                // An absent delay reads as 0 days.
                return 0;
            }
            set
            {
                TrySetPropertyValue("PROJECT_CRITICAL_DELAY", value);
            }
        }

        /// <summary>
        /// Field to track export path for documents.
        /// </summary>
        public virtual string DOCUMENT_EXPORT_PATH
        {
            get
            {
                String value;

                if (TryGetPropertyValue("DOCUMENT_EXPORT_PATH", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("DOCUMENT_EXPORT_PATH", value);
            }
        }

        /// <summary>
        /// Field to track the h2c code as flat value.
        /// </summary>
        public virtual string MP_H2C_ACT_CODE
        {
            get
            {
                String value;

                if (TryGetPropertyValue("MP_H2C_ACT_CODE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_H2C_ACT_CODE", value);
            }
        }

        /// <summary>
        /// Defines the culture setting of the project.
        /// </summary>
        public virtual string PROJECT_CULTURAL_SETTING
        {
            get
            {
                String value;

                if (TryGetPropertyValue("PROJECT_CULTURAL_SETTING", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("PROJECT_CULTURAL_SETTING", value);
            }
        }

        /// <summary>
        /// Field to track export path for primavera imports
        /// </summary>
        public virtual string PRIMAVERA_EXPORT_PATH
        {
            get
            {
                String value;

                if (TryGetPropertyValue("PRIMAVERA_EXPORT_PATH", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("PRIMAVERA_EXPORT_PATH", value);
            }
        }

        /// <summary>
        /// Active flag of the project.
        /// </summary>
        public virtual Boolean ISACTIVE
        {
            get
            {
                Boolean value;

                if (TryGetPropertyValue("ISACTIVE", out value))
                {
                    return value;
                }

                // An absent flag reads as false, which UpdateStatusInformationIsOnline counts
                // toward being online.
                return false;
            }
            set
            {
                TrySetPropertyValue("ISACTIVE", value);
            }
        }

        /// <summary>
        /// Field to track h2c act code order
        /// </summary>
        public virtual Int32 MP_H2C_ACT_CODE_ORDER
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("MP_H2C_ACT_CODE_ORDER", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_H2C_ACT_CODE_ORDER", value);
            }
        }

        /// <summary>
        /// Timesheet limit for work orders in this scope.
        /// </summary>
        public virtual Double PROJECT_TIMESHEET_LIMIT
        {
            get
            {
                Double value;

                if (TryGetPropertyValue("PROJECT_TIMESHEET_LIMIT", out value))
                {
                    // Stored limits below 80 are replaced by the default of 110. For example, 50
                    // reads as 110, while 80 and 95 are returned unchanged.
                    if (value < 80)
                    {
                        return DEFAULT_TIMESHEET_LIMIT;
                    }
                    return value;
                }

                // An absent limit reads as the default too.
                return DEFAULT_TIMESHEET_LIMIT;
            }
            set
            {
                TrySetPropertyValue("PROJECT_TIMESHEET_LIMIT", value);
            }
        }

        /// <summary>
        /// Defines the planning plant.
        /// </summary>
        public virtual string PLANNING_PLANT
        {
            get
            {
                String value;

                if (TryGetPropertyValue("PLANNING_PLANT", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("PLANNING_PLANT", value);
            }
        }

        /// <summary>
        /// Defines the revision codes.
        /// </summary>
        public virtual string REVISION_CODES
        {
            get
            {
                String value;

                // A stored empty string is reported as null, and any stored value is returned
                // uppercased.
                if (TryGetPropertyValue("REVISION_CODES", out value) && !string.IsNullOrEmpty(value))
                {
                    return value.ToUpper();
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("REVISION_CODES", value);
            }
        }

        /// <summary>
        /// Icon as reference to an obect.
        /// </summary>			
        public virtual BaseClass ICONID
        {
            get
            {
                BaseClass value;

                if (TryGetPropertyValue("ICONID", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("ICONID", value);
            }
        }

        /// <summary>
        /// Encoded wallpaper slot
        /// </summary>
        public virtual Int32 SHOW_ON_WALLPAPER
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("SHOW_ON_WALLPAPER", out value))
                {
                    return value;
                }

                // An absent slot reads as 0, which UpdateStatusInformationIsOnline treats as
                // offline.
                return 0;
            }
            set
            {
                TrySetPropertyValue("SHOW_ON_WALLPAPER", value);
            }
        }

        /// <summary>
        /// Get the current wallpaper slot.
        /// </summary>
        public virtual WallpaperSlot WallpaperSlot
        {
            get
            {
                // Any stored value that is not a defined WallpaperSlot member, including 0 when
                // unset, maps to None.
                if (Enum.IsDefined(typeof(WallpaperSlot), SHOW_ON_WALLPAPER))
                {
                    return (WallpaperSlot)SHOW_ON_WALLPAPER;
                }
                // else
                return WallpaperSlot.None;
            }
        }

        /// <summary>
        /// Denotes the Sap System used for the import of this Project.
        /// </summary>
        public virtual String SAP_SYSTEM
        {
            get
            {
                String value;

                if (TryGetPropertyValue("SAP_SYSTEM", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("SAP_SYSTEM", value);
            }
        }

        /// <summary>
        /// Defines the import status. Show import progress on App and on Wallpaper.
        /// </summary>
        public virtual Int32 SAP_IMPORT_STATUS
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("SAP_IMPORT_STATUS", out value))
                {
                    return value;
                }

                return 0;
            }
            set
            {
                TrySetPropertyValue("SAP_IMPORT_STATUS", value);
            }
        }

        /// <summary>
        /// Object to json de/serialize project settings (configuration).
        /// </summary>
        public virtual string JSON
        {
            get
            {
                String value;

                if (TryGetPropertyValue("JSON", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("JSON", value);
            }
        }

        /// <summary>
        /// Status of the project
        /// </summary>
        public virtual Int32 CREATION_STATUS
        {
            get
            {
                Int32 value;

                if (TryGetPropertyValue("CREATION_STATUS", out value))
                {
                    // This property has no setter. SetCreationStatus is the way to write
                    // CREATION_STATUS.
                    return value;
                }

                return 0;
            }
        }

        /// <summary>
        /// Get project creation status. Provides a typesafe enum value.
        /// </summary>
        public virtual ProjectCreationStatus CreationStatus
        {
            get
            {
                // Undefined or unset stored values map to ProjectCreationStatus.Undefined.
                if (Enum.IsDefined(typeof(ProjectCreationStatus), CREATION_STATUS))
                {
                    return (ProjectCreationStatus)CREATION_STATUS;
                }

                return ProjectCreationStatus.Undefined;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Get all functionalities belonging to a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<Functionality> Functionalities()
        {
            return QueryResult<Functionality>(Functionality.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all activity codes of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<ActivityCode> ActivityCodes()
        {
            return QueryResult<ActivityCode>(ActivityCode.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all equipment types of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<EquipmentType> WBSEquipmentTypes()
        {
            return QueryResult<EquipmentType>(EquipmentType.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all equipment groups of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<EquipmentGroup> WBSEquipmentGroups()
        {
            return QueryResult<EquipmentGroup>(EquipmentGroup.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all commissioning codes of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<CommissioningCode> CommissioningCodes()
        {
            return QueryResult<CommissioningCode>(CommissioningCode.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all dalvavo filters of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<DalvavoFilter> DalvavoFilters()
        {
            return QueryResult<DalvavoFilter>(DalvavoFilter.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all dalvavo views of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<DalvavoView> DalvavoViews()
        {
            return QueryResult<DalvavoView>(DalvavoView.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all dalvavo users of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<DalvavoUser> DalvavoUsers()
        {
            return QueryResult<DalvavoUser>(DalvavoUser.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all contractors of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<Company> Contractors()
        {
            return QueryResult<Company>(Company.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all use case admin toos queries of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<UseCaseAdminToolQuery> UseCaseAdminToolQueries()
        {
            return QueryResult<UseCaseAdminToolQuery>(UseCaseAdminToolQuery.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Get all project queries of a project
        /// </summary>
        /// <returns></returns>
        public virtual CYVIVEXClassList<DalvavoProjectQuery> ProjectQueries()
        {
            return QueryResult<DalvavoProjectQuery>(DalvavoProjectQuery.SystemMetaClass(Environment));
        }

        /// <summary>
        /// Provide query to select project items.
        /// </summary>
        /// <param name="mc">Meta Class of the DataSource found by other methods</param>
        /// <returns>Query</returns>
        protected abstract Query GetProjectItemQuery(MetaClass mc);

        /// <summary>
        /// Helper method to query then given meta class
        /// </summary>
        /// <typeparam name="T">The list type</typeparam>
        /// <param name="mc">Type safe meta class</param>
        /// <returns>List of project items</returns>
        protected virtual CYVIVEXClassList<T> QueryResult<T>(MetaClass mc) where T : RelationalObject
        {
            // Subclasses decide how project items are selected. The result here is only filtered
            // by type.
            Query query = GetProjectItemQuery(mc);

            CYVIVEXClassList<T> result = new CYVIVEXClassList<T>();
            // Query results of other types are dropped by OfType.
            result.AddRange(query.Evaluate().OfType<T>());
            return result;
        }

        /// <summary>
        /// Helper method to set the projects creation status.
        /// </summary>
        /// <param name="status">New project creation status.</param>
        public void SetCreationStatus(ProjectCreationStatus status)
        {
            // The enum is stored as its integer value, which CreationStatus maps back.
            TrySetPropertyValue("CREATION_STATUS", (Int32)status);
        }

        protected override void PopulateKeyValue()
        {
            // KEY follows Name, so renaming the project changes its key.
            KEY = this.Name;
        }

        #endregion methods

        /// <summary>
        /// Threadsafe wrapped method to get project configuration.
        /// </summary>
        /// <returns>ProjectConfiguration.</returns>
        public virtual ProjectConfiguration Configuration()
        {
            string json = JSON;

            // try deserialize and return...
            ProjectConfiguration result;
            // Empty JSON or JSON that fails to deserialize falls back to the defaults. Each call
            // builds a new object, so changes to the returned configuration are not stored in
            // JSON.
            if (!string.IsNullOrEmpty(json) && JsonDeserializer.TryDeSerialize<ProjectConfiguration>(json, out result))
            {
                return result;
            }

            return GetDefaultConfiguration();
        }

        /// <summary>
        /// Helper method used to return default project configuration.
        /// </summary>
        /// <returns>ProjectConfiguration.</returns>
        private ProjectConfiguration GetDefaultConfiguration()
        {
            // The defaults use a length of 4 with '0' padding for both operation and sub
            // operation. Only the operation description is shown.
            return new ProjectConfiguration()
            {
                OperationConfiguration = new OperationConfiguration()
                {
                    OperationPadCharacter = '0',
                    OperationLength = Operation.STANDARD_ACTIVITY_LENGTH,
                    SubOperationPadCharacter = '0',
                    SubOperationLength = Operation.STANDARD_ACTIVITY_LENGTH,
                    ShowSubOperation = false,
                    ShowScopeChangeNumber = false,
                    ShowOperationDescription = true
                }
            };
        }

        /// <summary>
        /// Override prepare for save to set namespace from description
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            // Namespace is overwritten from Description on every save, before the base preparation
            // runs. Any value set directly on Namespace is lost.
            Namespace = Description;
            base.OnPrepareForSave(e);
        }

        /// <summary>
        /// Get active data provider of this project.
        /// </summary>
        /// <param name="scopeChange">Scopechange owning the providerInformation.</param>
        /// <param name="duplicated">Provider duplicated, suffix. </param>
        /// <returns>Provider or null.</returns>
        public virtual IScopeChangeDataProvider GetScopeChangeDataProvider(Operation scopeChange, bool duplicated)
        {
            if (scopeChange != null)
            {
                // check for suffix mode!
                if (duplicated)
                {
                    // The duplicated and standard providers both use the fixed length 4 and pad
                    // '0'. These values are not read from Configuration, so changing the operation
                    // settings does not affect them.
                    return new DuplicatedScopeChangeDataProvider(
                            scopeChange,
                            Operation.STANDARD_ACTIVITY_LENGTH,
                            '0'
                            );
                }

                return new StandardScopeChangeDataProvider(
                    scopeChange,
                    Operation.STANDARD_ACTIVITY_LENGTH,
                    '0'
                );
            }

            // A null scope change returns null instead of a provider.
            return null;
        }

    }
}
