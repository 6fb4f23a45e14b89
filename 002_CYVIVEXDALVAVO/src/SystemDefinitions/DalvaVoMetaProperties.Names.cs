/*
 * Defines the string keys that name meta properties, each as a public compile-time constant on
 * DalvaVoMetaProperties, plus one namespace string. Callers pass these constants wherever a
 * property is looked up or written, so each key's exact text is kept in one place and a mistyped
 * constant name fails to compile instead of silently naming another key. The file holds no state
 * and no logic, and the list is not sorted. Because the members are const, each value is copied
 * into every referencing assembly when that assembly compiles, so changing a value means
 * rebuilding all consumers or they keep the old text.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
	public partial class DalvaVoMetaProperties
	{
		/// <summary>
		/// The only constant without the PROPERTY_NAME_ prefix, and a namespace string rather than
		/// a property key. Its value is mixed case while the C# namespace above is upper case.
		/// Default string equality in C# is ordinal and case-sensitive, so the two texts do not
		/// compare equal and cannot stand in for each other.
		/// </summary>
		public const string NS_SYSTEM_DALVAVO = "CYVIVEX.DalvaVo";
		/// <summary>
		/// A constant's name is not always its value: this name ends at TEMPLATE while the value
		/// adds a _NAME suffix, and the child item template key below does the same. When searching
		/// stored data or logs, search for the value, not the constant name.
		/// </summary>
		public const string PROPERTY_NAME_CHILDAREATEMPLATE = "CHILDAREATEMPLATE_NAME";
		/// <summary>
		/// Most LK_ constants hold the text after PROPERTY_NAME_ unchanged, so
		/// PROPERTY_NAME_LK_LOCATION holds "LK_LOCATION". The company query job item constant
		/// further down is one exception.
		/// </summary>
		public const string PROPERTY_NAME_LK_LOCATION = "LK_LOCATION";
		public const string PROPERTY_NAME_LK_FUNCTIONALITY = "LK_FUNCTIONALITY";
		/// <summary>
		/// The engineering and turnaround keys and PROPERTY_NAME_LK_PROJECT further down are three
		/// different strings, so they address three separate properties.
		/// </summary>
		public const string PROPERTY_NAME_LK_PROJECT_ENGINEERING = "LK_PROJECT_ENGINEERING";
		public const string PROPERTY_NAME_LK_PROJECT_TURNAROUND = "LK_PROJECT_TURNAROUND";
		public const string PROPERTY_NAME_LK_DALVAVO_BASE_OBJECT = "LK_DALVAVO_BASE_OBJECT";
		/// <summary>
		/// Distinct from PROPERTY_NAME_H2C_COM_CODE and PROPERTY_NAME_PRECOM_COM_CODE further down.
		/// The three values differ, so each addresses its own property.
		/// </summary>
		public const string PROPERTY_NAME_COMMISSIONING_CODE = "COMMISSIONING_CODE";
		public const string PROPERTY_NAME_LK_COMMISSIONING_WORKPACKAGE = "LK_COMMISSIONING_WORKPACKAGE";
		public const string PROPERTY_NAME_LK_CONTRACTOR = "LK_CONTRACTOR";
		public const string PROPERTY_NAME_ORDERID = "ORDERID";
		/// <summary>
		/// This line declares two constants, DALVAVO_ID and GROUPID. A search that expects one
		/// declaration per line will miss GROUPID.
		/// </summary>
		public const string PROPERTY_NAME_DALVAVO_ID = "DALVAVO_ID";		public const string PROPERTY_NAME_GROUPID = "GROUPID";
		/// <summary>
		/// Word order matters here. This key is "FILTER_CONTRACTOR", while
		/// PROPERTY_NAME_CONTRACTOR_FILTER below is "CONTRACTOR_FILTER", so a value written under
		/// one is never read back through the other.
		/// </summary>
		public const string PROPERTY_NAME_FILTER_CONTRACTOR = "FILTER_CONTRACTOR";
		public const string PROPERTY_NAME_CHILDITEMTEMPLATE = "CHILDITEMTEMPLATE_NAME";
		/// <summary>
		/// Many constants drop the MP_ prefix from their name while the value keeps it, so
		/// PROPERTY_NAME_AC_CHRONOLOGY holds "MP_AC_CHRONOLOGY". A key retyped by hand from the
		/// constant name would lack MP_ and name a different property.
		/// </summary>
		public const string PROPERTY_NAME_AC_CHRONOLOGY = "MP_AC_CHRONOLOGY";
		/// <summary>
		/// Keys compare as exact text, so any stored data must carry this value spelled exactly as
		/// written here. Refer to it only through the constant rather than retyping it.
		/// </summary>
		public const string PROPERTY_NAME_TARGET_ADRESS = "MP_TARGET_ADRESS";
		public const string PROPERTY_NAME_STATUSCOLOR = "STATUSCOLOR";
		public const string PROPERTY_NAME_IS_TEMPLATE = "IS_TEMPLATE";
		public const string PROPERTY_NAME_SHOW_ON_WALLPAPER = "SHOW_ON_WALLPAPER";
		/// <summary>
		/// Holds the same text, "VALUE", as PROPERTY_NAME_VALUE further down, so both constants
		/// address one property and a write through either is seen through the other. Using both as
		/// case labels in one switch statement is a compile error, because C# rejects duplicate
		/// case values.
		/// </summary>
		public const string PROPERTY_NAME_COMM_TASK_VALUE = "VALUE";
		public const string PROPERTY_NAME_FUNC_VISIBILITY = "FUNC_VISIBILITY";
		public const string PROPERTY_NAME_PROJECT_TYPE = "MP_PROJECT_TYPE";
		public const string PROPERTY_NAME_SCHEDULING_OPTION = "SCHEDULING_OPTION";
		public const string PROPERTY_NAME_PROJECT_SYSTEM_STATUS = "PROJECT_SYSTEM_STATUS";
		public const string PROPERTY_NAME_SAP_SYSTEM = "SAP_SYSTEM";
		public const string PROPERTY_NAME_COLOR = "MP_COLOR";
		public const string PROPERTY_NAME_SHORT_TEXT = "MP_SHORT_TEXT";
		public const string PROPERTY_NAME_SCOPECHANGE = "MP_SCOPECHANGE";
		public const string PROPERTY_NAME_SC_FLAG = "SC_FLAG";
		public const string PROPERTY_NAME_PRICE_TYPE = "MP_PRICE_TYPE";
		public const string PROPERTY_NAME_OP_STATUS = "MP_OP_STATUS";
		public const string PROPERTY_NAME_SC_STATUS = "SC_STATUS";
		/// <summary>
		/// Shares its text with PROPERTY_NAME_COMM_TASK_VALUE above. Changing the value of only one
		/// of the two would split them into separate keys.
		/// </summary>
		public const string PROPERTY_NAME_VALUE = "VALUE";
		public const string PROPERTY_NAME_PP_STATUS = "MP_PP_STATUS";
		public const string PROPERTY_NAME_PRIORITY = "MP_PRIORITY";
		public const string PROPERTY_NAME_MILESTONE_STATUS = "MILESTONE_STATUS";
		public const string PROPERTY_NAME_PRELOAD = "MP_PRELOAD";
		public const string PROPERTY_NAME_COMMISSIONING_PHASE = "MP_COMMISSIONING_PHASE";
		public const string PROPERTY_NAME_SUBSYSTEM_KEY = "MP_SUBSYSTEM_KEY";
		public const string PROPERTY_NAME_SYSTEM_KEY = "MP_SYSTEM_KEY";
		public const string PROPERTY_NAME_PLANT_KEY = "MP_PLANT_KEY";
		public const string PROPERTY_NAME_JSON = "JSON";
		public const string PROPERTY_NAME_LK_COMPANY_QUERY = "LK_COMPANY_QUERY";
		/// <summary>
		/// Has the same value as PROPERTY_NAME_LK_COMPANY_QUERY on the line above, so the JOB_ITEM
		/// part of the name does not select a different key. Both resolve to one property, and the
		/// duplicate switch label restriction applies to this pair too.
		/// </summary>
		public const string PROPERTY_NAME_LK_COMPANY_QUERY_JOB_ITEM = "LK_COMPANY_QUERY";
		/// <summary>
		/// Several _QUERY keys share a stem with a plain LK_ key, such as LK_EQUIPMENT_GROUP_QUERY
		/// here and LK_EQUIPMENT_GROUP further down. They are separate strings and therefore
		/// separate properties.
		/// </summary>
		public const string PROPERTY_NAME_LK_EQUIPMENT_GROUP_QUERY = "LK_EQUIPMENT_GROUP_QUERY";
		public const string PROPERTY_NAME_LK_SUBSYSTEM_QUERY = "LK_SUBSYSTEM_QUERY";
		public const string PROPERTY_NAME_LK_MEDIUM_QUERY = "LK_MEDIUM_QUERY";
		public const string PROPERTY_NAME_LK_ZONE_QUERY = "LK_ZONE_QUERY";
		public const string PROPERTY_NAME_LK_PLANT_QUERY = "LK_PLANT_QUERY";
		public const string PROPERTY_NAME_LK_SYSTEM_QUERY = "LK_SYSTEM_QUERY";
		public const string PROPERTY_NAME_LK_EQUIPMENT_TYPE_QUERY = "LK_EQUIPMENT_TYPE_QUERY";
		public const string PROPERTY_NAME_LK_BASECLASS = "LK_BASECLASS";
		public const string PROPERTY_NAME_DETAIL_INFO = "DETAIL_INFO";
		public const string PROPERTY_NAME_FUNCTIONALITY_ID = "MP_FUNCTIONALITY_ID";
		public const string PROPERTY_NAME_ARCHIVED = "ARCHIVED";
		public const string PROPERTY_NAME_BULKEDITORCONFIGXML = "BULKEDITORCONFIGXML";
		public const string PROPERTY_NAME_USECASE_CATEGORY = "USECASE_CATEGORY";
		/// <summary>
		/// Planned start and end carry no source suffix, so each is a single key. They are
		/// unrelated to the per-source early and late start and finish keys.
		/// </summary>
		public const string PROPERTY_NAME_PLANNED_END = "PLANNED_END";
		public const string PROPERTY_NAME_PRECOM_COM_CODE_ORDER = "MP_PRECOM_COM_CODE_ORDER";
		public const string PROPERTY_NAME_H2C_COM_CODE = "MP_H2C_COM_CODE";
		public const string PROPERTY_NAME_SAP_IMPORT_LOG = "SAP_IMPORT_LOG";
		public const string PROPERTY_NAME_H2C_COM_CODE_ORDER = "MP_H2C_COM_CODE_ORDER";
		public const string PROPERTY_NAME_BACKUP_EXPORT_PATH = "BACKUP_EXPORT_PATH";
		public const string PROPERTY_NAME_PROJECT_CURRENCY_SETTING = "PROJECT_CURRENCY_SETTING";
		public const string PROPERTY_NAME_DALVAVO_PROJECT_ID = "DALVAVO_PROJECT_ID";
		public const string PROPERTY_NAME_PRECOM_COM_CODE = "MP_PRECOM_COM_CODE";
		public const string PROPERTY_NAME_PRECOM_ACT_CODE_ORDER = "MP_PRECOM_ACT_CODE_ORDER";
		public const string PROPERTY_NAME_PROJECT_CREATION = "PROJECT_CREATION";
		public const string PROPERTY_NAME_PLANNED_START = "PLANNED_START";
		public const string PROPERTY_NAME_PRECOM_ACT_CODE = "MP_PRECOM_ACT_CODE";
		public const string PROPERTY_NAME_PROJECT_CRITICAL_DELAY = "PROJECT_CRITICAL_DELAY";
		public const string PROPERTY_NAME_DOCUMENT_EXPORT_PATH = "DOCUMENT_EXPORT_PATH";
		public const string PROPERTY_NAME_H2C_ACT_CODE = "MP_H2C_ACT_CODE";
		public const string PROPERTY_NAME_PROJECT_CULTURAL_SETTING = "PROJECT_CULTURAL_SETTING";
		public const string PROPERTY_NAME_PRIMAVERA_EXPORT_PATH = "PRIMAVERA_EXPORT_PATH";
		public const string PROPERTY_NAME_ISACTIVE = "ISACTIVE";
		public const string PROPERTY_NAME_H2C_ACT_CODE_ORDER = "MP_H2C_ACT_CODE_ORDER";
		public const string PROPERTY_NAME_PROJECT_TIMESHEET_LIMIT = "PROJECT_TIMESHEET_LIMIT";
		public const string PROPERTY_NAME_PLANNING_PLANT = "PLANNING_PLANT";
		public const string PROPERTY_NAME_REVISION_CODES = "REVISION_CODES";
		public const string PROPERTY_NAME_ICONID = "ICONID";
		public const string PROPERTY_NAME_SAP_IMPORT_STATUS = "SAP_IMPORT_STATUS";
		public const string PROPERTY_NAME_KEY = "KEY";
		public const string PROPERTY_NAME_WBS_CODE = "MP_WBS_CODE";
		public const string PROPERTY_NAME_LK_SYSTEM = "LK_SYSTEM";
		public const string PROPERTY_NAME_FL_DESCRIPTION = "MP_FL_DESCRIPTION";
		public const string PROPERTY_NAME_LK_ZONE = "LK_ZONE";
		public const string PROPERTY_NAME_DRAINLIST_DOCUMENT = "MP_DRAINLIST_DOCUMENT";
		public const string PROPERTY_NAME_SORTFIELD = "MP_SORTFIELD";
		public const string PROPERTY_NAME_LK_PLOT_PLANT_NUMBER = "LK_PLOT_PLANT_NUMBER";
		public const string PROPERTY_NAME_LOCATION = "MP_LOCATION";
		public const string PROPERTY_NAME_LK_PLANT_SECTION = "LK_PLANT_SECTION";
		public const string PROPERTY_NAME_LK_MEDIUM_1 = "LK_MEDIUM_1";
		/// <summary>
		/// Unlike most constants with an MP_ value, this one keeps MP_ in its name too, so the
		/// names do not drop the prefix uniformly. Read the value instead of deriving it from the
		/// name.
		/// </summary>
		public const string PROPERTY_NAME_MP_MAINT_PLANT = "MP_MAINT_PLANT";
		public const string PROPERTY_NAME_PID_NUMBER = "MP_PID_NUMBER";
		public const string PROPERTY_NAME_FL_NAME = "MP_FL_NAME";
		public const string PROPERTY_NAME_LK_MEDIUM_2 = "LK_MEDIUM_2";
		public const string PROPERTY_NAME_EQUIPMENT_DESCRIPTION = "MP_EQUIPMENT_DESCRIPTION";
		public const string PROPERTY_NAME_LK_MEDIUM_3 = "LK_MEDIUM_3";
		public const string PROPERTY_NAME_LK_SUBSYSTEM = "LK_SUBSYSTEM";
		public const string PROPERTY_NAME_SHOW_ON_PRECOM = "SHOW_ON_PRECOM";
		public const string PROPERTY_NAME_VISIBLE_ACS = "VISIBLE_ACS";
		/// <summary>
		/// The filter keys from here to the workorder milestone filter end in _FILTER in both name
		/// and value. PROPERTY_NAME_LK_PROJECT is interleaved among them but is not a filter key.
		/// </summary>
		public const string PROPERTY_NAME_EQUIPMENTGROUP_FILTER = "EQUIPMENTGROUP_FILTER";
		public const string PROPERTY_NAME_PLANNERS_FILTER = "PLANNERS_FILTER";
		public const string PROPERTY_NAME_PUNCHPOINTS_FILTER = "PUNCHPOINTS_FILTER";
		public const string PROPERTY_NAME_EQUIPMENTTYPE_FILTER = "EQUIPMENTTYPE_FILTER";
		public const string PROPERTY_NAME_SYSTEM_FILTER = "SYSTEM_FILTER";
		public const string PROPERTY_NAME_SUBSYSTEM_FILTER = "SUBSYSTEM_FILTER";
		public const string PROPERTY_NAME_PLANT_FILTER = "PLANT_FILTER";
		public const string PROPERTY_NAME_WORKORDERDESCR_FILTER = "WORKORDERDESCR_FILTER";
		public const string PROPERTY_NAME_OPERATION_FILTER = "OPERATION_FILTER";
		public const string PROPERTY_NAME_WORKORDER_FILTER = "WORKORDER_FILTER";
		public const string PROPERTY_NAME_CONTRACTOR_FILTER = "CONTRACTOR_FILTER";
		public const string PROPERTY_NAME_LK_PROJECT = "LK_PROJECT";
		public const string PROPERTY_NAME_TAGNAME_FILTER = "TAGNAME_FILTER";
		public const string PROPERTY_NAME_ZONE_FILTER = "ZONE_FILTER";
		public const string PROPERTY_NAME_WORKORDERMILESTONE_FILTER = "WORKORDERMILESTONE_FILTER";
		public const string PROPERTY_NAME_AMOUNT_OF_PUNCHPOINTS = "MP_AMOUNT_OF_PUNCHPOINTS";
		public const string PROPERTY_NAME_COMMISSIONING_STATUS = "MP_COMMISSIONING_STATUS";
		public const string PROPERTY_NAME_COMMENT = "MP_COMMENT";
		/// <summary>
		/// This is not the same key as PROPERTY_NAME_OP_STATUS, whose value is "MP_OP_STATUS".
		/// Despite the shared stem, the two address separate properties.
		/// </summary>
		public const string PROPERTY_NAME_OP_STATUS_XML = "OP_STATUS_XML";
		public const string PROPERTY_NAME_DELIVERY_STATUS = "MP_DELIVERY_STATUS";
		public const string PROPERTY_NAME_RECEIVER = "MP_RECEIVER";
		public const string PROPERTY_NAME_SENDER = "MP_SENDER";
		public const string PROPERTY_NAME_DANGER_CATEGORY = "MP_DANGER_CATEGORY";
		public const string PROPERTY_NAME_DELIVERY_NUMBER = "MP_DELIVERY_NUMBER";
		public const string PROPERTY_NAME_DELIVERY_TYPE = "MP_DELIVERY_TYPE";
		public const string PROPERTY_NAME_NUMBER_PLATE_TRUCK = "MP_NUMBER_PLATE_TRUCK";
		public const string PROPERTY_NAME_DELIVERY_MEDIUM = "MP_DELIVERY_MEDIUM";
		public const string PROPERTY_NAME_TRANSPORT_NUMBER = "MP_TRANSPORT_NUMBER";
		public const string PROPERTY_NAME_LK_TRANSPORT_STATION = "LK_TRANSPORT_STATION";
		public const string PROPERTY_NAME_TRANSPORT_CONTACT = "MP_TRANSPORT_CONTACT";
		public const string PROPERTY_NAME_GEO = "GEO";
		public const string PROPERTY_NAME_EQUIPMENT_NUMBER = "MP_EQUIPMENT_NUMBER";
		public const string PROPERTY_NAME_GRID_CODE = "MP_GRID_CODE";
		public const string PROPERTY_NAME_LK_EQUIPMENT_TYPE = "LK_EQUIPMENT_TYPE";
		public const string PROPERTY_NAME_LK_FUNCTIONAL_LOCATION = "LK_FUNCTIONAL_LOCATION";
		public const string PROPERTY_NAME_LOCATION_HEIGHT = "MP_LOCATION_HEIGHT";
		public const string PROPERTY_NAME_LOCATION_STAGE = "MP_LOCATION_STAGE";
		public const string PROPERTY_NAME_DELAY_STATUS = "MP_DELAY_STATUS";
		public const string PROPERTY_NAME_LK_DELIVERY = "LK_DELIVERY";
		public const string PROPERTY_NAME_PRIORITY_SAP = "MP_PRIORITY_SAP";
		public const string PROPERTY_NAME_LK_EQUIPMENT_GROUP = "LK_EQUIPMENT_GROUP";
		public const string PROPERTY_NAME_PID = "MP_PID";
		public const string PROPERTY_NAME_PARENT_POI_GROUP_ID = "PARENT_POI_GROUP_ID";
		public const string PROPERTY_NAME_POI_GROUP_ID = "POI_GROUP_ID";
		public const string PROPERTY_NAME_LK_JOB_TYPE = "LK_JOB_TYPE";
		public const string PROPERTY_NAME_FREETEXT = "FREETEXT";
		public const string PROPERTY_NAME_LK_JOB_TYPE_QUERY = "LK_JOB_TYPE_QUERY";
		public const string PROPERTY_NAME_DESCRIPTION = "MP_DESCRIPTION";
		public const string PROPERTY_NAME_REQUIREMENT_QUANTITY = "MP_REQUIREMENT_QUANTITY";
		public const string PROPERTY_NAME_BASE_UNIT_OF_MEASURE = "MP_BASE_UNIT_OF_MEASURE";
		public const string PROPERTY_NAME_ITEM_NUMBER = "MP_ITEM_NUMBER";
		public const string PROPERTY_NAME_MATERIAL_NUMBER = "MP_MATERIAL_NUMBER";
		public const string PROPERTY_NAME_ITEM_CATEGORY = "MP_ITEM_CATEGORY";
		public const string PROPERTY_NAME_LK_OPERATION_NUMBER = "LK_OPERATION_NUMBER";
		public const string PROPERTY_NAME_LK_WORKORDER_NUMBER = "LK_WORKORDER_NUMBER";
		public const string PROPERTY_NAME_MATERIAL_DESCRIPTION = "MP_MATERIAL_DESCRIPTION";
		public const string PROPERTY_NAME_NOTIFICATION_SHORT_TEXT = "MP_NOTIFICATION_SHORT_TEXT";
		public const string PROPERTY_NAME_NOTIFICATION_NUMBER = "MP_NOTIFICATION_NUMBER";
		/// <summary>
		/// Schedule dates exist as parallel keys per source: the _SAP, _DALVAVO and _PRIMAVERA
		/// variants of early/late start/finish. Each source keeps its own property, so writing one
		/// never overwrites another. A new date kind needs all three variants added if it is used
		/// that way.
		/// </summary>
		public const string PROPERTY_NAME_EARLY_START_SAP = "MP_EARLY_START_SAP";
		public const string PROPERTY_NAME_PREVIOUSVALUE = "PREVIOUSVALUE";
		public const string PROPERTY_NAME_CRITICAL = "MP_CRITICAL";
		/// <summary>
		/// The per-source date variants are not adjacent; the SAP, DALVAVO and PRIMAVERA forms of
		/// each date are spread over the following lines. Locate every variant by its suffix before
		/// adding or changing one.
		/// </summary>
		public const string PROPERTY_NAME_EARLY_START_DALVAVO = "MP_EARLY_START_DALVAVO";
		public const string PROPERTY_NAME_OPERATION_NUMBER = "MP_OPERATION_NUMBER";
		public const string PROPERTY_NAME_ACTIVITY = "ACTIVITY";
		public const string PROPERTY_NAME_SUBOPERATION = "SUBOPERATION";
		public const string PROPERTY_NAME_LATE_FINISH_SAP = "MP_LATE_FINISH_SAP";
		public const string PROPERTY_NAME_FINISHED = "FINISHED";
		public const string PROPERTY_NAME_LK_BUDGETARY_USER = "LK_BUDGETARY_USER";
		public const string PROPERTY_NAME_SC_NUMBER = "SC_NUMBER";
		/// <summary>
		/// The SC_ keys form sets. ISSUED, TECHNICAL and FINANCIAL each have _USER, _DATE and
		/// _COMPANY keys, and TECHNICAL and FINANCIAL also have _APPROVED and _DECLINED. A new step
		/// in this scheme needs its own keys, because none of them is shared.
		/// </summary>
		public const string PROPERTY_NAME_SC_TECHNICAL_COMPANY = "SC_TECHNICAL_COMPANY";
		public const string PROPERTY_NAME_DUPLICATE_AS_SCOPECHANGE = "DUPLICATE_AS_SCOPECHANGE";
		public const string PROPERTY_NAME_LONGTEXT = "MP_LONGTEXT";
		public const string PROPERTY_NAME_ACTIVITY_CODE = "ACTIVITY_CODE";
		public const string PROPERTY_NAME_SC_FINANCIAL_DATE = "SC_FINANCIAL_DATE";
		public const string PROPERTY_NAME_EXCEEDING_DECINED = "MP_EXCEEDING_DECINED";
		public const string PROPERTY_NAME_LATE_FINISH_DALVAVO = "MP_LATE_FINISH_DALVAVO";
		public const string PROPERTY_NAME_WORKCENTER = "MP_WORKCENTER";
		public const string PROPERTY_NAME_PLANNER = "MP_PLANNER";
		public const string PROPERTY_NAME_SC_100_SPENT = "SC_100_SPENT";
		public const string PROPERTY_NAME_DELAYED = "MP_DELAYED";
		/// <summary>
		/// Some quantities use two keys, a value key and a separate _UNIT key, as with WORK and
		/// WORK_UNIT or DURATION and DURATION_UNIT. Writing one does not change the other.
		/// </summary>
		public const string PROPERTY_NAME_WORK = "MP_WORK";
		public const string PROPERTY_NAME_LK_PREDECESSOR = "LK_PREDECESSOR";
		public const string PROPERTY_NAME_SC_FINANCIAL_USER = "SC_FINANCIAL_USER";
		public const string PROPERTY_NAME_PERMIT_CODE = "MP_PERMIT_CODE";
		public const string PROPERTY_NAME_NUMBER_OF_RESOURCES = "MP_NUMBER_OF_RESOURCES";
		public const string PROPERTY_NAME_SC_TECHNICAL_DECLINED = "SC_TECHNICAL_DECLINED";
		public const string PROPERTY_NAME_STARTED = "STARTED";
		public const string PROPERTY_NAME_TYPE_OF_RELATIONSHIP = "MP_TYPE_OF_RELATIONSHIP";
		public const string PROPERTY_NAME_SUM_OF_TIMESHEETS = "MP_SUM_OF_TIMESHEETS";
		public const string PROPERTY_NAME_SC_ISSUED_USER = "SC_ISSUED_USER";
		public const string PROPERTY_NAME_EARLY_START_PRIMAVERA = "MP_EARLY_START_PRIMAVERA";
		public const string PROPERTY_NAME_OPERATION_DESCRIPTION = "MP_OPERATION_DESCRIPTION";
		public const string PROPERTY_NAME_AFFECTS_SCHEDULE = "MP_AFFECTS_SCHEDULE";
		public const string PROPERTY_NAME_SC_80_SPENT = "SC_80_SPENT";
		public const string PROPERTY_NAME_LK_COMMISSIONING_TASK = "LK_COMMISSIONING_TASK";
		public const string PROPERTY_NAME_LK_FEEDBACK_LOGIN = "LK_FEEDBACK_LOGIN";
		public const string PROPERTY_NAME_DURATION_UNIT = "MP_DURATION_UNIT";
		public const string PROPERTY_NAME_DURATION = "MP_DURATION";
		public const string PROPERTY_NAME_CURRENCY_UNIT = "MP_CURRENCY_UNIT";
		/// <summary>
		/// This is separate from PROPERTY_NAME_PRIMAVERA_EXPORT_PATH; this value is
		/// "MP_PRIMAVERA_EXPORT", and the two strings address different properties.
		/// </summary>
		public const string PROPERTY_NAME_PRIMAVERA_EXPORT = "MP_PRIMAVERA_EXPORT";
		public const string PROPERTY_NAME_SC_FINANCIAL_COMPANY = "SC_FINANCIAL_COMPANY";
		public const string PROPERTY_NAME_LATE_START_SAP = "MP_LATE_START_SAP";
		/// <summary>
		/// This breaks the SC_ pattern: the name says SC_DESCRIPTION but the value is
		/// "MP_SC_DESCRIPTION", so it is not among the keys whose text starts with SC_.
		/// </summary>
		public const string PROPERTY_NAME_SC_DESCRIPTION = "MP_SC_DESCRIPTION";
		public const string PROPERTY_NAME_SC_TECHNICAL_USER = "SC_TECHNICAL_USER";
		public const string PROPERTY_NAME_RESPONSIBLE_DALVAVO = "MP_RESPONSIBLE_DALVAVO";
		public const string PROPERTY_NAME_SC_FINANCIAL_APPROVED = "SC_FINANCIAL_APPROVED";
		public const string PROPERTY_NAME_WORK_PERCENTAGE = "MP_WORK_PERCENTAGE";
		public const string PROPERTY_NAME_SC_ISSUED = "SC_ISSUED";
		public const string PROPERTY_NAME_ACTUAL_PRICE = "MP_ACTUAL_PRICE";
		public const string PROPERTY_NAME_LATE_START_PRIMAVERA = "MP_LATE_START_PRIMAVERA";
		public const string PROPERTY_NAME_SC_ISSUED_DATE = "SC_ISSUED_DATE";
		public const string PROPERTY_NAME_SC_PERCENTAGE_SPENT = "SC_PERCENTAGE_SPENT";
		public const string PROPERTY_NAME_EARLY_FINISH_PRIMAVERA = "MP_EARLY_FINISH_PRIMAVERA";
		public const string PROPERTY_NAME_EARLY_FINISH_SAP = "MP_EARLY_FINISH_SAP";
		public const string PROPERTY_NAME_PRICE = "MP_PRICE";
		public const string PROPERTY_NAME_LATE_START_DALVAVO = "MP_LATE_START_DALVAVO";
		public const string PROPERTY_NAME_EARLY_FINISH_DALVAVO = "MP_EARLY_FINISH_DALVAVO";
		public const string PROPERTY_NAME_SC_ISSUED_COMPANY = "SC_ISSUED_COMPANY";
		public const string PROPERTY_NAME_SC_FINANCIAL_DECLINED = "SC_FINANCIAL_DECLINED";
		public const string PROPERTY_NAME_SC_TECHNICAL_APPROVED = "SC_TECHNICAL_APPROVED";
		public const string PROPERTY_NAME_FEEDBACK_TS = "MP_FEEDBACK_TS";
		public const string PROPERTY_NAME_LATE_FINISH_PRIMAVERA = "MP_LATE_FINISH_PRIMAVERA";
		public const string PROPERTY_NAME_WORK_UNIT = "MP_WORK_UNIT";
		public const string PROPERTY_NAME_SC_TECHNICAL_DATE = "SC_TECHNICAL_DATE";
		public const string PROPERTY_NAME_ACCEPTED = "ACCEPTED";
		public const string PROPERTY_NAME_CONTRACTORS = "MP_CONTRACTORS";
		/// <summary>
		/// Equipment number appears as two keys, "LK_EQUIPMENT_NUMBER" here and
		/// "MP_EQUIPMENT_NUMBER" further up, with LK_EQUIPMENT as a third. All three are distinct
		/// properties.
		/// </summary>
		public const string PROPERTY_NAME_LK_EQUIPMENT_NUMBER = "LK_EQUIPMENT_NUMBER";
		public const string PROPERTY_NAME_WO_DESCRIPTION = "MP_WO_DESCRIPTION";
		public const string PROPERTY_NAME_LK_RESPONSIBILITY = "LK_RESPONSIBILITY";
		/// <summary>
		/// The workorder likewise has three keys: this MP_ number, LK_WORKORDER_NUMBER further up
		/// and LK_WORKORDER below. Each is looked up separately.
		/// </summary>
		public const string PROPERTY_NAME_WORKORDER_NUMBER = "MP_WORKORDER_NUMBER";
		public const string PROPERTY_NAME_ISSUED = "ISSUED";
		public const string PROPERTY_NAME_LK_OWNER = "LK_OWNER";
		public const string PROPERTY_NAME_RESOLVED = "RESOLVED";
		public const string PROPERTY_NAME_PP_DUEDATE = "MP_PP_DUEDATE";
		public const string PROPERTY_NAME_LK_EQUIPMENT = "LK_EQUIPMENT";
		public const string PROPERTY_NAME_PP_DESCRIPTION = "MP_PP_DESCRIPTION";
		public const string PROPERTY_NAME_LK_ACTIVITY = "LK_ACTIVITY";
		public const string PROPERTY_NAME_LK_WORKORDER = "LK_WORKORDER";
		public const string PROPERTY_NAME_PP_NUMBER = "MP_PP_NUMBER";
		public const string PROPERTY_NAME_INTERVAL_END = "MP_INTERVAL_END";
		public const string PROPERTY_NAME_INTERVAL_START = "MP_INTERVAL_START";
		public const string PROPERTY_NAME_ISLOCKED = "MP_ISLOCKED";
		/// <summary>
		/// The other PP_ keys have values starting with MP_, such as MP_PP_NUMBER and
		/// MP_PP_DUEDATE, but this value is "PP_CREATE" with no prefix.
		/// </summary>
		public const string PROPERTY_NAME_PP_CREATE = "PP_CREATE";
		public const string PROPERTY_NAME_RESOLVE_ALL_PRECOM = "RESOLVE_ALL_PRECOM";
		public const string PROPERTY_NAME_WBS_ELEMENT = "MP_WBS_ELEMENT";
		public const string PROPERTY_NAME_REVISION_CODE = "MP_REVISION_CODE";
		public const string PROPERTY_NAME_PRECOM_STATUS = "PRECOM_STATUS";
		/// <summary>
		/// The two numbered keys keep MP_ in the constant name, as MP_MAINT_PLANT does. The digits
		/// are part of the key text, so "MP_UDF_001" and "MP_UDF_1" would be different keys.
		/// </summary>
		public const string PROPERTY_NAME_MP_UDF_001 = "MP_UDF_001";
		public const string PROPERTY_NAME_MP_UDF_002 = "MP_UDF_002";
		public const string PROPERTY_NAME_FUNCTIONALITY_TYPE = "FUNCTIONALITY_TYPE";
		public const string PROPERTY_NAME_SEQUENCE = "SEQUENCE";
		/// <summary>
		/// This is separate from PROPERTY_NAME_DUPLICATE_AS_SCOPECHANGE and
		/// PROPERTY_NAME_SCOPECHANGE. The three values differ, so each flag or value is stored
		/// under its own key.
		/// </summary>
		public const string PROPERTY_NAME_IS_DUPLICATED_SCOPECHANGE = "IS_DUPLICATED_SCOPECHANGE";
		public const string PROPERTY_NAME_WEIGHT = "WEIGHT";
		public const string PROPERTY_NAME_TECH_STATUS = "TECH_STATUS";
		/// <summary>
		/// A new constant can go anywhere in the class, since the list has no order. A value that
		/// repeats an existing one makes both constants address the same property, as the VALUE and
		/// LK_COMPANY_QUERY pairs do.
		/// </summary>
		public const string PROPERTY_NAME_CREATION_STATUS = "CREATION_STATUS";
	}
}
