/*
 * Wraps a functionality record as typed properties over named slots and derives from those slots
 * the behaviour other code asks for. The raw integers FUNC_VISIBILITY and FUNCTIONALITY_TYPE are
 * exposed as stored. They are also exposed as enum views that fall back to Hidden and Undefined.
 * The typed type view selects the child area and item template names. CustomGroupRights, by
 * contrast, compares the raw integers and replaces the default rights whenever a turnaround
 * project is linked. OnPrepareForSave seeds configuration and child depth on the first save of
 * wallpaper functionalities, and the IProjectMember members map projects onto the two project link
 * slots.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// The engineering and turnaround links are separate slots, so a functionality can carry both
    /// at once; IProjectMember reads and writes them through the members near the end.
    /// </summary>
    public class Functionality : DalvavoBase, IProjectMember
    {
        /// <summary>
        /// Where a functionality is shown: on the home screen, in the area, in the menu bar, or
        /// combined.
        /// </summary>
        public enum FunctionalityVisibilityType
        {
            Home = 1,
            Area = 2,
            /// <summary>
            /// Members are bit values: HomeArea is 1 | 2 = 3 and HomeMenu is 1 | 4 = 5, and MenuBar
            /// takes 4 so its bit does not overlap Home or Area.
            /// </summary>
            HomeArea = Home | Area,
            MenuBar = 4,
            HomeMenu = Home | MenuBar
        }

        /// <summary>
        /// IS_TEMPLATE of the functionalities seeded as template content.
        /// </summary>
        public enum FunctionalityInstanceType
        {
            /// <summary>
            /// Has the same numeric value as TemplateType.TATemplate, so casting between the two
            /// enums keeps the number.
            /// </summary>
            CurrentFunctionality = TemplateType.TATemplate
        }

        /// <summary>
        /// ORDERID of the seeded functionalities, after View (0) and Daily HSE (1).
        /// </summary>
        public enum FunctionalityOrderID
        {
            /// <summary>
            /// Only the first member is numbered; each later one is one higher, so ACTIVITYCODES is
            /// 3, COMMISSIONINGCODES is 8 and PUNCH is 14, and inserting a member shifts every
            /// value after it.
            /// </summary>
            FUNCTIONALITY_ORDERID_DAILYMEETINGS = 2,
            FUNCTIONALITY_ORDERID_ACTIVITYCODES,
            FUNCTIONALITY_ORDERID_WALLPAPERS,
            FUNCTIONALITY_ORDERID_FILTERVIEWS,
            FUNCTIONALITY_ORDERID_PLANTLAYOUTS,
            FUNCTIONALITY_ORDERID_COMMUNICATION,
            FUNCTIONALITY_ORDERID_COMMISSIONINGCODES,
            FUNCTIONALITY_ORDERID_PRECOM,
            FUNCTIONALITY_ORDERID_SIGNOFF,
            FUNCTIONALITY_ORDERID_MPSCOPECHANGE,
            FUNCTIONALITY_ORDERID_REPORTVIEW,
            FUNCTIONALITY_ORDERID_QUICKACCESS,
            FUNCTIONALITY_ORDERID_PUNCH
        }

        /// <summary>
        /// OnPrepareForSave writes these into CHILD_DEPTH and CONFIGURATION when a new wallpaper
        /// functionality is first saved; both wallpaper kinds get configuration -2 and differ only
        /// in depth, 2 versus 1.
        /// </summary>
        public const int DEFAULT_COMMISSIONING_WALLPAPER_CHILD_DEPTH = 2;
        public const int DEFAULT_COMMISSIONING_WALLPAPER_CONFIGURATION = -2;
        public const int DEFAULT_TURNAROUND_WALLPAPER_CHILD_DEPTH = 1;
        public const int DEFAULT_TURNAROUND_WALLPAPER_CONFIGURATION = -2;


        #region  static
        /// <summary>
        /// A null environment yields null; otherwise the data factory resolves the metaclass
        /// registered under the functionality UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment == null)
                return null;
            return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FUNCTIONALITY_UID);
        }
        /// <summary>
        /// Compares UIDs only; null gives false.
        /// </summary>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc == null)
                return false;
            return (mc.UID.Equals(GuidUtility.DALVAVO_FUNCTIONALITY_UID));
        }
        #endregion static

        #region Properties
        /// <summary>
        /// Integer slots read as 0 when unset or unreadable, so a stored 0 cannot be told apart
        /// from an absent value.
        /// </summary>
        public virtual int CONFIGURATION
        {
            set {TrySetPropertyValue<int>("CONFIGURATION", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("CONFIGURATION", out val))
                {

                    return val;
                }
                return 0;
            }
        }
        public virtual int CHILD_DEPTH
        {
            set {TrySetPropertyValue<int>("CHILD_DEPTH", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("CHILD_DEPTH", out val))
                {

                    return val;
                }
                return 0;
            }
        }
        public virtual int SUB_LEVELS
        {
            set {TrySetPropertyValue<int>("SUB_LEVELS", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("SUB_LEVELS", out val))
                {

                    return val;
                }
                return 0;
            }
        }
        /// <summary>
        /// Query links are stored as BaseClass and cast back to Query on read, so an object of
        /// another class in the slot reads as null.
        /// </summary>
        public virtual Query LK_COMPANY_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_COMPANY_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_COMPANY_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }

        public virtual Query LK_EQUIPMENT_GROUP_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_GROUP_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_EQUIPMENT_GROUP_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual Query LK_SUBSYSTEM_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_SUBSYSTEM_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_SUBSYSTEM_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        /// <summary>
        /// EngineeringProject returns this link, and AssignProject writes it when it receives an
        /// EngineeringProject.
        /// </summary>
        public virtual EngineeringProject LK_PROJECT_ENGINEERING
        {
            set {TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", out val))
                {
                    return val as EngineeringProject;
                }
                return null;
            }
        }
        public virtual Query LK_MEDIUM_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_MEDIUM_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_MEDIUM_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual Query LK_ZONE_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_ZONE_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_ZONE_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual Query LK_PLANT_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_PLANT_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_PLANT_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual string DETAIL_INFO
        {
            set {TrySetPropertyValue<string>("DETAIL_INFO", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("DETAIL_INFO", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual Query LK_SYSTEM_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_SYSTEM_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_SYSTEM_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual string MP_FUNCTIONALITY_ID
        {
            set {TrySetPropertyValue<string>("MP_FUNCTIONALITY_ID", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_FUNCTIONALITY_ID", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// CustomGroupRights tests this link: while it is non-null, the rights come from this
        /// project's ReadProject and WallpaperWrite groups instead of the defaults.
        /// </summary>
        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            set {TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out val))
                {
                    return val as TurnaroundProject;
                }
                return null;
            }
        }
        /// <summary>
        /// DisplayStringItem prints this raw integer and CustomGroupRights compares it directly, so
        /// both act on values that the typed FunctionalityVisibility property would turn into
        /// Hidden.
        /// </summary>
        public virtual int FUNC_VISIBILITY
        {
            set {TrySetPropertyValue<int>("FUNC_VISIBILITY", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("FUNC_VISIBILITY", out val))
                {
                    return val;
                }
                return 0;
            }
        }
        /// <summary>
        /// Enum.IsDefined checks the exact integer against the declared members, so any number that
        /// is not a member, including an unset slot read as 0 unless 0 is a member, yields Hidden.
        /// </summary>
        public virtual FunctionalityVisibility FunctionalityVisibility
        {
            get   {
                if (Enum.IsDefined( typeof(FunctionalityVisibility), this.FUNC_VISIBILITY))
                    return (FunctionalityVisibility)this.FUNC_VISIBILITY;
                return FunctionalityVisibility.Hidden;
            }
        }
        public virtual Query LK_EQUIPMENT_TYPE_QUERY
        {
            set {TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_TYPE_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_EQUIPMENT_TYPE_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual string JSON
        {
            set {TrySetPropertyValue<string>("JSON", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("JSON", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual int FUNCTIONALITY_TYPE
        {
            set {TrySetPropertyValue<int>("FUNCTIONALITY_TYPE", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("FUNCTIONALITY_TYPE", out val))
                {
                    return val;
                }
                return 0;
            }
        }
        /// <summary>
        /// Maps FUNCTIONALITY_TYPE the same way, falling back to Undefined; both template-name
        /// overrides switch on this typed value.
        /// </summary>
        public virtual FunctionalityType FunctionalityType
        {
            get
            {
                if (Enum.IsDefined(typeof(FunctionalityType), this.FUNCTIONALITY_TYPE))
                    return (FunctionalityType)this.FUNCTIONALITY_TYPE;
                return FunctionalityType.Undefined;
            }
        }
        /// <summary>
        /// For the sixteen listed types the getter returns a fixed name and ignores what was
        /// stored. Any other type, including Undefined, returns the base value. The setter always
        /// writes to the base, so an assigned name is seen only for unlisted types; a PreCom
        /// functionality returns CAT_PRECOM even after a different name is set.
        /// </summary>
        public override string CHILDAREATEMPLATE_NAME
        {
            get
            {
                switch (this.FunctionalityType)
                {
                    case FunctionalityType.ActivityCodes: return "ACTIVITY_CODE_AREA";
                    case FunctionalityType.QuickAccessItems: return "QUICK_ACCESS_AREA";
                    case FunctionalityType.PunchPoints: return "PUNCHPOINT_AREA";
                    case FunctionalityType.CheckLists: return "CHECKLIST_AREA";
                    case FunctionalityType.ScopeChanges: return "SCOPECHANGES_AREA";
                    case FunctionalityType.Filters: return "FILTER_AREA";
                    case FunctionalityType.Reports: return "REPORTS_AREA";
                    case FunctionalityType.Views: return "VIEW_AREA";
                    case FunctionalityType.DailyHSEItems: return "DAILYHSE_AREA";
                    case FunctionalityType.S_Curve: return "S-CURVE_AREA";
                    case FunctionalityType.Tags: return "TAGGING_AREA";
                    case FunctionalityType.PreCom: return "CAT_PRECOM";
                    case FunctionalityType.Communication: return "COMMUNICATIONS_AREA";
                    case FunctionalityType.PlantLayouts: return "WORKLAYOUTS_AREA";
                    case FunctionalityType.CommissioningWallpaper: return "COMMISSIONINGWALLPAPER_AREA";
                    case FunctionalityType.TurnaroundWallpaper: return "TURNAROUNDWALLPAPER_AREA";
                    default:break;
                }
                return base.CHILDAREATEMPLATE_NAME;
            }
            set
            {
                base.CHILDAREATEMPLATE_NAME = value;
            }
            
        }
        /// <summary>
        /// Covers the same sixteen types as the area names; each pairs an _ITEM name with its _AREA
        /// name of the same stem, except PreCom, which gives CIT_PRECOM here and CAT_PRECOM for the
        /// area.
        /// </summary>
        public override string CHILDITEMTEMPLATE_NAME
        {
            get
            {
                switch (this.FunctionalityType)
                {
                    case FunctionalityType.ActivityCodes: return "ACTIVITY_CODE_ITEM";
                    case FunctionalityType.QuickAccessItems: return "QUICK_ACCESS_ITEM";
                    case FunctionalityType.PunchPoints: return "PUNCHPOINT_ITEM";
                    case FunctionalityType.CheckLists: return "CHECKLIST_ITEM";
                    case FunctionalityType.ScopeChanges: return "SCOPECHANGES_ITEM";
                    case FunctionalityType.Filters: return "FILTER_ITEM";
                    case FunctionalityType.Reports: return "REPORTS_ITEM";
                    case FunctionalityType.Views: return "VIEW_ITEM";
                    case FunctionalityType.DailyHSEItems: return "DAILYHSE_ITEM";
                    case FunctionalityType.S_Curve: return "S-CURVE_ITEM";
                    case FunctionalityType.Tags: return "TAGGING_ITEM";
                    case FunctionalityType.PreCom: return "CIT_PRECOM";
                    case FunctionalityType.Communication: return "COMMUNICATIONS_ITEM";
                    case FunctionalityType.PlantLayouts: return "WORKLAYOUTS_ITEM";
                    case FunctionalityType.CommissioningWallpaper: return "COMMISSIONINGWALLPAPER_ITEM";
                    case FunctionalityType.TurnaroundWallpaper: return "TURNAROUNDWALLPAPER_ITEM";
                    default: break;
                }
                return base.CHILDITEMTEMPLATE_NAME;
            }
            set
            {
                base.CHILDITEMTEMPLATE_NAME = value;
            }

        }


        #endregion 

        /// <summary>
        /// Priority 0 shows the inherited Description and priority 1 the raw visibility number as
        /// text, such as "3" rather than a member name; other indices go to the base.
        /// </summary>
        public override string DisplayStringItem(int priorityIndex )
        {
            switch (priorityIndex)
            {
                case 0: return this.Description;
                case 1: return this.FUNC_VISIBILITY.ToString();          
                default:break;
            }
            return base.DisplayStringItem(priorityIndex);
        }

        /// <summary>
        /// Without a turnaround link, the base decides from defaultRights. With one, defaultRights
        /// is not consulted: a fresh list is filled by independent if blocks, first by
        /// FUNCTIONALITY_TYPE and then by FUNC_VISIBILITY. A type block and a visibility block can
        /// therefore both add an entry for the same group.
        /// </summary>
        public override IEnumerable<GroupRight> CustomGroupRights(IEnumerable<GroupRight> defaultRights)
        {
            if (this.LK_PROJECT_TURNAROUND != null)
            {
                List<GroupRight> rights = new List<GroupRight>();
                // Both groups are fetched from the turnaround project before any block runs, and
                // AddUserRights receives whatever GetUserGroup returned for each.
                UserGroup readProjectGroup = LK_PROJECT_TURNAROUND.GetUserGroup(UserGroupType.ReadProject);
                UserGroup wallpaperWriteGroup = LK_PROJECT_TURNAROUND.GetUserGroup(UserGroupType.WallpaperWrite);
           

                // Every type block gives ReadProject the value 0 and differs only in what
                // WallpaperWrite gets: 0 for CommissioningCodes, 20 for Views and Filters, and 10
                // for ActivityCodes.
                if (this.FUNCTIONALITY_TYPE == (int)FunctionalityType.CommissioningCodes)
                {
                    AddUserRights(rights, readProjectGroup, 0);
                    AddUserRights(rights, wallpaperWriteGroup, 0);
                }
                if (this.FUNCTIONALITY_TYPE == (int)FunctionalityType.Views ||
                    this.FUNCTIONALITY_TYPE == (int)FunctionalityType.Filters)
                {
                    AddUserRights(rights, readProjectGroup, 0);
                    AddUserRights(rights, wallpaperWriteGroup, (UserRights)20);
                }
                if (this.FUNCTIONALITY_TYPE == (int)FunctionalityType.ActivityCodes)
                {
                    AddUserRights(rights, readProjectGroup, 0);
                    AddUserRights(rights, wallpaperWriteGroup, (UserRights)10);
                }
                // These blocks compare the stored integer, so only exact member values match. For
                // example, a Views functionality that is Visible adds ReadProject 0 and
                // WallpaperWrite 20 from the type block, then ReadProject 10 and WallpaperWrite 0
                // here, four entries in all.
                if (this.FUNC_VISIBILITY == (int)FunctionalityVisibility.Hidden)
                {
                    AddUserRights(rights, readProjectGroup, (UserRights)10);
                    AddUserRights(rights, wallpaperWriteGroup, (UserRights)10);
                }
                if (this.FUNC_VISIBILITY == (int)FunctionalityVisibility.Secured)
                {
                    AddUserRights(rights, readProjectGroup, 0);
                    AddUserRights(rights, wallpaperWriteGroup, (UserRights)10);
                }
                if (this.FUNC_VISIBILITY == (int)FunctionalityVisibility.Visible)
                {
                    AddUserRights(rights, readProjectGroup, (UserRights)10);
                    AddUserRights(rights, wallpaperWriteGroup, 0);
                }
                if (this.FUNC_VISIBILITY == (int)FunctionalityVisibility.Editable)
                {
                    AddUserRights(rights, readProjectGroup, 0);
                    AddUserRights(rights, wallpaperWriteGroup, 0);
                }
                // When no type block and no visibility block matched, this returns an empty array
                // rather than falling back to defaultRights.
                return rights.ToArray();
            }
            return base.CustomGroupRights(defaultRights);
        }

        #region IProjectMember
        /// <summary>
        /// Both project members pass straight through to the link getters, so they return null when
        /// the link is unset or holds another class.
        /// </summary>
        public TurnaroundProject TurnaroundProject
        {
            get { return LK_PROJECT_TURNAROUND; }
        }
        public EngineeringProject EngineeringProject
        {
            get { return LK_PROJECT_ENGINEERING; }
        }

        /// <summary>
        /// An engineering project sets the engineering link; any other project that is not a
        /// turnaround project clears the turnaround link to null instead of being ignored.
        /// </summary>
        public void AssignProject(Project prj)
        {
            // Assigning an EngineeringProject leaves the turnaround link untouched, and the else
            // branch leaves the engineering link untouched, so each call changes exactly one of
            // the two slots.
            if (prj is EngineeringProject)
                LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }
        #endregion IProjectMember

        public virtual void ManageProjectRelatedLinks()
        {
          
            
        }
        /// <summary>
        /// Runs the base preparation first, then sets the wallpaper defaults only while
        /// IsNewInstance is true. FUNCTIONALITY_TYPE must already hold a wallpaper type by then.
        /// Any CONFIGURATION or CHILD_DEPTH set before that first save is overwritten, while later
        /// saves leave both values as they are.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareForSave(e);
            if(this.IsNewInstance)
            {
                if (this.FunctionalityType.Equals(CYVIVEX.DALVAVO.FunctionalityType.CommissioningWallpaper))
                {
                    this.CONFIGURATION = DEFAULT_COMMISSIONING_WALLPAPER_CONFIGURATION;
                    this.CHILD_DEPTH = DEFAULT_COMMISSIONING_WALLPAPER_CHILD_DEPTH;

                }
                if (this.FunctionalityType.Equals(CYVIVEX.DALVAVO.FunctionalityType.TurnaroundWallpaper))
                {
                    this.CONFIGURATION = DEFAULT_TURNAROUND_WALLPAPER_CONFIGURATION;
                    this.CHILD_DEPTH = DEFAULT_TURNAROUND_WALLPAPER_CHILD_DEPTH;
                }
            }
         
        }
    }
}
