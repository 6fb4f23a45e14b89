/*
 * Shared enumerations for the module: colours, feature types and visibility, statuses for tasks,
 * scope changes, punch points, milestones and background processes, plus user rights, login kinds
 * and wallpaper slots. Many values step by ten. StatusColor and the nested Enums types take their
 * values from other enums by casting, so members convert between them with a plain cast and no
 * lookup table.
 */
namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// StatusColor copies these values, so changing a member here also changes the matching
    /// StatusColor member.
    /// </summary>
    public enum Color
    {
        Black = -16777216,
        White = -1,
        Gray = -3026479,
        DarkGray = -7104099,
        DarkBlue = -16777077,
        LightGreen = -13908309,
        DarkGreen = -16751616,
        DarkRed = -7667712,
        Blue = -12686915,
        Yellow = -6367,
        Green = -7155632,
        Red = -48578,
        Turqoise = -12525360,
        Orange = -30464,
        Brown = -7650029,
        Purple = -8388480,
    }
    
    /// <summary>
    /// A subset of Color. Each member has the same integer as the Color member of that name, so
    /// casting between the two enums keeps the name, for example StatusColor.Red cast to Color
    /// gives Color.Red.
    /// </summary>
    public enum StatusColor
    {
        Black = (int)Color.Black,
        Blue = (int)Color.Blue,        
        DarkGray = (int)Color.DarkGray,
        Gray = (int)Color.Gray,
        Green = (int)Color.Green,
        LightGreen = (int)Color.LightGreen,
        Orange = (int)Color.Orange,
        Red = (int)Color.Red,
        White = (int)Color.White,
        Yellow = (int)Color.Yellow,
    }

    /// <summary>
    /// The numbers form groups: 1 to 16 for list-type features, 100 for communication, and 200 and
    /// 300 for the two wallpapers.
    /// </summary>
    public enum FunctionalityType
    {
        Undefined = 0,
        FuncLocPlans = 1,
        ActivityCodes = 2,
        QuickAccessItems = 3,
        DailyMeetings = 4,
        PunchPoints = 5,
        CheckLists = 6,
        ScopeChanges = 7,
        Filters = 8,
        Reports = 9,
        Views = 10,
        DailyHSEItems = 11,
        S_Curve = 12,
        Tags = 13,
        PlantLayouts = 14,
        PreCom = 15,
        CommissioningCodes = 16,

        Communication = 100,

        CommissioningWallpaper = 200,
        TurnaroundWallpaper = 300
    }

    public enum FunctionalityVisibility
    {
        Undefined = 0,
        Hidden = 10,
        Only_Desktop = 20,
        Only_Mobile = 30,
        Fully_Visible = 40,
        Secured = 50,
        Visible = 60,
        Editable = 70
    }

    public enum CommissioningTaskValue
    {
        NotStarted = 0,
        Ongoing = 10,
        Complete = 20
    }

    public enum TimesheetStatus
    {
        Undefined = 0,
        Accepted = 10,
        Declined = 20
    }

    /// <summary>
    /// Each integer matches the number in its member's name. Only these seven steps are defined, so
    /// a cast of any other value, such as 20, gives an unnamed value.
    /// </summary>
    public enum ProgressReporting
    {
        Progress_0 = 0,
        Progress_10 = 10,
        Progress_30 = 30,
        Progress_50 = 50,
        Progress_70 = 70,
        Progress_90 = 90,
        Progress_100 = 100
    }

    /// <summary>
    /// Completed and NotApplicable sit at 1 and 2, apart from the open and active states, which run
    /// from 10 to 50.
    /// </summary>
    public enum OperationStatus
    {
        Undefined = 0,
        Completed = 1,
        NotApplicable = 2,

        Open = 10,
        Planned = 20,
        InProgress = 30,
        OverdueCriticalButStarted = 40,
        OverdueCritical = 50
    }

    public enum MilestoneStatus
    {
        Undefined = 0,
        NotStarted = 10,
        Ongoing = 20,
        ReadyForPrecom = 30,
        PrecomDone = 40,
        Completed = 50,
    }

    // ScopeChange Enums

    public enum ScopeChangeStatus
    {
        Undefined = 0,
        Issued = 10,
        TechnicalApproved = 20,
        TechnicalDeclined = 30,
        FinancialApproved = 40,
        FinancialDeclined = 50
    }

    public enum ScopeChangeType
    {
        Undefined = 0,
        Regular = 10,
        Planned = 20,
        Unplanned = 30,
        Duplicate = 40,
    }

    public enum ScopeChangeFlag
    {
        NoDiscussionNecessary = 0,
        DiscussionNecessary = 10,
        SettledInDiscussion = 20
    }

    /// <summary>
    /// Supplies the operation, sub-operation, scope change number and sequence that describe one
    /// scope change.
    /// </summary>
    public interface IScopeChangeDataProvider
    {
        string GetOperationID();
        string GetOperation();
        string GetSubOperationID();
        string GetScopeChangeNumer();
        int GetSequence();
    }

    // Punchpoints Enums

    public enum PunchPointStatus
    {
        Created = 0,
        Issued = 10,
        Resolved = 20,
        Accepted = 30,
        Declined = 40
    }

    #region Progress

    /// <summary>
    /// Values 4 to 8 are unused, and Error sits at 999, well above ProcessCompleted at 9.
    /// </summary>
    public enum ProcessStatus
    {
        Undefined = 0,
        ProcessQueued = 1,
        ProcessStarted = 2,
        ProcessExecution = 3,
        ProcessCompleted = 9,
        Error = 999
    }

    public enum ProcessType
    {
        RecalculateAllProjects = 10,
        RecalculateSingleProject = 20,
        BackupAllProjects = 30,
        BackupSingleProject = 40,
        PrimaveraExport = 50,
        RecalculateDalvavoMobileSingleProject = 60,
        RecalculateDalvavoMobileAllProjects = 70
    }

    // Login Enums
    public enum LoginType
    {
        Web = 0,
        Mobile = 1,
        Manual = 2,
        Nfc = 3
    }

    // Project Enums
    public enum SchedulingOption
    {
        ManualScheduling = 0,
        ExcelScheduling = 10,
        MsProjectScheduling = 20,
        PrimaveraScheduling = 30
    }

    public enum ProjectCreationStatus
    {
        Undefined = 0,
        Scheduled = 1,
        Started = 2,
        Created = 3,
        Error = 4
    }

    /// <summary>
    /// Error is 99, apart from the lifecycle states 0 to 4.
    /// </summary>
    public enum ProjectSystemStatus
    {
        Active = 0,
        Registered = 1,
        SoftDeleted = 2,
        HardDeleted = 3,
        Moved = 4,

        Error = 99
    }
    #endregion

    #region Wallpaper
    // Wallpaper Enums
    public enum WallpaperSlot
    {
        None = 0,
        Slot01 = 10,
        Slot02 = 20,
        Slot03 = 30,
        Slot04 = 40,
        Slot05 = 50,
        Slot06 = 60,
        Slot07 = 70,
        Slot08 = 80,
        Slot09 = 90,
        Slot10 = 100,
        Slot11 = 110,
        Slot12 = 120,
        Slot13 = 130,
        Slot14 = 140,
        Slot15 = 150,
        Slot16 = 160,
        Slot17 = 170,
        Slot18 = 180,
        Slot19 = 190,
        Slot20 = 200
    }

    #endregion
    // User and Rights Enums

    public enum ValidityType
    {
        Undefined = 0,
        Global = 10,
        LocationSpecific = 20,
        ProjectSpecific = 30
    }

    /// <summary>
    /// Undefined is -1 because GlobalRead takes 0. Punch point rights use 20 to 23 and scope change
    /// rights 40 to 43, so each family's steps are consecutive.
    /// </summary>
    public enum UserGroupType
    {
        Undefined = -1,

        GlobalRead = 0,
        WallpaperWrite = 1,
        SuperUser = 5,        
        WriteProgress = 10,
        CreatePunchPoint = 20,
        IssuePunchPoint = 21,
        ResolvePunchPoint = 22,
        AcceptPunchPoint = 23,
        ReadProject = 30,
        CreateScopeChange = 40,
        IssueScopeChange = 41,
        TechApproveScopeChange = 42,
        BudgetaryApproveScopeChange = 43,
    }

    public enum SuperUserUserRights
    {
        Undefined = 0,

        NoSuperUser = 10,
        Contractor = 20,
        Operator = 30,
        SuperSuperUser = 40
    }

    public enum UserRole
    {
        NoRole = 0,
        UserAdministrator = 10,
        Planner = 20,
        KeyUser = 30,
        SuperUser = 40,
        GlobalDalvavoAdministrator = 50
    }

    /// <summary>
    /// Here NoRight is 10 rather than 0 as in ReportingUserRights, so a default-initialised value
    /// of this enum has no named member.
    /// </summary>
    public enum PunchPointUserRights
    {
        NoRight = 10,
        CreatePunchpoint = 20,
        IssuePunchpoint = 30,
        ResolvePunchpoint = 40,
        AcceptPunchpoint = 50,
    }

    public enum ReportingUserRights
    {
        NoRight = 0,
        Read = 5,
        CompanyRestrictive = 8,
        Progress = 10

    }

    /// <summary>
    /// As with punch point rights, NoRight is 10, and the default 0 has no name.
    /// </summary>
    public enum ScopeChangeUserRights
    {
        NoRight = 10,
        Create = 20,
        Issue = 30,
        TechnicalApprove = 40,
        FinancialApprove = 50,
    }


    // Project Creation Model
    public enum TemplateType
    {
        NoTemplate = 0,
        TATemplate = 10
    }

    /// <summary>
    /// Plain int constants rather than an enum, so NONE compares directly with int fields.
    /// </summary>
    public static class PreCommissioningStatus
    {
        public const int NONE = 0;
    }

    /// <summary>
    /// Initial values the content scopes give new objects created on the clients.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// The global:: qualifier is needed because this nested enum has the same name as the outer
        /// ScopeChangeType. DALVAVO therefore equals Unplanned, which is 30.
        /// </summary>
        public enum ScopeChangeType
        {
            DALVAVO = global::CYVIVEX.DALVAVO.ScopeChangeType.Unplanned
        }

        /// <summary>
        /// Each of these single-member enums has a member with the default value 0.
        /// </summary>
        public enum ChildAreaTemplate
        {
            PP_AREA
        }

        public enum ChildItemTemplate
        {
            PP_ITEM
        }

        /// <summary>
        /// CREATE equals PunchPointStatus.Created, which is 0.
        /// </summary>
        public enum PPStatus
        {
            CREATE = PunchPointStatus.Created
        }
    }
}
