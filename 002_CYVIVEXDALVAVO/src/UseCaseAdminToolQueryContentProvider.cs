/*
 * Builds and saves the fixed set of admin-tool query definitions.
 * CreateUseCaseAdminToolQueryContent runs 43 blocks in a row, one per query: 37 ordinary queries
 * and then 6 templates. Each block fetches a UseCaseAdminToolQuery under a hard-coded UID, writes
 * its texts, namespace, filter class, template flag, category and validity, links its columns,
 * calls Save and appends it to the returned list. Column links go through
 * AddMetaPropertiesToColumnWhiteListRelation, which resolves each meta-property UID with
 * GetMetaProperty and adds it under the column-whitelist relationship. Eight blocks also link
 * query items through one use-case-to-query-item relation, looked up once at the start and shared
 * by all of them. Because every query is addressed by a constant UID, a second call asks for the
 * same instances and writes the same values again.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using GuidUtility = CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility;
using DynamicLiveMode = CYVIVEX.Data.DynamicLiveMode;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Holds only static members: string constants for namespaces, categories, names and
    /// descriptions, static Guid fields for the 43 query UIDs, and the factory method with its two
    /// private helpers. No member of this class writes to any of its fields after type
    /// initialization, so two calls of the factory method read the same UIDs and texts.
    /// </summary>
    public class UseCaseAdminToolQueryContentProvider
    {
        #region Properties
        // Namespaces
        public const string NS_ALL_IMPORTANT =  "00 - All Important";
        /// <summary>
        /// Used by 34 of the 43 queries: every non-template query except Job Runs, All Icons and
        /// Turnaround Project.
        /// </summary>
        public const string NS_ALL_OTHER =      "01 - All Other";
        /// <summary>
        /// Written only by the six template blocks. Those blocks also set IS_TEMPLATE to 0 and link
        /// the IS_TEMPLATE query item.
        /// </summary>
        public const string NS_TEMPLATES =      "02 - Templates";

        // Categories
        public const string CATEGORY_WALLPAPER_SETTINGS =   "Wallpaper Settings";
        /// <summary>
        /// The most used category: 15 non-template queries and four templates carry it
        /// (commissioning code, equipment type, equipment group and functionality).
        /// </summary>
        public const string CATEGORY_AUXILIARY_DATA =       "Auxiliary Data";
        /// <summary>
        /// Given only to Companies, Users and the users template.
        /// </summary>
        public const string CATEGORY_USER_SECTION =         "User Section";
        /// <summary>
        /// Given to Daily HSE, Execution Documents, Plot Plans, Preparation Documents, Quick Access
        /// Items and Reports. The first four of these have column lists that begin with full path
        /// and file type.
        /// </summary>
        public const string CATEGORY_DOCUMENT_SECTION =     "Document Section";
        /// <summary>
        /// Given to Equipments, Functional Locations, Material, Notifications, Operations and
        /// Workorders. None of these six lists includes the generic name meta property.
        /// </summary>
        public const string CATEGORY_MAIN_DATA =            "Main Data";
        /// <summary>
        /// Used by the Turnaround Project query alone, which also sits in the important namespace.
        /// </summary>
        public const string CATEGORY_PROJECT_SETTINGS =     "Project Settings";
        /// <summary>
        /// Given to Punchpoints and Scope Changes. The Scope Changes query filters on the operation
        /// meta class but still lands in this category rather than Main Data.
        /// </summary>
        public const string CATEGORY_EVENT_SECTION =        "Event Section";

        // Additional
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_ACTIVITY_CODE =                  new Guid("743f3142-7ca7-4fe2-b21e-0de688c161e0");
        /// <summary>
        /// In all 43 NAME/DESCR pairs the two constants hold the same text, so every query gets
        /// identical Name and Description values.
        /// </summary>
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_ACTIVITY_CODE = "Activity Codes";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_ACTIVITY_CODE = "Activity Codes";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_CODE =             new Guid("b98deef3-eb2f-4408-9ad6-16ecd223d326");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_CODE = "Commissioning Codes";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_CODE = "Commissioning Codes";
   
        /// <summary>
        /// Declared with Guid instead of System.Guid; with the using System directive both refer to
        /// the same type.
        /// </summary>
        public static Guid USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_PACKAGE =                 new Guid("44de2c99-73ca-4037-be11-df2fceca3611");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_PACKAGE = "Commissioning Packages";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_PACKAGE = "Commissioning Packages";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_TASK =             new Guid("c4cbef2c-0a2f-47a0-bdf1-bd4a06632791");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_TASK = "Commissioning Tasks";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_TASK = "Commissioning Tasks";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_COMPANY =                       new Guid("d71cf53a-9a9f-4f6d-bcb3-4de8e68f55e6");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_COMPANY = "Companies";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMPANY = "Companies";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_DAILY_HSE =                     new Guid("6e9a8e2e-8498-473a-97e5-69120abdf608");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_DAILY_HSE = "Daily HSE";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_DAILY_HSE = "Daily HSE";

        /// <summary>
        /// Read by the Daily Meetings block, whose filter class is the SCurveDoc meta class.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_SCURVE_DAILY_MEETING =           new Guid("b4ff99b5-9eee-475a-aa77-b868656f7c95");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_SCURVE_DAILY_MEETING = "Daily Meetings";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCURVE_DAILY_MEETING = "Daily Meetings";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_GROUP =                new Guid("1f8ac2eb-d88e-4f7d-8292-8fb95b2fb7f4");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_GROUP = "Equipment Groups";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_GROUP = "Equipment Groups";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_TYPE =                 new Guid("4f33cf8a-e3c1-4f78-8be7-617c037b3462");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_TYPE = "Equipment Types";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_TYPE = "Equipment Types";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT =                     new Guid("99827e55-f006-4e07-b7af-6c6b982d816e");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT = "Equipments";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT = "Equipments";
        
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EXECUTION_DOCUMENT =             new Guid("08cf8ec0-ae35-4e2c-a6bc-8b9016bd6469");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EXECUTION_DOCUMENT = "Execution Documents";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EXECUTION_DOCUMENT = "Execution Documents";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONAL_LOCATION =            new Guid("76a479da-b770-47de-a549-07e950034fea");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONAL_LOCATION = "Functional Locations";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONAL_LOCATION = "Functional Locations";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONALITY =                 new Guid("bd57fb73-e7bc-4ec4-9eb1-1d4899597050");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONALITY = "Functionalities";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONALITY = "Functionalities";

        /// <summary>
        /// Its query is the only one written with DateValidity.All instead of Current.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_ICON =                          new Guid("d51c2c3a-c651-4c0a-be75-837ea9d2bf76");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_ICON = "All Icons";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_ICON = "All Icons";

        /// <summary>
        /// Read by the Job Runs block. That block takes its filter class from the data factory by a
        /// GuidUtility UID, not from a typed SystemMetaClass call.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_JOB_DISPATCHING =                new Guid("c3275a95-6a67-4a9c-9dd8-6bd6d6e9f7ee");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_JOB_DISPATCHING = "Job Runs";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_JOB_DISPATCHING = "Job Runs";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_MATERIAL =                      new Guid("bbc609d4-c5fd-4caf-ad5f-34e2107a6527");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_MATERIAL = "Material";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_MATERIAL = "Material";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_MEDIUM =                        new Guid("fb0ed495-1eb5-41be-b274-93f3147dadb6");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_MEDIUM = "Media";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_MEDIUM = "Media";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_NOTIFICATION =                  new Guid("7d166982-3bcb-411c-992c-d8540a6fdb4b");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_NOTIFICATION = "Notifications";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_NOTIFICATION = "Notifications";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_OPERATION =                     new Guid("78726f33-a89d-46ce-8052-a8bc2442b01f");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_OPERATION = "Operations";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_OPERATION = "Operations";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PLANT =                         new Guid("7b80d02a-0e12-40e5-8788-742d6d659c8d");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PLANT = "Plants";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PLANT = "Plants";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PLOT_PLANT =                    new Guid("253eed00-f482-4052-8631-83fdf55d2c07");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PLOT_PLANT = "Plot Plans";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PLOT_PLANT = "Plot Plans";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PREDEFINED_FILTER =             new Guid("62ec7b1a-3592-4763-beae-377bded87a0c");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PREDEFINED_FILTER = "Predefined Filters";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREDEFINED_FILTER = "Predefined Filters";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PREDEFINED_VIEW =               new Guid("5226215b-e55d-4dd6-897a-d94827a2c858");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PREDEFINED_VIEW = "Predefined Views";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREDEFINED_VIEW = "Predefined Views";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PREPARATION_DOCUMENT =          new Guid("d1ca5190-8d37-4faf-82d1-4a1865ede75c");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PREPARATION_DOCUMENT = "Preparation Documents";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREPARATION_DOCUMENT = "Preparation Documents";

        /// <summary>
        /// Its query is the single user of CATEGORY_PROJECT_SETTINGS. It has the second longest
        /// column list in the method, 33 entries, after the 36 of Operations.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_TA_PROJECT =                    new Guid("79eaaa6c-fbde-4a26-a058-5d04c86e3fa2");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_TA_PROJECT = "Turnaround Project";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_TA_PROJECT = "Turnaround Project";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PUNCHPOINT_ATTACHMENT =         new Guid("fdc72543-1152-4d58-b2f7-b30846b3950e");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PUNCHPOINT_ATTACHMENT = "Punchpoint Attachments";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PUNCHPOINT_ATTACHMENT = "Punchpoint Attachments";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_PUNCHPOINT =                    new Guid("5f47c4a9-c71d-4144-b82b-5a6edbc9232f");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_PUNCHPOINT = "Punchpoints";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_PUNCHPOINT = "Punchpoints";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_QUICK_ACCESS_ITEM =             new Guid("6be4da37-173d-4878-b5aa-caa2b46afa32");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_QUICK_ACCESS_ITEM = "Quick Access Items";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_QUICK_ACCESS_ITEM = "Quick Access Items";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_REPORT =                        new Guid("727662bb-8d62-4d4e-85e0-b11f0b0f5ecc");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_REPORT = "Reports";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_REPORT = "Reports";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_SCOPE_CHANGE_ATTACHMENT =       new Guid("0ccbfc61-47a6-4534-a24d-3848e5489290");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_SCOPE_CHANGE_ATTACHMENT = "Scope Change Attachments";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCOPE_CHANGE_ATTACHMENT = "Scope Change Attachments";

        /// <summary>
        /// Its query shares the Operation filter class with the Operations query. It gets its own
        /// 28 columns and the scope-change query item.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_SCOPE_CHANGE =                  new Guid("d15b5867-2f8f-4c41-9abe-2f504b78b187");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_SCOPE_CHANGE = "Scope Changes";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCOPE_CHANGE = "Scope Changes";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_SUBSYSTEM =                     new Guid("447426fa-0fe2-45fd-abad-8ebb19c3624a");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_SUBSYSTEM = "Subsystems";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_SUBSYSTEM = "Subsystems";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_SYSTEM =                        new Guid("ff9e104b-c80e-4331-a65c-56b5caa23a9d");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_SYSTEM = "Systems";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_SYSTEM = "Systems";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_TIMESHEET =                     new Guid("77d6885b-e969-4201-a999-4c3e92f759b3");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_TIMESHEET = "Timesheets";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_TIMESHEET = "Timesheets";

        /// <summary>
        /// Read by the Users block. The users template uses its own UID but the same name text.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_USER =                          new Guid("24ca46dc-8377-4cb8-9637-9a230e918dd3");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_USER = "Users";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_USER = "Users";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_WORKORDER =                     new Guid("25c4397f-4ef7-4956-bfc0-4e383f9dec00");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_WORKORDER = "Workorders";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_WORKORDER = "Workorders";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_ZONE =                     new Guid("3606e424-23d0-4993-af2d-1b7e4051ab15");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_ZONE = "Zones";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_ZONE = "Zones";

        // Templates
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_ACTIVITY_CODE_TEMPLATE =         new Guid("d5c3681b-38e0-415c-ba1f-48dc36f5fd40");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_ACTIVITY_CODE_TEMPLATE = "Activity Codes";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_ACTIVITY_CODE_TEMPLATE = "Activity Codes";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_CODE_TEMPLATE =    new Guid("78108be1-5f5c-46c0-89c7-45119b763dc6");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_CODE_TEMPLATE = "Commissioning Codes";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_CODE_TEMPLATE = "Commissioning Codes";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_TYPE_TEMPLATE =        new Guid("e9f00a2b-970b-4973-bd19-fc9117922f57");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_TYPE_TEMPLATE = "Equipment Types";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_TYPE_TEMPLATE = "Equipment Types";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_GROUP_TEMPLATE =       new Guid("bfc2bb59-0fad-41b2-b6a3-3bcffb209f71");
        /// <summary>
        /// Unlike its non-template counterpart "Equipment Groups", this name is singular, so the
        /// two display differently.
        /// </summary>
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_GROUP_TEMPLATE = "Equipment Group";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_GROUP_TEMPLATE = "Equipment Group";

        /// <summary>
        /// Its query is the one template that links five query items rather than one.
        /// </summary>
        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONALITIES_TEMPLATE =       new Guid("9f14fa8d-69f6-463b-bbd9-538dc4df613c");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONALITIES_TEMPLATE = "Functionalities";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONALITIES_TEMPLATE = "Functionalities";

        public static System.Guid USE_CASE_ADMIN_TOOL_QUERY_UID_USERS_TEMPLATE =                 new Guid("f52704ff-3857-4bce-a95f-cb63d60ba15e");
        public const string USE_CASE_ADMIN_TOOL_QUERY_NAME_USERS_TEMPLATE = "Users";
        public const string USE_CASE_ADMIN_TOOL_QUERY_DESCR_USERS_TEMPLATE = "Users";
        #endregion

        /// <summary>
        /// The environment must be non-null: GetSystemRelation is called on it before any check.
        /// The method runs through all blocks once, with no loop and no early exit, so result
        /// follows block order. A block is skipped only when its instance is not a
        /// UseCaseAdminToolQuery. Exceptions from a lookup, AddRelation or Save propagate out of
        /// the method, and by then the earlier blocks have already had Save called on them.
        /// </summary>
        public static CYVIVEXClassList<UseCaseAdminToolQuery> CreateUseCaseAdminToolQueryContent(CYVIVEXEnvironment environment)
        {
            // Created before the null check, so the method returns an empty list, not null, when
            // the query meta class cannot be resolved.
            CYVIVEXClassList<UseCaseAdminToolQuery> result = new CYVIVEXClassList<UseCaseAdminToolQuery>();

            // All 43 blocks sit inside the null check on this meta class. If it is null, no query
            // is fetched, changed or saved.
            MetaClass useCaseAdminToolQueryMetaClass = UseCaseAdminToolQuery.SystemMetaClass(environment);
            // Looked up once and reused by the eight blocks that link query items: Functionality,
            // Scope Changes and the six templates. The column links use a different relationship,
            // which the helper obtains separately.
            Relationship useCaseToQueryItem = environment.GetSystemRelation(SystemObjects.USECASE_TO_QUERYITEM);

            // Fetched even on runs where it is not needed. Only those eight blocks call
            // GetOrCreateInstance on it, without a null check. A null value here would throw
            // NullReferenceException in the Functionality block, after the twelve blocks before it
            // have already saved.
            MetaClass queryItemMetaClass = QueryItem.SystemMetaClass(environment);

            if (useCaseAdminToolQueryMetaClass != null)
            {
                #region Properties

                #region Activity Code
                // Every block follows the same steps: ask the query meta class for the instance
                // under its fixed UID, cast it with as, set its fields, link its columns, link
                // query items if any, Save, then append it to result. The as-cast gives null when
                // the returned object is not a UseCaseAdminToolQuery. The null check then skips
                // the whole block, so that query is neither updated nor returned, and the next
                // block still runs.
                UseCaseAdminToolQuery activityCode = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_ACTIVITY_CODE) as UseCaseAdminToolQuery;
                if (activityCode != null)
                {
                    activityCode.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_ACTIVITY_CODE;
                    activityCode.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_ACTIVITY_CODE;
                    activityCode.Namespace = NS_ALL_OTHER;
                    // The filter class is resolved from the environment on each call. The activity
                    // code template resolves the same meta class, so both queries read the same
                    // class. They differ only in namespace, template flag and the IS_TEMPLATE
                    // query item.
                    activityCode.FilterClass = ActivityCode.SystemMetaClass(environment);
                    // Non-template blocks write 10 and template blocks write 0. Job Runs writes
                    // neither value, so its flag stays at whatever the fetched instance already
                    // holds.
                    activityCode.IS_TEMPLATE = 10; // No
                    activityCode.USECASE_CATEGORY = CATEGORY_WALLPAPER_SETTINGS;
                    // VALIDITY receives the enum's numeric value. 41 of the 43 blocks write
                    // Current, All Icons writes All, and Job Runs writes nothing.
                    activityCode.VALIDITY = (int)DateValidity.Current;

                    // Seven columns, in the order they will be linked. The activity code template
                    // uses the same seven in the same order, so a change to either list must be
                    // made twice for the two queries to stay alike.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DALVAVO_ID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    // Makes one AddRelation call per entry, seven here, each after a meta-property
                    // lookup through GetMetaProperty. An entry that does not resolve to a
                    // MetaProperty is passed on as null.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, activityCode, metaPropertyUIDs);

                    // Save runs only after every field and relation of this block has been set, so
                    // it sees the block's finished state.
                    activityCode.Save();
                    // Appended after saving. If this block succeeds, result holds one entry here,
                    // and later blocks append in source order.
                    result.Add(activityCode);
                }
                #endregion
                
                #region Commissioning Code
                // Placed in Auxiliary Data, while Activity Codes sits in Wallpaper Settings,
                // although both lists start with the same name, description and two timestamp
                // columns.
                UseCaseAdminToolQuery commissioningCode = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_CODE) as UseCaseAdminToolQuery;
                if (commissioningCode != null)
                {
                    commissioningCode.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_CODE;
                    commissioningCode.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_CODE;
                    commissioningCode.Namespace = NS_ALL_OTHER;
                    commissioningCode.FilterClass = CommissioningCode.SystemMetaClass(environment);
                    commissioningCode.IS_TEMPLATE = 10; // No
                    commissioningCode.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    commissioningCode.VALIDITY = (int)DateValidity.Current;

                    // Five columns: the activity-code list without PROPERTY_UID_DALVAVO_ID and
                    // PROPERTY_UID_NAMESPACE. The commissioning code template repeats exactly
                    // these five.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY
                    };
                    // Five links, bringing the method to 12 column links if both blocks so far
                    // succeeded.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, commissioningCode, metaPropertyUIDs);

                    commissioningCode.Save();
                    result.Add(commissioningCode);
                }
                #endregion

                #region Commissioning Package
                UseCaseAdminToolQuery commissioningPackage = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_PACKAGE) as UseCaseAdminToolQuery;
                if (commissioningPackage != null)
                {
                    commissioningPackage.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_PACKAGE;
                    commissioningPackage.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_PACKAGE;
                    commissioningPackage.Namespace = NS_ALL_OTHER;
                    // The filter class is the CommissioningWorkpackage meta class. The
                    // commissioning task query below links to it through its workpackage column.
                    commissioningPackage.FilterClass = CommissioningWorkpackage.SystemMetaClass(environment);
                    commissioningPackage.IS_TEMPLATE = 10; // No
                    commissioningPackage.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    commissioningPackage.VALIDITY = (int)DateValidity.Current;

                    // Eleven columns: the four shared name, description and timestamp columns,
                    // then plant section and comment, the system and subsystem link/key pairs, and
                    // finally the plant key.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, commissioningPackage, metaPropertyUIDs);

                    // Saved and appended as the third query, so result.Count is 3 here when every
                    // earlier block succeeded.
                    commissioningPackage.Save();
                    result.Add(commissioningPackage);
                }
                #endregion
                
                #region Commissioning Task
                UseCaseAdminToolQuery commissioningTask = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_TASK) as UseCaseAdminToolQuery;
                if (commissioningTask != null)
                {
                    commissioningTask.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_TASK;
                    commissioningTask.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_TASK;
                    commissioningTask.Namespace = NS_ALL_OTHER;
                    // The filter class is the CommissioningTaskInspection meta class, resolved
                    // again for this call.
                    commissioningTask.FilterClass = CommissioningTaskInspection.SystemMetaClass(environment);
                    commissioningTask.IS_TEMPLATE = 10; // No
                    commissioningTask.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    commissioningTask.VALIDITY = (int)DateValidity.Current;

                    // Ten columns. Unlike the package query, this one links the commissioning
                    // code, the workpackage link and the contractor link. It keeps the subsystem,
                    // system and plant keys without their link columns.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMISSIONING_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_COMMISSIONING_WORKPACKAGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, commissioningTask, metaPropertyUIDs);

                    commissioningTask.Save();
                    result.Add(commissioningTask);
                }
                #endregion

                #region Company
                // The first of the three user-section queries. The other two are Users and the
                // users template, at the end of their sections.
                UseCaseAdminToolQuery company = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_COMPANY) as UseCaseAdminToolQuery;
                if (company != null)
                {
                    company.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_COMPANY;
                    company.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMPANY;
                    company.Namespace = NS_ALL_OTHER;
                    company.FilterClass = Company.SystemMetaClass(environment);
                    company.IS_TEMPLATE = 10; // No
                    company.USECASE_CATEGORY = CATEGORY_USER_SECTION;
                    company.VALIDITY = (int)DateValidity.Current;

                    // Fifteen columns. The address, phone, contact and group columns come from
                    // DalvaVoSystemMetaProperties, while icon id and key come from
                    // DalvaVoMetaProperties. A column added here must be taken from whichever of
                    // the two classes declares it.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_PHONE,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_CITY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_CONTACT_PERSON,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSTAL_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ICONID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_HOUSE,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_GROUP,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_STREET,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COUNTRY
                    };
                    // Fifteen links, the largest count so far; the running total of column links
                    // after five blocks is 48.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, company, metaPropertyUIDs);

                    company.Save();
                    result.Add(company);
                }
                #endregion
                
                #region Daily HSE
                // The first of the file-backed queries. Preparation Documents, Plot Plans and
                // Execution Documents contain all eight of its columns and add their own.
                UseCaseAdminToolQuery dailyHSE = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_DAILY_HSE) as UseCaseAdminToolQuery;
                if (dailyHSE != null)
                {
                    dailyHSE.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_DAILY_HSE;
                    dailyHSE.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_DAILY_HSE;
                    dailyHSE.Namespace = NS_ALL_OTHER;
                    dailyHSE.FilterClass = HseDocument.SystemMetaClass(environment);
                    dailyHSE.IS_TEMPLATE = 10; // No
                    dailyHSE.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    dailyHSE.VALIDITY = (int)DateValidity.Current;

                    // No generic name column. The list begins with full path and file type and,
                    // after the shared description and timestamp columns, ends with thumbnail,
                    // unique file name and local path.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH
                    };
                    // Eight links. The unique file name column comes from
                    // DalvaVoSystemMetaProperties; the other file columns come from the
                    // Data.SystemDefinitions document properties.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, dailyHSE, metaPropertyUIDs);

                    dailyHSE.Save();
                    result.Add(dailyHSE);
                }
                #endregion

                #region Daily Meetings
                // Uses the SCurveDoc meta class and Auxiliary Data. The other two URL-column
                // queries, Quick Access Items and Reports, sit in Document Section instead.
                UseCaseAdminToolQuery scurveDailyMeeting = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_SCURVE_DAILY_MEETING) as UseCaseAdminToolQuery;
                if (scurveDailyMeeting != null)
                {
                    scurveDailyMeeting.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_SCURVE_DAILY_MEETING;
                    scurveDailyMeeting.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCURVE_DAILY_MEETING;
                    scurveDailyMeeting.Namespace = NS_ALL_OTHER;
                    scurveDailyMeeting.FilterClass = SCurveDoc.SystemMetaClass(environment);
                    scurveDailyMeeting.IS_TEMPLATE = 10; // No
                    scurveDailyMeeting.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    scurveDailyMeeting.VALIDITY = (int)DateValidity.Current;

                    // Four columns, the same four as Quick Access Items and Reports: description,
                    // both timestamps and URL, with no name column.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_URL
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, scurveDailyMeeting, metaPropertyUIDs);

                    scurveDailyMeeting.Save();
                    result.Add(scurveDailyMeeting);
                }
                #endregion
                
                #region Equipment Group
                UseCaseAdminToolQuery equipmentGroup = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_GROUP) as UseCaseAdminToolQuery;
                if (equipmentGroup != null)
                {
                    equipmentGroup.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_GROUP;
                    equipmentGroup.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_GROUP;
                    equipmentGroup.Namespace = NS_ALL_OTHER;
                    // Resolved separately from the equipment group template, which calls the same
                    // SystemMetaClass again later in the method.
                    equipmentGroup.FilterClass = EquipmentGroup.SystemMetaClass(environment);
                    equipmentGroup.IS_TEMPLATE = 10; // No
                    equipmentGroup.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    equipmentGroup.VALIDITY = (int)DateValidity.Current;

                    // Six columns, identical to Equipment Types and to both equipment templates.
                    // The trailing namespace column appears in only these four lists and the two
                    // activity code lists.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, equipmentGroup, metaPropertyUIDs);

                    equipmentGroup.Save();
                    result.Add(equipmentGroup);
                }
                #endregion

                #region Equipment Type
                // Built like the equipment group query, with a different UID, name and filter
                // class. Its template counterpart is in the template section.
                UseCaseAdminToolQuery equipmentType = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_TYPE) as UseCaseAdminToolQuery;
                if (equipmentType != null)
                {
                    equipmentType.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_TYPE;
                    equipmentType.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_TYPE;
                    equipmentType.Namespace = NS_ALL_OTHER;
                    equipmentType.FilterClass = EquipmentType.SystemMetaClass(environment);
                    equipmentType.IS_TEMPLATE = 10; // No
                    equipmentType.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    equipmentType.VALIDITY = (int)DateValidity.Current;

                    // The same six columns in the same order as Equipment Groups.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, equipmentType, metaPropertyUIDs);

                    equipmentType.Save();
                    result.Add(equipmentType);
                }
                #endregion
                
                #region Equipment
                // The first Main Data query. Its filter class is the Equipment meta class, which
                // the work order and punchpoint queries reach only through link columns.
                UseCaseAdminToolQuery equipment = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT) as UseCaseAdminToolQuery;
                if (equipment != null)
                {
                    equipment.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT;
                    equipment.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT;
                    equipment.Namespace = NS_ALL_OTHER;
                    equipment.FilterClass = Equipment.SystemMetaClass(environment);
                    equipment.IS_TEMPLATE = 10; // No
                    equipment.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    equipment.VALIDITY = (int)DateValidity.Current;

                    // 24 columns and no name or description column. The three medium links and the
                    // plot plan, zone, system and subsystem links also appear in the work order
                    // and functional location lists.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GRID_CODE
                    };
                    // With 24 entries this makes 24 AddRelation calls, each after its own
                    // system-object lookup. By this point 96 column links have been made if all
                    // ten blocks succeeded.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, equipment, metaPropertyUIDs);

                    equipment.Save();
                    result.Add(equipment);
                }
                #endregion

                #region Execution Document
                // Sits in Document Section with the other file-backed documents that are not
                // attachments.
                UseCaseAdminToolQuery executionDocument = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EXECUTION_DOCUMENT) as UseCaseAdminToolQuery;
                if (executionDocument != null)
                {
                    executionDocument.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EXECUTION_DOCUMENT;
                    executionDocument.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EXECUTION_DOCUMENT;
                    executionDocument.Namespace = NS_ALL_OTHER;
                    executionDocument.FilterClass = ExecutionDocument.SystemMetaClass(environment);
                    executionDocument.IS_TEMPLATE = 10; // No
                    executionDocument.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    executionDocument.VALIDITY = (int)DateValidity.Current;

                    // Eleven columns: the Daily HSE set plus group id, order id and the work order
                    // number link. Group and order id also appear in the functionality lists and
                    // in the predefined filter and view lists.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, executionDocument, metaPropertyUIDs);

                    executionDocument.Save();
                    result.Add(executionDocument);
                }
                #endregion

                #region Functional Location
                UseCaseAdminToolQuery functionalLocation = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONAL_LOCATION) as UseCaseAdminToolQuery;
                if (functionalLocation != null)
                {
                    functionalLocation.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONAL_LOCATION;
                    functionalLocation.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONAL_LOCATION;
                    functionalLocation.Namespace = NS_ALL_OTHER;
                    // Resolved from FunctionalLocation; the Equipments and Workorders lists point
                    // back to it through their functional location link column.
                    functionalLocation.FilterClass = FunctionalLocation.SystemMetaClass(environment);
                    functionalLocation.IS_TEMPLATE = 10; // No
                    functionalLocation.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    functionalLocation.VALIDITY = (int)DateValidity.Current;

                    // Fifteen columns. It shares the drain list document column with Workorders
                    // and has FL name and FL description columns that no other list uses.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_FL_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_FL_NAME,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, functionalLocation, metaPropertyUIDs);

                    functionalLocation.Save();
                    result.Add(functionalLocation);
                }
                #endregion

                #region Functionality
                // The only non-template query linked to items from more than one query-item UID:
                // four of them, added after its columns.
                UseCaseAdminToolQuery functionality = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONALITY) as UseCaseAdminToolQuery;
                if (functionality != null)
                {
                    functionality.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONALITY;
                    functionality.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONALITY;
                    functionality.Namespace = NS_ALL_OTHER;
                    functionality.FilterClass = Functionality.SystemMetaClass(environment);
                    functionality.IS_TEMPLATE = 10; // No
                    functionality.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    functionality.VALIDITY = (int)DateValidity.Current;

                    // Eight columns. The last two come from Kernel.Classification (configuration
                    // UID and child depth). The functionality template's list leaves out those two
                    // and otherwise matches this one.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_FUNC_VISIBILITY,
                        Kernel.Classification.OfflineSyncConfigClassification.CONFIGURATION_UID,
                        Kernel.Classification.OfflineSyncLevelClassification.PROPERTY_UID_CHILD_DEPTH
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, functionality, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    functionality.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_ACTIVITY_CODE) as QueryItem);
                    // The four items are added in this order: activity code, commissioning code,
                    // filter, view. Each is fetched from the query item meta class and cast with
                    // as, so a failed cast passes null to AddRelation. The functionality template
                    // adds the same four after its IS_TEMPLATE item.
                    functionality.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_COMMISSIONING_CODE) as QueryItem);
                    functionality.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_FILTER) as QueryItem);
                    functionality.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_VIEW) as QueryItem);

                    // Saved after both its eight column links and its four item links, so
                    // result.Count reaches 13 here when no block was skipped.
                    functionality.Save();
                    result.Add(functionality);
                }
                #endregion
                
                #region Job Runs
                // Assembled differently from the other queries: it sets no IS_TEMPLATE,
                // USECASE_CATEGORY or VALIDITY. Those fields keep whatever the fetched instance
                // already holds, and a fresh instance keeps whatever its type starts with.
                UseCaseAdminToolQuery jobDispatching = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_JOB_DISPATCHING) as UseCaseAdminToolQuery;
                if (jobDispatching != null)
                {
                    jobDispatching.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_JOB_DISPATCHING;
                    jobDispatching.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_JOB_DISPATCHING;
                    // One of three queries in the important namespace, with All Icons and
                    // Turnaround Project.
                    jobDispatching.Namespace = NS_ALL_IMPORTANT;
                    // The filter class comes from the data factory's MetaClass lookup by
                    // GuidUtility.JOB_DISPATCHING_UID, not from a typed SystemMetaClass call. All
                    // Icons does the same with GuidUtility.COMPANY_ICON_UID.
                    jobDispatching.FilterClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.JOB_DISPATCHING_UID);

                    // Eight columns. It is the only list that links the creation timestamp without
                    // the update timestamp, and the only one with the four columns from
                    // InterfacingMetaProperties.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_DALVAVO_BASE_OBJECT,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.InterfacingMetaProperties.PROPERTY_UID_INTERFACE_EXECUTION_TS,
                        Data.SystemDefinitions.InterfacingMetaProperties.PROPERTY_UID_INTERFACE_EXECUTION_END_TS,
                        Data.SystemDefinitions.InterfacingMetaProperties.PROPERTY_UID_INTERFACE_EXECUTION_STATUS,
                        Data.SystemDefinitions.InterfacingMetaProperties.PROPERTY_UID_ENABLE_EXTENSIVE_LOGGING
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, jobDispatching, metaPropertyUIDs);

                    jobDispatching.Save();
                    result.Add(jobDispatching);
                }
                #endregion

                #region All Icons
                // The second query in the important namespace, placed after Job Runs in block
                // order.
                UseCaseAdminToolQuery icon = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_ICON) as UseCaseAdminToolQuery;
                if (icon != null)
                {
                    icon.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_ICON;
                    icon.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_ICON;
                    icon.Namespace = NS_ALL_IMPORTANT;
                    icon.FilterClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMPANY_ICON_UID);
                    // DateValidity.All here, while every other block that sets VALIDITY uses
                    // Current. This block also sets VALIDITY before the template flag and sets no
                    // category.
                    icon.VALIDITY = (int)DateValidity.All;
                    icon.IS_TEMPLATE = 10; // No

                    // Six columns: the shared name, description and timestamp columns, then the
                    // main icon property and the icon property from
                    // Kernel.Classification.IconClassification.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_ICON,
                        Kernel.Classification.IconClassification.ICON_PROPERTY_UID
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, icon, metaPropertyUIDs);

                    icon.Save();
                    result.Add(icon);
                }
                #endregion

                #region Material
                UseCaseAdminToolQuery material = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_MATERIAL) as UseCaseAdminToolQuery;
                if (material != null)
                {
                    material.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_MATERIAL;
                    material.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_MATERIAL;
                    material.Namespace = NS_ALL_OTHER;
                    material.FilterClass = Material.SystemMetaClass(environment);
                    material.IS_TEMPLATE = 10; // No
                    material.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    material.VALIDITY = (int)DateValidity.Current;

                    // Eleven columns and no name or description. It links the operation number and
                    // the work order number; Timesheets and Scope Change Attachments carry the
                    // same two link columns.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_BASE_UNIT_OF_MEASURE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ITEM_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ITEM_CATEGORY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_REQUIREMENT_QUANTITY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SHORT_TEXT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, material, metaPropertyUIDs);

                    material.Save();
                    result.Add(material);
                }
                #endregion

                #region Media
                UseCaseAdminToolQuery medium = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_MEDIUM) as UseCaseAdminToolQuery;
                if (medium != null)
                {
                    medium.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_MEDIUM;
                    medium.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_MEDIUM;
                    medium.Namespace = NS_ALL_OTHER;
                    medium.FilterClass = Medium.SystemMetaClass(environment);
                    medium.IS_TEMPLATE = 10; // No
                    medium.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    medium.VALIDITY = (int)DateValidity.Current;

                    // Five columns: name, description, the two timestamps and key. Media, Plants,
                    // Subsystems, Systems and Zones share this list and otherwise differ only in
                    // UID, texts and filter class. All five are Auxiliary Data, NS_ALL_OTHER,
                    // non-template and Current.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, medium, metaPropertyUIDs);

                    medium.Save();
                    result.Add(medium);
                }
                #endregion
                
                #region Notifications
                UseCaseAdminToolQuery notification = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_NOTIFICATION) as UseCaseAdminToolQuery;
                if (notification != null)
                {
                    notification.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_NOTIFICATION;
                    notification.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_NOTIFICATION;
                    notification.Namespace = NS_ALL_OTHER;
                    notification.FilterClass = Notification.SystemMetaClass(environment);
                    notification.IS_TEMPLATE = 10; // No
                    notification.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    notification.VALIDITY = (int)DateValidity.Current;

                    // Five columns: the two timestamps, notification short text, the work order
                    // number link and the notification number. It is the shortest Main Data list.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_NOTIFICATION_SHORT_TEXT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_NOTIFICATION_NUMBER
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, notification, metaPropertyUIDs);

                    notification.Save();
                    result.Add(notification);
                }
                #endregion
                
                #region Operations
                // The Scope Changes block uses the same filter class as this one. The two queries
                // are told apart by UID, texts, category (Main Data here, Event Section there) and
                // their column lists.
                UseCaseAdminToolQuery operation = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_OPERATION) as UseCaseAdminToolQuery;
                if (operation != null)
                {
                    operation.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_OPERATION;
                    operation.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_OPERATION;
                    operation.Namespace = NS_ALL_OTHER;
                    operation.FilterClass = Operation.SystemMetaClass(environment);
                    operation.IS_TEMPLATE = 10; // No
                    operation.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    operation.VALIDITY = (int)DateValidity.Current;

                    // 36 columns, the longest list in the method. The schedule dates come in three
                    // suffix families of early and late start and finish columns, four in each
                    // family, twelve in all.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_TYPE_OF_RELATIONSHIP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_PRIMAVERA,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_VALUE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_START_PRIMAVERA,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKCENTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_COMMISSIONING_TASK,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_START_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DURATION_UNIT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PERMIT_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SCOPECHANGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK_UNIT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK_PERCENTAGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_PRIMAVERA,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_PRIMAVERA,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OP_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_START_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DURATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY_CODE
                    };
                    // 36 links, each after its own GetMetaProperty lookup. This block alone makes
                    // about seven percent of the 489 column links a full run performs.
                    AddMetaPropertiesToColumnWhiteListRelation(environment, operation, metaPropertyUIDs);

                    operation.Save();
                    result.Add(operation);
                }
                #endregion
                
                #region Plants
                UseCaseAdminToolQuery plant = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PLANT) as UseCaseAdminToolQuery;
                if (plant != null)
                {
                    plant.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PLANT;
                    plant.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PLANT;
                    plant.Namespace = NS_ALL_OTHER;
                    plant.FilterClass = Plant.SystemMetaClass(environment);
                    plant.IS_TEMPLATE = 10; // No
                    plant.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    plant.VALIDITY = (int)DateValidity.Current;

                    // The same five columns as Media, Subsystems, Systems and Zones.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, plant, metaPropertyUIDs);

                    plant.Save();
                    result.Add(plant);
                }
                #endregion

                #region Plot Plans
                UseCaseAdminToolQuery plotPlan = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PLOT_PLANT) as UseCaseAdminToolQuery;
                if (plotPlan != null)
                {
                    plotPlan.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PLOT_PLANT;
                    plotPlan.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PLOT_PLANT;
                    plotPlan.Namespace = NS_ALL_OTHER;
                    plotPlan.FilterClass = PlotPlan.SystemMetaClass(environment);
                    plotPlan.IS_TEMPLATE = 10; // No
                    plotPlan.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    plotPlan.VALIDITY = (int)DateValidity.Current;

                    // Nine columns: the Daily HSE set with key inserted after the two timestamps.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, plotPlan, metaPropertyUIDs);

                    plotPlan.Save();
                    result.Add(plotPlan);
                }
                #endregion
                
                #region Predefined Filters
                UseCaseAdminToolQuery predefinedFilter = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PREDEFINED_FILTER) as UseCaseAdminToolQuery;
                if (predefinedFilter != null)
                {
                    predefinedFilter.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PREDEFINED_FILTER;
                    predefinedFilter.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREDEFINED_FILTER;
                    predefinedFilter.Namespace = NS_ALL_OTHER;
                    // The filter class is the DalvavoFilter meta class; Predefined Views uses the
                    // DalvavoView meta class.
                    predefinedFilter.FilterClass = DalvavoFilter.SystemMetaClass(environment);
                    predefinedFilter.IS_TEMPLATE = 10; // No
                    predefinedFilter.USECASE_CATEGORY = CATEGORY_WALLPAPER_SETTINGS;
                    predefinedFilter.VALIDITY = (int)DateValidity.Current;

                    // After the shared name, description, timestamp, group id and order id columns
                    // comes a run of PROPERTY_UID_*_FILTER meta properties, linked in list order.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ZONE_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENTTYPE_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKORDERMILESTONE_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNERS_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANT_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_TAGNAME_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENTGROUP_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKORDERDESCR_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_CONTRACTOR_FILTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_CONTRACTOR_FILTER
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, predefinedFilter, metaPropertyUIDs);

                    predefinedFilter.Save();
                    result.Add(predefinedFilter);
                }
                #endregion

                #region Predefined Views
                UseCaseAdminToolQuery predefinedView = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PREDEFINED_VIEW) as UseCaseAdminToolQuery;
                if (predefinedView != null)
                {
                    predefinedView.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PREDEFINED_VIEW;
                    predefinedView.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREDEFINED_VIEW;
                    predefinedView.Namespace = NS_ALL_OTHER;
                    predefinedView.FilterClass = DalvavoView.SystemMetaClass(environment);
                    predefinedView.IS_TEMPLATE = 10; // No
                    predefinedView.USECASE_CATEGORY = CATEGORY_WALLPAPER_SETTINGS;
                    predefinedView.VALIDITY = (int)DateValidity.Current;

                    // Seven columns: the shared four, group id, order id and visible ACS. No other
                    // list has the visible ACS column.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_VISIBLE_ACS
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, predefinedView, metaPropertyUIDs);

                    predefinedView.Save();
                    result.Add(predefinedView);
                }
                #endregion
                
                #region Preparation Document
                UseCaseAdminToolQuery preparationDocument = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PREPARATION_DOCUMENT) as UseCaseAdminToolQuery;
                if (preparationDocument != null)
                {
                    preparationDocument.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PREPARATION_DOCUMENT;
                    preparationDocument.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PREPARATION_DOCUMENT;
                    preparationDocument.Namespace = NS_ALL_OTHER;
                    preparationDocument.FilterClass = PreparationDocument.SystemMetaClass(environment);
                    preparationDocument.IS_TEMPLATE = 10; // No
                    preparationDocument.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    preparationDocument.VALIDITY = (int)DateValidity.Current;

                    // Nine columns: the Daily HSE set plus the work order number link at the end.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, preparationDocument, metaPropertyUIDs);

                    preparationDocument.Save();
                    result.Add(preparationDocument);
                }
                #endregion
                
                #region Punchpoint Attachments
                // Filed under Auxiliary Data. Among the queries whose lists begin with full path
                // and file type, only this one, Scope Change Attachments and Timesheets are
                // outside Document Section.
                UseCaseAdminToolQuery punchpointAttachment = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PUNCHPOINT_ATTACHMENT) as UseCaseAdminToolQuery;
                if (punchpointAttachment != null)
                {
                    punchpointAttachment.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PUNCHPOINT_ATTACHMENT;
                    punchpointAttachment.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PUNCHPOINT_ATTACHMENT;
                    punchpointAttachment.Namespace = NS_ALL_OTHER;
                    punchpointAttachment.FilterClass = PunchpointAttachment.SystemMetaClass(environment);
                    punchpointAttachment.IS_TEMPLATE = 10; // No
                    punchpointAttachment.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    punchpointAttachment.VALIDITY = (int)DateValidity.Current;

                    // Eleven columns. The punchpoint link comes from DalvaVoSystemMetaProperties.
                    // The work order and equipment links used here are the plain link columns, not
                    // the number variants other lists use.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_PUNCHPOINT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, punchpointAttachment, metaPropertyUIDs);

                    punchpointAttachment.Save();
                    result.Add(punchpointAttachment);
                }
                #endregion
                
                #region Punchpoints
                UseCaseAdminToolQuery punchpoint = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_PUNCHPOINT) as UseCaseAdminToolQuery;
                if (punchpoint != null)
                {
                    punchpoint.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_PUNCHPOINT;
                    punchpoint.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_PUNCHPOINT;
                    punchpoint.Namespace = NS_ALL_OTHER;
                    punchpoint.FilterClass = PunchPoint.SystemMetaClass(environment);
                    punchpoint.IS_TEMPLATE = 10; // No
                    punchpoint.USECASE_CATEGORY = CATEGORY_EVENT_SECTION;
                    punchpoint.VALIDITY = (int)DateValidity.Current;

                    // 19 columns. Besides punchpoint number, description and status, it links work
                    // order, equipment number, equipment type and equipment group, and the zone,
                    // system, subsystem and plant section links.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIORITY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PP_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WO_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_RESPONSIBILITY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PP_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PP_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, punchpoint, metaPropertyUIDs);

                    punchpoint.Save();
                    result.Add(punchpoint);
                }
                #endregion
                
                #region Quick Access Items
                UseCaseAdminToolQuery quickAccessItem = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_QUICK_ACCESS_ITEM) as UseCaseAdminToolQuery;
                if (quickAccessItem != null)
                {
                    quickAccessItem.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_QUICK_ACCESS_ITEM;
                    quickAccessItem.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_QUICK_ACCESS_ITEM;
                    quickAccessItem.Namespace = NS_ALL_OTHER;
                    quickAccessItem.FilterClass = QuickAccessItem.SystemMetaClass(environment);
                    quickAccessItem.IS_TEMPLATE = 10; // No
                    quickAccessItem.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    quickAccessItem.VALIDITY = (int)DateValidity.Current;

                    // The same four columns as Daily Meetings and Reports.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_URL
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, quickAccessItem, metaPropertyUIDs);

                    metaPropertyUIDs.Clear();

                    quickAccessItem.Save();
                    result.Add(quickAccessItem);
                }
                #endregion
                
                #region Reports
                UseCaseAdminToolQuery report = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_REPORT) as UseCaseAdminToolQuery;
                if (report != null)
                {
                    report.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_REPORT;
                    report.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_REPORT;
                    report.Namespace = NS_ALL_OTHER;
                    report.FilterClass = Report.SystemMetaClass(environment);
                    report.IS_TEMPLATE = 10; // No
                    report.USECASE_CATEGORY = CATEGORY_DOCUMENT_SECTION;
                    report.VALIDITY = (int)DateValidity.Current;

                    // The same four columns as Quick Access Items. Only the UID, texts and filter
                    // class set this query apart from that one.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_URL
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, report, metaPropertyUIDs);

                    report.Save();
                    result.Add(report);
                }
                #endregion
                
                #region Scope Change Attachments
                UseCaseAdminToolQuery scopeChangeAttachment = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_SCOPE_CHANGE_ATTACHMENT) as UseCaseAdminToolQuery;
                if (scopeChangeAttachment != null)
                {
                    scopeChangeAttachment.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_SCOPE_CHANGE_ATTACHMENT;
                    scopeChangeAttachment.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCOPE_CHANGE_ATTACHMENT;
                    scopeChangeAttachment.Namespace = NS_ALL_OTHER;
                    scopeChangeAttachment.FilterClass = ScopeChangeAttachment.SystemMetaClass(environment);
                    scopeChangeAttachment.IS_TEMPLATE = 10; // No
                    scopeChangeAttachment.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    scopeChangeAttachment.VALIDITY = (int)DateValidity.Current;

                    // Eleven columns: the file columns plus the work order, equipment and
                    // operation number links, matching the link columns Timesheets uses.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, scopeChangeAttachment, metaPropertyUIDs);

                    scopeChangeAttachment.Save();
                    result.Add(scopeChangeAttachment);
                }
                #endregion

                #region Scope Changes
                UseCaseAdminToolQuery scopeChange = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_SCOPE_CHANGE) as UseCaseAdminToolQuery;
                if (scopeChange != null)
                {
                    scopeChange.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_SCOPE_CHANGE;
                    scopeChange.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_SCOPE_CHANGE;
                    scopeChange.Namespace = NS_ALL_OTHER;
                    // The filter class here is the operation meta class, the same one the
                    // Operations query uses; the columns differ.
                    scopeChange.FilterClass = Operation.SystemMetaClass(environment);
                    scopeChange.IS_TEMPLATE = 10; // No
                    scopeChange.USECASE_CATEGORY = CATEGORY_EVENT_SECTION;
                    scopeChange.VALIDITY = (int)DateValidity.Current;

                    // 28 columns. 17 of them also appear in the Operations list, for example
                    // operation number and description, work, duration, planner and the contractor
                    // link. The SC_* columns, price, price type, affects schedule and sum of
                    // timesheets are found only here.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SUM_OF_TIMESHEETS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKCENTER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_80_SPENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRICE_TYPE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRICE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_100_SPENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_FLAG,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_AFFECTS_SCHEDULE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_DALVAVO,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SCOPECHANGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SC_PERCENTAGE_SPENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DURATION
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, scopeChange, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem scopeChangeQueryItem = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_MP_SCOPE_CHANGE) as QueryItem;
                    // Links the MP_SCOPE_CHANGE query item after the columns. No other block links
                    // this item.
                    scopeChange.AddRelation(useCaseToQueryItem, scopeChangeQueryItem);

                    // Saved after 28 column links and one item link, so 29 relations were added
                    // before this call.
                    scopeChange.Save();
                    result.Add(scopeChange);
                }
                #endregion
                
                #region Subsystems
                UseCaseAdminToolQuery subSystem = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_SUBSYSTEM) as UseCaseAdminToolQuery;
                if (subSystem != null)
                {
                    subSystem.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_SUBSYSTEM;
                    subSystem.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_SUBSYSTEM;
                    subSystem.Namespace = NS_ALL_OTHER;
                    subSystem.FilterClass = SubSystem.SystemMetaClass(environment);
                    subSystem.IS_TEMPLATE = 10; // No
                    subSystem.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    subSystem.VALIDITY = (int)DateValidity.Current;

                    // The same five columns as Media.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, subSystem, metaPropertyUIDs);

                    subSystem.Save();
                    result.Add(subSystem);
                }
                #endregion
                
                #region Systems
                UseCaseAdminToolQuery system = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_SYSTEM) as UseCaseAdminToolQuery;
                if (system != null)
                {
                    system.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_SYSTEM;
                    system.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_SYSTEM;
                    system.Namespace = NS_ALL_OTHER;
                    // Uses the MainSystem meta class; the punchpoint, equipment and work order
                    // lists refer to systems only through their system link columns.
                    system.FilterClass = MainSystem.SystemMetaClass(environment);
                    system.IS_TEMPLATE = 10; // No
                    system.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    system.VALIDITY = (int)DateValidity.Current;

                    // The same five columns as Media.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, system, metaPropertyUIDs);

                    system.Save();
                    result.Add(system);
                }
                #endregion

                #region Turnaround Project
                UseCaseAdminToolQuery taProject = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_TA_PROJECT) as UseCaseAdminToolQuery;
                if (taProject != null)
                {
                    taProject.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_TA_PROJECT;
                    taProject.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_TA_PROJECT;
                    // The third and last query in the important namespace.
                    taProject.Namespace = NS_ALL_IMPORTANT;
                    taProject.FilterClass = TurnaroundProject.SystemMetaClass(environment);
                    taProject.IS_TEMPLATE = 10; // No
                    taProject.USECASE_CATEGORY = CATEGORY_PROJECT_SETTINGS;
                    taProject.VALIDITY = (int)DateValidity.Current;

                    // 33 columns, mostly project settings such as planned start and end, the
                    // export paths, the activity- and commissioning-code order columns, the
                    // timesheet limit and the archived flag.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNING_PLANT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE_ORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIMAVERA_EXPORT_PATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SAP_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ICONID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_LOCATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_H2C_ACT_CODE_ORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_H2C_COM_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNED_START,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_H2C_COM_CODE_ORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SCHEDULING_OPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CURRENCY_SETTING,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DOCUMENT_EXPORT_PATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CRITICAL_DELAY,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNED_END,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ISACTIVE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRECOM_COM_CODE_ORDER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_SYSTEM_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_TYPE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_H2C_ACT_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRECOM_COM_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_TIMESHEET_LIMIT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CREATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_REVISION_CODES,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_BACKUP_EXPORT_PATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ARCHIVED,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DALVAVO_PROJECT_ID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, taProject, metaPropertyUIDs);

                    taProject.Save();
                    result.Add(taProject);
                }
                #endregion

                #region Timesheet
                UseCaseAdminToolQuery timesheet = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_TIMESHEET) as UseCaseAdminToolQuery;
                if (timesheet != null)
                {
                    timesheet.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_TIMESHEET;
                    timesheet.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_TIMESHEET;
                    timesheet.Namespace = NS_ALL_OTHER;
                    timesheet.FilterClass = Timesheet.SystemMetaClass(environment);
                    timesheet.IS_TEMPLATE = 10; // No
                    timesheet.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    timesheet.VALIDITY = (int)DateValidity.Current;

                    // 13 columns: the file columns; timesheet status and costs from
                    // DalvaVoSystemMetaProperties; and the work order, equipment and operation
                    // number links.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FULLPATH,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_FILETYPE,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_THUMBNAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TIMESHEET_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                        Data.SystemDefinitions.DocumentMetaProperties.PROPERTY_UID_LOCALPATH,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COSTS
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, timesheet, metaPropertyUIDs);

                    timesheet.Save();
                    result.Add(timesheet);
                }
                #endregion
                
                #region Users
                UseCaseAdminToolQuery user = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_USER) as UseCaseAdminToolQuery;
                if (user != null)
                {
                    user.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_USER;
                    user.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_USER;
                    user.Namespace = NS_ALL_OTHER;
                    // Uses the same filter class and column list as the user template below.
                    user.FilterClass = DalvavoUser.SystemMetaClass(environment);
                    user.IS_TEMPLATE = 10; // No
                    user.USECASE_CATEGORY = CATEGORY_USER_SECTION;
                    user.VALIDITY = (int)DateValidity.Current;

                    // 20 columns. Login, rights and contact fields come from
                    // DalvaVoSystemMetaProperties; the project turnaround link comes from
                    // DalvaVoMetaProperties; name and the two timestamps are shared. There is no
                    // description column.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LOGINNAME,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_NFC_ID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_SU,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_ADRESS,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_EMAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHT_SC,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TELEPHONE_NUMER,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_SKYPE_CONTACT,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSITION,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_PASSWORD_UNENCRYPTED,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_PP,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MOBILE_LOGINNAME,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_AVAILABLITY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_USER_COMMENT
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, user, metaPropertyUIDs);

                    user.Save();
                    result.Add(user);
                }
                #endregion

                #region Workorders
                UseCaseAdminToolQuery workorder = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_WORKORDER) as UseCaseAdminToolQuery;
                if (workorder != null)
                {
                    workorder.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_WORKORDER;
                    workorder.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_WORKORDER;
                    workorder.Namespace = NS_ALL_OTHER;
                    workorder.FilterClass = WorkOrder.SystemMetaClass(environment);
                    workorder.IS_TEMPLATE = 10; // No
                    workorder.USECASE_CATEGORY = CATEGORY_MAIN_DATA;
                    workorder.VALIDITY = (int)DateValidity.Current;

                    // 30 columns. The three medium links and the plot plan, zone, location, grid
                    // code and sort field columns overlap with Equipments. Work order number, WBS
                    // element and milestone status appear only here.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WO_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_NUMBER,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GRID_CODE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WBS_ELEMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_MILESTONE_STATUS,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, workorder, metaPropertyUIDs);

                    workorder.Save();
                    result.Add(workorder);
                }
                #endregion
                
                #region Zones
                UseCaseAdminToolQuery zone = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_ZONE) as UseCaseAdminToolQuery;
                if (zone != null)
                {
                    zone.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_ZONE;
                    zone.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_ZONE;
                    zone.Namespace = NS_ALL_OTHER;
                    zone.FilterClass = Zone.SystemMetaClass(environment);
                    zone.IS_TEMPLATE = 10; // No
                    zone.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    zone.VALIDITY = (int)DateValidity.Current;

                    // The same five columns as Media.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, zone, metaPropertyUIDs);

                    zone.Save();
                    // The last non-template query. When no block was skipped, result holds 37
                    // entries here after 439 column links, and the six template blocks follow.
                    result.Add(zone);
                }
                #endregion
                #endregion

                #region Templates

                #region Activity Code Template
                // Each template block mirrors a non-template query under a separate UID. It writes
                // NS_TEMPLATES and IS_TEMPLATE 0, and links the IS_TEMPLATE query item after its
                // columns. That item is fetched again by UID in each of the six blocks.
                UseCaseAdminToolQuery activityCodeTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_ACTIVITY_CODE_TEMPLATE) as UseCaseAdminToolQuery;
                if (activityCodeTemplate != null)
                {
                    activityCodeTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_ACTIVITY_CODE_TEMPLATE;
                    activityCodeTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_ACTIVITY_CODE_TEMPLATE;
                    activityCodeTemplate.Namespace = NS_TEMPLATES;
                    activityCodeTemplate.FilterClass = ActivityCode.SystemMetaClass(environment);
                    // Only the six blocks in this section write 0.
                    activityCodeTemplate.IS_TEMPLATE = 0; // Yes
                    activityCodeTemplate.USECASE_CATEGORY = CATEGORY_WALLPAPER_SETTINGS;
                    activityCodeTemplate.VALIDITY = (int)DateValidity.Current;

                    // The same seven columns, in the same order, as Activity Codes.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DALVAVO_ID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, activityCodeTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    // Links the IS_TEMPLATE query item. The non-template activity code query links
                    // no query item, so this link is one of the differences between the pair.
                    activityCodeTemplate.AddRelation(useCaseToQueryItem, templateQuery);

                    activityCodeTemplate.Save();
                    result.Add(activityCodeTemplate);
                }
                #endregion

                #region Commissioning Code Template
                UseCaseAdminToolQuery commissioningCodeTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_COMMISSIONING_CODE_TEMPLATE) as UseCaseAdminToolQuery;
                if (commissioningCodeTemplate != null)
                {
                    commissioningCodeTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_COMMISSIONING_CODE_TEMPLATE;
                    commissioningCodeTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_COMMISSIONING_CODE_TEMPLATE;
                    commissioningCodeTemplate.Namespace = NS_TEMPLATES;
                    commissioningCodeTemplate.FilterClass = CommissioningCode.SystemMetaClass(environment);
                    commissioningCodeTemplate.IS_TEMPLATE = 0; // Yes
                    commissioningCodeTemplate.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    commissioningCodeTemplate.VALIDITY = (int)DateValidity.Current;

                    // The same five columns as Commissioning Codes.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_AC_CHRONOLOGY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, commissioningCodeTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    // The template's single item link. Its column links were already made through
                    // the helper above.
                    commissioningCodeTemplate.AddRelation(useCaseToQueryItem, templateQuery);

                    commissioningCodeTemplate.Save();
                    result.Add(commissioningCodeTemplate);
                }
                #endregion
                
                #region Equipment Type Template
                UseCaseAdminToolQuery equipmentTypeTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_TYPE_TEMPLATE) as UseCaseAdminToolQuery;
                if (equipmentTypeTemplate != null)
                {
                    equipmentTypeTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_TYPE_TEMPLATE;
                    equipmentTypeTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_TYPE_TEMPLATE;
                    equipmentTypeTemplate.Namespace = NS_TEMPLATES;
                    equipmentTypeTemplate.FilterClass = EquipmentType.SystemMetaClass(environment);
                    equipmentTypeTemplate.IS_TEMPLATE = 0; // Yes
                    equipmentTypeTemplate.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    equipmentTypeTemplate.VALIDITY = (int)DateValidity.Current;

                    // The same six columns, in the same order, as Equipment Types.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, equipmentTypeTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    equipmentTypeTemplate.AddRelation(useCaseToQueryItem, templateQuery);

                    equipmentTypeTemplate.Save();
                    result.Add(equipmentTypeTemplate);
                }
                #endregion
                
                #region Equipment Group Template
                UseCaseAdminToolQuery equipmentGroupTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_EQUIPMENT_GROUP_TEMPLATE) as UseCaseAdminToolQuery;
                if (equipmentGroupTemplate != null)
                {
                    equipmentGroupTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_EQUIPMENT_GROUP_TEMPLATE;
                    equipmentGroupTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_EQUIPMENT_GROUP_TEMPLATE;
                    equipmentGroupTemplate.Namespace = NS_TEMPLATES;
                    equipmentGroupTemplate.FilterClass = EquipmentGroup.SystemMetaClass(environment);
                    equipmentGroupTemplate.IS_TEMPLATE = 0; // Yes
                    equipmentGroupTemplate.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    equipmentGroupTemplate.VALIDITY = (int)DateValidity.Current;

                    // The same six columns, in the same order, as Equipment Groups. The name
                    // constant is the singular "Equipment Group".
                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_NAMESPACE
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, equipmentGroupTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    equipmentGroupTemplate.AddRelation(useCaseToQueryItem, templateQuery);

                    equipmentGroupTemplate.Save();
                    result.Add(equipmentGroupTemplate);
                }
                #endregion
                
                #region Functionalities Template
                UseCaseAdminToolQuery functionalityTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_FUNCTIONALITIES_TEMPLATE) as UseCaseAdminToolQuery;
                if (functionalityTemplate != null)
                {
                    functionalityTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_FUNCTIONALITIES_TEMPLATE;
                    functionalityTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_FUNCTIONALITIES_TEMPLATE;
                    functionalityTemplate.Namespace = NS_TEMPLATES;
                    functionalityTemplate.FilterClass = Functionality.SystemMetaClass(environment);
                    functionalityTemplate.IS_TEMPLATE = 0; // Yes
                    functionalityTemplate.USECASE_CATEGORY = CATEGORY_AUXILIARY_DATA;
                    functionalityTemplate.VALIDITY = (int)DateValidity.Current;

                    // Six columns: the non-template functionality list without the two
                    // Kernel.Classification columns.
                    var metaPropertyUIDs = new List<Guid>
                    {
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_FUNC_VISIBILITY
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, functionalityTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    functionalityTemplate.AddRelation(useCaseToQueryItem, templateQuery);
                    // Unlike the other templates, this one also carries the four items the
                    // non-template functionality query links.
                    functionalityTemplate.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_ACTIVITY_CODE) as QueryItem);
                    // This and the following calls repeat the four items of the non-template
                    // functionality query in the same order, after IS_TEMPLATE, for five item
                    // links in total.
                    functionalityTemplate.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_COMMISSIONING_CODE) as QueryItem);
                    functionalityTemplate.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_FILTER) as QueryItem);
                    functionalityTemplate.AddRelation(useCaseToQueryItem, queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_VIEW) as QueryItem);

                    functionalityTemplate.Save();
                    result.Add(functionalityTemplate);
                }
                #endregion
                
                #region User Template
                UseCaseAdminToolQuery userTemplate = useCaseAdminToolQueryMetaClass.GetOrCreateInstance(USE_CASE_ADMIN_TOOL_QUERY_UID_USERS_TEMPLATE) as UseCaseAdminToolQuery;
                if (userTemplate != null)
                {
                    userTemplate.Name = USE_CASE_ADMIN_TOOL_QUERY_NAME_USERS_TEMPLATE;
                    userTemplate.Description = USE_CASE_ADMIN_TOOL_QUERY_DESCR_USERS_TEMPLATE;
                    userTemplate.Namespace = NS_TEMPLATES;
                    // Column list matches the non-template Users query; a change to one list is
                    // not carried to the other.
                    userTemplate.FilterClass = DalvavoUser.SystemMetaClass(environment);
                    userTemplate.IS_TEMPLATE = 0; // Yes
                    userTemplate.USECASE_CATEGORY = CATEGORY_USER_SECTION;
                    userTemplate.VALIDITY = (int)DateValidity.Current;

                    var metaPropertyUIDs = new List<Guid>
                    {
                        GuidUtility.NAME_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LOGINNAME,
                        DynamicLiveMode.Constants.CTS_METAPROPERTY_UID,
                        DynamicLiveMode.Constants.UTS_METAPROPERTY_UID,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_NFC_ID,
                        SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_SU,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_ADRESS,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_EMAIL,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHT_SC,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TELEPHONE_NUMER,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_SKYPE_CONTACT,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSITION,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_PASSWORD_UNENCRYPTED,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_PP,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MOBILE_LOGINNAME,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_AVAILABLITY,
                        SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_USER_COMMENT
                    };
                    AddMetaPropertiesToColumnWhiteListRelation(environment, userTemplate, metaPropertyUIDs);

                    //Create Allowed Items Relations
                    QueryItem templateQuery = queryItemMetaClass.GetOrCreateInstance(QueryItemContentProvider.QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                    // The last AddRelation in the method. A full run ends with 489 column links
                    // and 15 query-item links. If no block was skipped, the Save and Add below
                    // make this the 43rd entry.
                    userTemplate.AddRelation(useCaseToQueryItem, templateQuery);

                    userTemplate.Save();
                    result.Add(userTemplate);
                }
                #endregion

                #endregion
            }

            // Returned even when the query meta class was null, as an empty list. It holds fewer
            // than 43 entries when some casts returned null.
            return result;
        }

        #region Private Methods

        /// <summary>
        /// Links each UID in mpGuids to the query under the column-whitelist relationship, in list
        /// order. The relationship object is looked up again on every call, 43 times in a full run
        /// of the factory method, rather than passed in.
        /// </summary>
        private static void AddMetaPropertiesToColumnWhiteListRelation(CYVIVEXEnvironment environment, UseCaseAdminToolQuery useCase, List<Guid> mpGuids)
        {
            // The relationship comes from the METAPROPERTY system meta class by
            // GuidUtility.RELATION_COLUMN_WHITELIST_UID. The as-cast yields null if that instance
            // is not a Relationship.
            Relationship columnWhiteListRelation = environment.GetSystemMetaClass(SystemObjects.METAPROPERTY).GetOrCreateInstance(GuidUtility.RELATION_COLUMN_WHITELIST_UID) as Relationship;
            // An empty list adds no relations. A null list throws NullReferenceException from the
            // foreach. An entry listed twice causes two AddRelation calls.
            foreach (Guid mp in mpGuids)
            {
                // GetMetaProperty returns null for a UID that does not resolve to a MetaProperty,
                // and that null is passed straight to AddRelation.
                useCase.AddRelation(columnWhiteListRelation, GetMetaProperty(environment, mp));
            }
        }

        /// <summary>
        /// Resolves one UID to a MetaProperty through the environment's system objects, without
        /// caching, so every call repeats the lookup.
        /// </summary>
        private static MetaProperty GetMetaProperty(CYVIVEXEnvironment environment, Guid metaPropertyGuid)
        {
            // The boolean result of TryGetSystemObject is not read; only the out value is used.
            environment.TryGetSystemObject(metaPropertyGuid, out BaseClass metaPropertyBaseclass);
            // as yields null when the object is not a MetaProperty, and also when the out value is
            // null.
            return metaPropertyBaseclass as MetaProperty;
        }
        #endregion
    }
}
