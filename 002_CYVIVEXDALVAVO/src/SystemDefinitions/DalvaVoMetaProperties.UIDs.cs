/*
 * Keeps, as one part of the partial class DalvaVoMetaProperties, a flat table of public static
 * Guid keys and one string name, with no methods or logic. Each Guid is built from a hyphenated
 * string literal, through Guid.Parse or the Guid string constructor, when the class's static
 * fields are initialized, and every caller then shares that one set of values. No field reads
 * another, so the order of declarations carries no meaning. Some SLL_ keys sit next to a
 * PROPERTY_UID_ key with a similar name, but the code never links the two.
 */
using CYVIVEX.Data;
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public partial class DalvaVoMetaProperties
    {
        /// <summary>
        /// These initializers run in the order written, no later than the first use of a static
        /// field of the class. Initializers in other parts of the partial class have no defined
        /// order relative to these. That does no harm here, because no initializer in this file
        /// reads another field.
        /// </summary>
        public static Guid PROPERTY_UID_CHILDAREATEMPLATE = Guid.Parse("83d25a36-0eda-4de3-bf3f-97fa4c2c48fd");
        /// <summary>
        /// Guid is a value type, so reading PROPERTY_UID_LK_LOCATION hands the caller a copy.
        /// Comparing it with ==, with Equals or as a dictionary key checks all 128 bits, not the
        /// text it was parsed from.
        /// </summary>
        public static Guid PROPERTY_UID_LK_LOCATION = Guid.Parse("02ba5c48-4996-46d4-a3c1-522a155c32c6");
        /// <summary>
        /// Guid.Parse accepts the 36-character hyphenated form used throughout. A literal with a
        /// wrong digit count or a non-hex character would throw FormatException inside the static
        /// initializer. That surfaces as TypeInitializationException and leaves every member of the
        /// class unreadable.
        /// </summary>
        public static Guid PROPERTY_UID_LK_FUNCTIONALITY = Guid.Parse("07633310-41cf-4e74-9f8a-38a0e03ba26c");
        /// <summary>
        /// The LK_ prefix on this key and its neighbours changes nothing in this class. They are
        /// parsed and stored exactly like the keys without the prefix.
        /// </summary>
        public static Guid PROPERTY_UID_LK_PROJECT_ENGINEERING = Guid.Parse("76778ed5-172d-e206-fce7-10c6bc70aa2e");
        public static Guid PROPERTY_UID_LK_PROJECT_TURNAROUND = Guid.Parse("0747e362-0db4-af62-6d21-1086d81e54ba");
        public static Guid PROPERTY_UID_LK_DALVAVO_BASE_OBJECT = Guid.Parse("e9a5bf0e-3105-44b7-8a04-0d2081f01cf4");
        public static Guid PROPERTY_UID_COMMISSIONING_CODE = Guid.Parse("7f72e60a-31fa-4e57-a4ce-7fb0e45667a7");
        public static Guid PROPERTY_UID_LK_COMMISSIONING_WORKPACKAGE = Guid.Parse("3fba0416-6990-47cc-b1af-0a2746de0a24");
        public static Guid PROPERTY_UID_LK_CONTRACTOR = Guid.Parse("d60ee134-dcdd-dab9-c7ce-39b2379dd2ea");
        /// <summary>
        /// The field holds only the key. The class stores no value, type or default for the
        /// property it identifies.
        /// </summary>
        public static Guid PROPERTY_UID_ORDERID = Guid.Parse("7ffec42c-73f1-4d0d-8647-b9353f82a822");
        /// <summary>
        /// Distinct from PROPERTY_UID_DALVAVO_PROJECT_ID further down. The two values differ.
        /// </summary>
        public static Guid PROPERTY_UID_DALVAVO_ID = Guid.Parse("99dbc70a-81b1-4b31-8d83-ab68149717d5");
        /// <summary>
        /// This key is separate from PROPERTY_UID_POI_GROUP_ID and PROPERTY_UID_PARENT_POI_GROUP_ID
        /// further down. Similar names never imply shared or derived values in this class.
        /// </summary>
        public static Guid PROPERTY_UID_GROUPID = Guid.Parse("25fd8469-e3c6-472e-9fb4-f0bb665aac9d");
        /// <summary>
        /// PROPERTY_UID_FILTER_CONTRACTOR and PROPERTY_UID_CONTRACTOR_FILTER further down hold
        /// different Guids, 7fa332e3-… here and 6c8619b0-… there. Swapping the two names therefore
        /// reads or writes a different key, and nothing flags the mix-up.
        /// </summary>
        public static Guid PROPERTY_UID_FILTER_CONTRACTOR = Guid.Parse("7fa332e3-8445-4e77-9387-4df6120d3987");
        /// <summary>
        /// This key and PROPERTY_UID_CHILDAREATEMPLATE above are distinct values.
        /// PROPERTY_UID_IS_TEMPLATE and SLL_IS_TEMPLATE below are distinct from both.
        /// </summary>
        public static Guid PROPERTY_UID_CHILDITEMTEMPLATE = Guid.Parse("2f806f68-d999-4ad4-8f7f-fbf006f3c8a5");
        public static Guid PROPERTY_UID_AC_CHRONOLOGY = Guid.Parse("1110fb6d-343d-43a8-977c-bb0a886be40a");
        /// <summary>
        /// The field name is spelled as shown. Only the Guid is the key, so renaming the field
        /// changes every caller's source but not the value itself.
        /// </summary>
        public static Guid PROPERTY_UID_TARGET_ADRESS = Guid.Parse("5819d77d-1985-4390-af5c-6559d7a16288");
        /// <summary>
        /// SLL_STATUSCOLOR and PROPERTY_UID_STATUSCOLOR hold different Guids. The class keeps no
        /// mapping from an SLL_ key to the PROPERTY_UID_ key declared after it, so changing one
        /// leaves the other as is.
        /// </summary>
        public static Guid SLL_STATUSCOLOR = Guid.Parse("58b544cd-a643-4436-a47f-ea9fcd9a3b0d");
        public static Guid PROPERTY_UID_STATUSCOLOR = Guid.Parse("f61fb3aa-e27b-47ec-ae1a-744be6b4a8e5");
        public static Guid SLL_IS_TEMPLATE = Guid.Parse("8235c695-c7ea-409b-ae8b-4cf7811c8796");
        public static Guid PROPERTY_UID_IS_TEMPLATE = Guid.Parse("d7220197-cc98-407a-b1d4-19da8faab3f7");
        /// <summary>
        /// Unlike the STATUSCOLOR pair, the key after this one does not repeat its name. Being next
        /// to each other is their only tie in the code.
        /// </summary>
        public static Guid SLL_WALLPAPER_SLOTS = Guid.Parse("918a1943-6252-44fe-b982-1ed93ce2eb8d");
        public static Guid PROPERTY_UID_SHOW_ON_WALLPAPER = Guid.Parse("f806df75-92af-499e-a6bd-f2eb17db30f6");
        /// <summary>
        /// PROPERTY_UID_COMMISSIONING_STATUS further down is a separate Guid from this SLL_ key and
        /// from PROPERTY_UID_COMM_TASK_VALUE.
        /// </summary>
        public static Guid SLL_STATUSCOMMISSIONING = Guid.Parse("ca5520a2-fd19-42f1-8fd8-07e93ad53d5b");
        public static Guid PROPERTY_UID_COMM_TASK_VALUE = Guid.Parse("c576ae1e-0687-4eac-8117-68b6367de5ba");
        public static Guid SLL_FUNC_VISIBILITY = Guid.Parse("ae54508b-3679-46ea-9b70-bf3af519ca91");
        public static Guid PROPERTY_UID_FUNC_VISIBILITY = Guid.Parse("1aee681e-77e8-444d-8bbe-ced7341946c0");
        public static Guid SLL_PROJECT_TYPE = Guid.Parse("e396e73b-426c-497b-861e-75c961741a65");
        public static Guid PROPERTY_UID_PROJECT_TYPE = Guid.Parse("eb4b6534-db8a-407e-bc5b-54c8832daf8e");
        public static Guid SLL_SCHEDULING_OPTION = Guid.Parse("64765510-a448-4b9b-9517-c2df0bb5aaa2");
        public static Guid PROPERTY_UID_SCHEDULING_OPTION = Guid.Parse("bf6f9ac9-c983-478f-be80-2be72478e7d0");
        public static Guid SLL_PROJECT_SYSTEM_STATUS = Guid.Parse("2cbd63da-2db5-49d1-bad3-304c0f888961");
        public static Guid PROPERTY_UID_PROJECT_SYSTEM_STATUS = Guid.Parse("521ddd3a-389f-4d28-afb8-01df28f70eaa");
        public static Guid SLL_SAP_SYSTEM = Guid.Parse("913e513e-cd96-4236-8f1d-bceb4920bdb3");
        public static Guid PROPERTY_UID_SAP_SYSTEM = Guid.Parse("ba74daed-899c-47c2-873f-91a0fd348b83");
        public static Guid SLL_COLOR = Guid.Parse("5222eae4-f6aa-4c79-b84e-eb5a23e5100a");
        public static Guid PROPERTY_UID_COLOR = Guid.Parse("d5a20ebd-068e-4f7f-baf6-57d7aaa5d004");
        /// <summary>
        /// SLL_MATERIAL_RESERVATION, SLL_OPERATION_TYPE and SLL_PROGRESS_REPORTING have no
        /// PROPERTY_UID_ key with a matching name in this file. The key declared after each of them
        /// is named differently.
        /// </summary>
        public static Guid SLL_MATERIAL_RESERVATION = Guid.Parse("d630ed61-7535-46eb-9811-7b68a6f83d8d");
        public static Guid PROPERTY_UID_SHORT_TEXT = Guid.Parse("71dc8932-4091-cb69-83c9-9bf4dd7d8b06");
        public static Guid SLL_OPERATION_TYPE = Guid.Parse("8fde18b2-207f-4901-b4c2-309aa4359ba3");
        /// <summary>
        /// This key is separate from PROPERTY_UID_DUPLICATE_AS_SCOPECHANGE and
        /// PROPERTY_UID_IS_DUPLICATED_SCOPECHANGE further down. Three keys share the word, and each
        /// has its own value.
        /// </summary>
        public static Guid PROPERTY_UID_SCOPECHANGE = Guid.Parse("8caf8bbe-469b-7d1c-d4df-94b32c47189f");
        /// <summary>
        /// PROPERTY_UID_SC_FLAG is one of many SC_ keys, such as SC_STATUS, SC_NUMBER and
        /// SC_ISSUED. Each holds its own Guid, and the shared prefix groups nothing in code.
        /// </summary>
        public static Guid SLL_SC_FLAG = Guid.Parse("8c5f7185-153f-4244-bb25-12b486fdfc9f");
        public static Guid PROPERTY_UID_SC_FLAG = Guid.Parse("67f91fea-9805-4e58-a565-be8e3fa5b027");
        public static Guid SLL_PRICE_TYPES = Guid.Parse("1f17e594-dfd3-438f-a530-818d47a1cd21");
        public static Guid PROPERTY_UID_PRICE_TYPE = Guid.Parse("24f7d920-f1cf-801d-4366-d33a8ff55686");
        /// <summary>
        /// PROPERTY_UID_OP_STATUS and PROPERTY_UID_OP_STATUS_XML further down are two separate
        /// keys. Nothing here converts one into the other or keeps them in step.
        /// </summary>
        public static Guid SLL_OPERATION_STATUS = Guid.Parse("44ce2cab-3a7d-4471-ad2a-273c1cebd82e");
        public static Guid PROPERTY_UID_OP_STATUS = Guid.Parse("1eafa6f9-3843-4eb2-acdc-253c9c42829a");
        public static Guid SLL_SCOPECHANGE_STATUS = Guid.Parse("11d984f6-44d2-4388-8f58-daa6e87c87e4");
        public static Guid PROPERTY_UID_SC_STATUS = Guid.Parse("47c426c1-bf2c-4801-9d8c-5dad9546d729");
        public static Guid SLL_PROGRESS_REPORTING = Guid.Parse("df117e69-86b4-4c0c-aeb1-c1eb9b1eeb16");
        /// <summary>
        /// PROPERTY_UID_VALUE, PROPERTY_UID_PREVIOUSVALUE and PROPERTY_UID_COMM_TASK_VALUE are
        /// three unrelated Guids. The class does not record which key an earlier value belongs to.
        /// </summary>
        public static Guid PROPERTY_UID_VALUE = Guid.Parse("9a8b1058-f69d-40fa-abe6-1f1b72105168");
        public static Guid SLL_PUNCHPOINT_STATUS = Guid.Parse("60c0a7ee-7218-4be2-8fa5-d3bf2ef6e51e");
        /// <summary>
        /// PP_STATUS belongs with PP_DUEDATE, PP_DESCRIPTION, PP_NUMBER and PP_CREATE further down
        /// by name only. They are scattered through the file and hold independent Guids.
        /// </summary>
        public static Guid PROPERTY_UID_PP_STATUS = Guid.Parse("38a6b293-5325-5c91-6b63-8cff46bc4007");
        public static Guid SLL_PRIORITY = Guid.Parse("94339899-f0bc-4ea1-9018-a32c7349d6cc");
        /// <summary>
        /// PROPERTY_UID_PRIORITY and PROPERTY_UID_PRIORITY_SAP further down are different keys.
        /// Picking the wrong one addresses a different property without any error.
        /// </summary>
        public static Guid PROPERTY_UID_PRIORITY = Guid.Parse("53ccb913-efb6-db94-d662-f6d1d024eeb5");
        public static Guid SLL_MILESTONE_STATUS = Guid.Parse("aeefbc76-e798-4fdb-88a6-3b00735842d9");
        public static Guid PROPERTY_UID_MILESTONE_STATUS = Guid.Parse("a87b2ae8-aa21-4852-b5eb-e922a9055709");
        /// <summary>
        /// This key is built with the Guid string constructor rather than Guid.Parse. For the same
        /// text both give the same value and both throw FormatException on a malformed literal, so
        /// the two forms used in this file are interchangeable.
        /// </summary>
        public static Guid PROPERTY_UID_PRELOAD = new Guid("1f9fd58e-8b6f-41c7-b386-8b51ce84c8a3");
        public static Guid PROPERTY_UID_COMMISSIONING_PHASE = Guid.Parse("1870bc00-cf14-43ff-a779-7e27f4c14beb");
        /// <summary>
        /// The SUBSYSTEM_KEY, SYSTEM_KEY and PLANT_KEY Guids are separate from
        /// PROPERTY_UID_LK_SUBSYSTEM, PROPERTY_UID_LK_SYSTEM and PROPERTY_UID_KEY declared later.
        /// </summary>
        public static Guid PROPERTY_UID_SUBSYSTEM_KEY = Guid.Parse("ba611a40-12c4-4b49-8971-df27995529a4");
        public static Guid PROPERTY_UID_SYSTEM_KEY = Guid.Parse("30c3ae45-8099-4f9f-9b3a-0cfa4b55984e");
        public static Guid PROPERTY_UID_PLANT_KEY = Guid.Parse("9a196905-dc89-4a00-8044-9ef71baf92d4");
        public static Guid PROPERTY_UID_JSON = Guid.Parse("7c309de0-cf4d-4fb8-a1e2-ab92b7d1d43a");
        /// <summary>
        /// Several _QUERY keys have a counterpart without the suffix further down, such as
        /// LK_ZONE_QUERY and LK_ZONE, LK_SYSTEM_QUERY and LK_SYSTEM, or LK_JOB_TYPE_QUERY and
        /// LK_JOB_TYPE. Each pair holds two different Guids, so the suffix matters when choosing a
        /// key.
        /// </summary>
        public static Guid PROPERTY_UID_LK_COMPANY_QUERY = Guid.Parse("f39cba1c-fdca-4e28-bfed-2d05b24bce6a");
        public static Guid PROPERTY_UID_LK_COMPANY_QUERY_JOB_ITEM = Guid.Parse("c50c2166-9a1a-4abc-9005-1da0052b41f3");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_GROUP_QUERY = Guid.Parse("573a9964-6817-49f6-a095-3ebd2e7640f5");
        public static Guid PROPERTY_UID_LK_SUBSYSTEM_QUERY = Guid.Parse("97c9ed9c-7b46-445e-a152-7bfc29c3ca90");
        public static Guid PROPERTY_UID_LK_MEDIUM_QUERY = Guid.Parse("e935b793-1135-4dd1-aeb8-c9abb5a2861e");
        public static Guid PROPERTY_UID_LK_ZONE_QUERY = Guid.Parse("6f1468a1-0474-4336-ae44-36fc05b2d44d");
        public static Guid PROPERTY_UID_LK_PLANT_QUERY = Guid.Parse("a2fc5d42-9bd6-439e-a2f4-16628f4328be");
        public static Guid PROPERTY_UID_LK_SYSTEM_QUERY = Guid.Parse("6f0247d9-9531-44ed-a1b7-902915eb9a05");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_TYPE_QUERY = Guid.Parse("b6003d9f-1222-45d0-821a-25638e7cbd3e");
        public static Guid PROPERTY_UID_LK_BASECLASS = Guid.Parse("0f80044f-22af-49fd-ad1b-ef50f36ffc20");
        public static Guid PROPERTY_UID_DETAIL_INFO = Guid.Parse("6edb9b4c-5cbd-48a8-bd41-6f610e6ecca2");
        /// <summary>
        /// FUNCTIONALITY_ID is distinct from LK_FUNCTIONALITY above and from FUNCTIONALITY_TYPE and
        /// SLL_FUNCTIONALITY_TYPE at the end of the class. None of them derives from another.
        /// </summary>
        public static Guid PROPERTY_UID_FUNCTIONALITY_ID = Guid.Parse("14ce6157-605a-4dd7-8bbc-0eea4d25a48b");
        /// <summary>
        /// PROPERTY_UID_ARCHIVED and PROPERTY_UID_ISACTIVE further down are independent keys.
        /// Nothing in this class keeps their values consistent.
        /// </summary>
        public static Guid PROPERTY_UID_ARCHIVED = Guid.Parse("8ee912f0-9e5e-43f4-ac7a-eb7799994898");
        public static Guid PROPERTY_UID_BULKEDITORCONFIGXML = Guid.Parse("f2227fba-0c83-4a53-bcbf-0b5d294dab61");
        public static Guid PROPERTY_UID_USECASE_CATEGORY = Guid.Parse("d837d201-9c1e-47d9-a299-3c86e48d7942");
        /// <summary>
        /// The planned start and end, and the Early/Late Start/Finish fields for SAP, DALVAVO and
        /// PRIMAVERA, are each separate keys. No field derives its value from another within this
        /// class.
        /// </summary>
        public static Guid PROPERTY_UID_PLANNED_END = Guid.Parse("d15960df-c74d-4b62-8d3c-37ef0187a795");
        /// <summary>
        /// Eight keys form a grid of PRECOM or H2C, COM or ACT, and code or _ORDER, spread out to
        /// PROPERTY_UID_H2C_ACT_CODE_ORDER. Each is its own Guid, and no _ORDER key is computed
        /// from its code key.
        /// </summary>
        public static Guid PROPERTY_UID_PRECOM_COM_CODE_ORDER = Guid.Parse("d3f1347e-90b3-426d-b302-d57df430294f");
        public static Guid PROPERTY_UID_H2C_COM_CODE = Guid.Parse("528c055b-1a15-4736-aa7e-0fdde9e051c4");
        public static Guid PROPERTY_UID_SAP_IMPORT_LOG = Guid.Parse("1b4b7e37-64b0-4cf8-8e57-eafeee6b0246");
        public static Guid PROPERTY_UID_H2C_COM_CODE_ORDER = Guid.Parse("e4c28460-8ad9-476f-88f8-ea12729d4a07");
        /// <summary>
        /// BACKUP_EXPORT_PATH, DOCUMENT_EXPORT_PATH, PRIMAVERA_EXPORT_PATH and PRIMAVERA_EXPORT
        /// each have a separate Guid. The last has no _PATH suffix and is a different key from
        /// PRIMAVERA_EXPORT_PATH.
        /// </summary>
        public static Guid PROPERTY_UID_BACKUP_EXPORT_PATH = Guid.Parse("50eadd64-3cc9-40bf-b6b2-86002267067a");
        /// <summary>
        /// PROJECT_CURRENCY_SETTING, PROJECT_CULTURAL_SETTING and CURRENCY_UNIT are separate keys.
        /// The class does not tie a currency unit to the project setting.
        /// </summary>
        public static Guid PROPERTY_UID_PROJECT_CURRENCY_SETTING = Guid.Parse("b6c4d906-cbf7-41d1-a56c-fa9925575156");
        /// <summary>
        /// Distinct from PROPERTY_UID_DALVAVO_ID above. Keep them apart when reading or writing a
        /// project field.
        /// </summary>
        public static Guid PROPERTY_UID_DALVAVO_PROJECT_ID = Guid.Parse("01f8a8a3-7149-4b03-f5b8-c0b084306787");
        public static Guid PROPERTY_UID_PRECOM_COM_CODE = Guid.Parse("8c67c4e3-90c1-4344-b35f-2e736312b44f");
        public static Guid PROPERTY_UID_PRECOM_ACT_CODE_ORDER = Guid.Parse("e0f0c312-507b-454e-86a2-945e79c7d270");
        public static Guid PROPERTY_UID_PROJECT_CREATION = Guid.Parse("7e75b5eb-fab3-4f79-a53a-fe19fe0def7e");
        public static Guid PROPERTY_UID_PLANNED_START = Guid.Parse("a4f79906-7087-41a5-a6ad-cba26bc728a2");
        public static Guid PROPERTY_UID_PRECOM_ACT_CODE = Guid.Parse("13066f61-b23f-4a9b-b728-65e342d7c815");
        /// <summary>
        /// PROJECT_CRITICAL_DELAY is separate from CRITICAL, DELAYED and DELAY_STATUS further down.
        /// Four keys use related words, and each has its own value.
        /// </summary>
        public static Guid PROPERTY_UID_PROJECT_CRITICAL_DELAY = Guid.Parse("b76a7649-b2ac-4fbe-9d8c-5176242814c0");
        public static Guid PROPERTY_UID_DOCUMENT_EXPORT_PATH = Guid.Parse("d499c5ba-34b1-4710-bb58-a88716d74057");
        public static Guid PROPERTY_UID_H2C_ACT_CODE = Guid.Parse("a1f9c05b-0d58-44a6-a2d8-093f6089aad8");
        public static Guid PROPERTY_UID_PROJECT_CULTURAL_SETTING = Guid.Parse("3e43a21c-b603-4602-ac6c-1b4dbedabc86");
        public static Guid PROPERTY_UID_PRIMAVERA_EXPORT_PATH = Guid.Parse("8dad1e0c-4be9-437f-9a19-5c96e23c31e8");
        public static Guid PROPERTY_UID_ISACTIVE = Guid.Parse("108f9bbe-ca62-4d35-a49b-f7d76515717f");
        public static Guid PROPERTY_UID_H2C_ACT_CODE_ORDER = Guid.Parse("cca61497-a6b7-4de2-a264-bee731658ae8");
        /// <summary>
        /// PROJECT_TIMESHEET_LIMIT differs from PROPERTY_UID_LIMIT at the end of the class and from
        /// PROPERTY_UID_SUM_OF_TIMESHEETS. No limit value or check lives here.
        /// </summary>
        public static Guid PROPERTY_UID_PROJECT_TIMESHEET_LIMIT = Guid.Parse("2a84f05a-fa77-4f2e-bc15-773061e1e399");
        public static Guid PROPERTY_UID_PLANNING_PLANT = Guid.Parse("130d7856-5e9c-022b-b675-322d8019777c");
        /// <summary>
        /// The plural PROPERTY_UID_REVISION_CODES and the singular PROPERTY_UID_REVISION_CODE
        /// further down hold different Guids. Dropping the final S selects another key.
        /// </summary>
        public static Guid PROPERTY_UID_REVISION_CODES = Guid.Parse("7d0b143a-c0c2-4f15-981c-79981e02775b");
        public static Guid PROPERTY_UID_ICONID = Guid.Parse("d9a3755c-edb3-4ee0-a179-015f900ecdc1");
        /// <summary>
        /// SAP_IMPORT_STATUS and SAP_IMPORT_LOG are separate keys. Nothing here writes one when the
        /// other changes.
        /// </summary>
        public static Guid PROPERTY_UID_SAP_IMPORT_STATUS = Guid.Parse("b5a5fe73-6532-4c5e-b128-f71576354223");
        public static Guid PROPERTY_UID_KEY = Guid.Parse("5b722671-c1bb-4e37-ac03-4ae2ba02dae6");
        /// <summary>
        /// PROPERTY_UID_WBS_CODE and PROPERTY_UID_WBS_ELEMENT further down are distinct Guids.
        /// </summary>
        public static Guid PROPERTY_UID_WBS_CODE = Guid.Parse("2fcb81d5-1618-eb12-113f-ad60b9320b3b");
        public static Guid PROPERTY_UID_LK_SYSTEM = Guid.Parse("9454383a-83a9-bdb1-0f7e-e2f6a3030f54");
        /// <summary>
        /// FL_DESCRIPTION, FL_NAME and LK_FUNCTIONAL_LOCATION each hold their own Guid. The FL_
        /// prefix links them by name only.
        /// </summary>
        public static Guid PROPERTY_UID_FL_DESCRIPTION = Guid.Parse("14c2f3a8-fc84-46c3-9fdf-8bab6f8fabfa");
        public static Guid PROPERTY_UID_LK_ZONE = Guid.Parse("39c93a7f-ed2b-7cd8-09ac-5469c4d3b6e8");
        public static Guid PROPERTY_UID_DRAINLIST_DOCUMENT = Guid.Parse("7a87e64c-7d97-455b-b061-c502982c5ea0");
        public static Guid PROPERTY_UID_SORTFIELD = Guid.Parse("81b55885-b230-4884-22c0-6df2bec7169f");
        public static Guid PROPERTY_UID_LK_PLOT_PLANT_NUMBER = Guid.Parse("df65e842-0a3a-8f14-de63-c9ea2c75f46f");
        /// <summary>
        /// PROPERTY_UID_LOCATION is a different key from PROPERTY_UID_LK_LOCATION at the top and
        /// from LOCATION_HEIGHT and LOCATION_STAGE further down.
        /// </summary>
        public static Guid PROPERTY_UID_LOCATION = Guid.Parse("720043f9-e7b1-8e4e-2612-1221400f209d");
        public static Guid PROPERTY_UID_LK_PLANT_SECTION = Guid.Parse("bba864d1-9f82-e861-7f85-e06d48e157de");
        /// <summary>
        /// LK_MEDIUM_1, _2 and _3 are not declared next to each other. The numbers are part of the
        /// names only: there is no array or index, so code that wants the n-th one must name it.
        /// </summary>
        public static Guid PROPERTY_UID_LK_MEDIUM_1 = Guid.Parse("aae8e089-531b-31a7-36ee-dacdf0c8cd29");
        public static Guid PROPERTY_UID_MP_MAINT_PLANT = Guid.Parse("d9bd6e42-cf0a-639e-09c1-bf97a28797f6");
        /// <summary>
        /// PROPERTY_UID_PID_NUMBER and PROPERTY_UID_PID further down are separate keys.
        /// </summary>
        public static Guid PROPERTY_UID_PID_NUMBER = Guid.Parse("dcc8962d-fd45-8ac1-ccb8-b5c2ff603c00");
        public static Guid PROPERTY_UID_FL_NAME = Guid.Parse("53efaaed-9510-70e3-c2ea-81d7da0ca082");
        public static Guid PROPERTY_UID_LK_MEDIUM_2 = Guid.Parse("8292eb58-d069-c5dd-248b-5cfd3deb50e4");
        /// <summary>
        /// EQUIPMENT_DESCRIPTION is one of several description keys, with DESCRIPTION,
        /// MATERIAL_DESCRIPTION, OPERATION_DESCRIPTION, WO_DESCRIPTION, PP_DESCRIPTION and
        /// SC_DESCRIPTION. Each has a distinct Guid.
        /// </summary>
        public static Guid PROPERTY_UID_EQUIPMENT_DESCRIPTION = Guid.Parse("335911f0-6553-f1e5-2fbe-9b8789cc4d30");
        public static Guid PROPERTY_UID_LK_MEDIUM_3 = Guid.Parse("74581cee-a21a-a2aa-3a53-d55ff153ae0e");
        public static Guid PROPERTY_UID_LK_SUBSYSTEM = Guid.Parse("0e89d054-1276-275d-335a-7bcb559e8820");
        public static Guid PROPERTY_UID_SHOW_ON_PRECOM = Guid.Parse("ff53d0ea-21e4-4430-995b-3394d17dbe14");
        public static Guid PROPERTY_UID_VISIBLE_ACS = Guid.Parse("4e8cd66e-8598-49fd-b375-2b28cb34f731");
        /// <summary>
        /// The _FILTER keys from here on each hold their own Guid. WORKORDER_FILTER,
        /// WORKORDERDESCR_FILTER and WORKORDERMILESTONE_FILTER differ even though their names share
        /// a stem.
        /// </summary>
        public static Guid PROPERTY_UID_EQUIPMENTGROUP_FILTER = Guid.Parse("24167957-fce8-44ac-960b-6cb555cca71b");
        public static Guid PROPERTY_UID_PLANNERS_FILTER = Guid.Parse("b2c86576-3c06-4107-953b-1a13aa68be6c");
        public static Guid PROPERTY_UID_PUNCHPOINTS_FILTER = Guid.Parse("9bac348e-1829-4e28-bc9d-340f1c9a6c23");
        public static Guid PROPERTY_UID_EQUIPMENTTYPE_FILTER = Guid.Parse("fbb2e8b6-50d9-42ee-8470-e4aa627098a3");
        public static Guid PROPERTY_UID_SYSTEM_FILTER = Guid.Parse("435d53c5-1afb-410c-a430-cddbcf0c1287");
        public static Guid PROPERTY_UID_SUBSYSTEM_FILTER = Guid.Parse("114f5704-c677-4588-9bbe-40826b42d83f");
        public static Guid PROPERTY_UID_PLANT_FILTER = Guid.Parse("8bab8f02-b31f-4ee5-b91b-42ec4c4e4843");
        public static Guid PROPERTY_UID_WORKORDERDESCR_FILTER = Guid.Parse("19b13bb9-7b3b-4f8e-afc0-06059f9fdf89");
        public static Guid PROPERTY_UID_OPERATION_FILTER = Guid.Parse("c0b4492d-bda0-4197-b799-89b546d3c905");
        public static Guid PROPERTY_UID_WORKORDER_FILTER = Guid.Parse("6a082cdc-2c93-4b22-8ffb-6665a9d4916e");
        public static Guid PROPERTY_UID_CONTRACTOR_FILTER = Guid.Parse("6c8619b0-7856-4678-870b-774a4fedb4f3");
        /// <summary>
        /// PROPERTY_UID_LK_PROJECT sits inside the run of _FILTER keys but has no such suffix. Its
        /// place in the file groups nothing. It is also distinct from LK_PROJECT_ENGINEERING and
        /// LK_PROJECT_TURNAROUND.
        /// </summary>
        public static Guid PROPERTY_UID_LK_PROJECT = Guid.Parse("02506a33-bb38-4eb6-8722-4daa37e2d31c");
        public static Guid PROPERTY_UID_TAGNAME_FILTER = Guid.Parse("228a8837-22fb-42f9-8dc4-dd12d22c480a");
        public static Guid PROPERTY_UID_ZONE_FILTER = Guid.Parse("db71b3a7-cdd7-4394-8807-bc92548f384e");
        public static Guid PROPERTY_UID_WORKORDERMILESTONE_FILTER = Guid.Parse("fe3cbd0f-effa-4639-8e47-c3ea58598b1e");
        /// <summary>
        /// AMOUNT_OF_PUNCHPOINTS is a stored key of its own. The class does not count punch points
        /// or derive this value from PUNCHPOINTS_FILTER.
        /// </summary>
        public static Guid PROPERTY_UID_AMOUNT_OF_PUNCHPOINTS = Guid.Parse("9c04af55-adc1-1023-5b06-a66e44ade8bf");
        public static Guid PROPERTY_UID_COMMISSIONING_STATUS = Guid.Parse("3da0d58c-6045-4e8c-905c-4470f7f217a5");
        public static Guid PROPERTY_UID_COMMENT = Guid.Parse("5fff4b9b-8573-30a4-345c-7c0dd4430500");
        public static Guid PROPERTY_UID_OP_STATUS_XML = Guid.Parse("e30dc042-59db-406e-9536-d6fb748092ba");
        public static Guid PROPERTY_UID_DELIVERY_STATUS = Guid.Parse("dd24a997-b5e0-45d2-b680-8e3f5ea9ef9a");
        public static Guid PROPERTY_UID_RECEIVER = Guid.Parse("7f89d0a3-a7f3-46a0-92c5-ce8e4428292c");
        public static Guid PROPERTY_UID_SENDER = Guid.Parse("92c44833-a2d2-4c5b-928e-87cfebeb981c");
        public static Guid PROPERTY_UID_DANGER_CATEGORY = Guid.Parse("31b373d2-23f3-4600-85b9-520dbb680194");
        public static Guid PROPERTY_UID_DELIVERY_NUMBER = Guid.Parse("71dfa20f-cf08-4aa6-bc2c-d8949d718ce1");
        /// <summary>
        /// The delivery keys DELIVERY_STATUS, DELIVERY_NUMBER, DELIVERY_TYPE, DELIVERY_MEDIUM and
        /// LK_DELIVERY are all separate Guids. LK_DELIVERY, declared further down, differs from
        /// DELIVERY_NUMBER.
        /// </summary>
        public static Guid PROPERTY_UID_DELIVERY_TYPE = Guid.Parse("9869e555-ccbb-4659-ae97-c166fcd6edd7");
        public static Guid PROPERTY_UID_NUMBER_PLATE_TRUCK = Guid.Parse("facfefcc-bf66-49bb-8822-4153dffb546b");
        public static Guid PROPERTY_UID_DELIVERY_MEDIUM = Guid.Parse("d4067ee9-032c-4bf3-9979-76d8e305324a");
        public static Guid PROPERTY_UID_TRANSPORT_NUMBER = Guid.Parse("8235ed1d-2d44-422d-81b3-93564e8d7983");
        public static Guid PROPERTY_UID_LK_TRANSPORT_STATION = Guid.Parse("9c054087-a605-43a1-8518-7f02a34f9d44");
        public static Guid PROPERTY_UID_TRANSPORT_CONTACT = Guid.Parse("fd6997d1-d763-4267-bf0a-e9961c27087a");
        public static Guid PROPERTY_UID_GEO = Guid.Parse("cf92296e-65a4-44f6-b340-719d2eeb2003");
        /// <summary>
        /// EQUIPMENT_NUMBER, LK_EQUIPMENT_NUMBER and LK_EQUIPMENT are three distinct keys. The LK_
        /// variant is not this value under another name.
        /// </summary>
        public static Guid PROPERTY_UID_EQUIPMENT_NUMBER = Guid.Parse("d8dcae8e-65ea-9144-e56f-174e80253db4");
        public static Guid PROPERTY_UID_GRID_CODE = Guid.Parse("73961424-febe-7050-9bdc-ebee3bb7dcfd");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_TYPE = Guid.Parse("ae15f4cd-6777-5c58-82ca-680ec174fdf2");
        public static Guid PROPERTY_UID_LK_FUNCTIONAL_LOCATION = Guid.Parse("4f6619bc-28fb-2e84-cbec-bc8629cda13d");
        public static Guid PROPERTY_UID_LOCATION_HEIGHT = Guid.Parse("47c74cca-6391-04a0-dae8-bd358446ada5");
        public static Guid PROPERTY_UID_LOCATION_STAGE = Guid.Parse("6f3669cd-2ab7-dbdf-ee2d-e24115817306");
        public static Guid PROPERTY_UID_DELAY_STATUS = Guid.Parse("aa3338bb-b942-290d-c449-2307cad03175");
        public static Guid PROPERTY_UID_LK_DELIVERY = Guid.Parse("eb11af6d-515c-44b5-8afc-0c23064b68d3");
        public static Guid PROPERTY_UID_PRIORITY_SAP = Guid.Parse("f6702bca-117d-0a61-090f-0279d5e5d4a0");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_GROUP = Guid.Parse("8d12b855-9473-69e4-a116-98e3686334f3");
        public static Guid PROPERTY_UID_PID = Guid.Parse("d24987a1-bb71-10b2-b8b4-06eb9216a7af");
        public static Guid PROPERTY_UID_PARENT_POI_GROUP_ID = Guid.Parse("abc9c0b2-ac1d-451f-9013-bf24e38ee311");
        public static Guid PROPERTY_UID_POI_GROUP_ID = Guid.Parse("171fd16b-d091-4028-b000-b490cdfa124d");
        public static Guid PROPERTY_UID_LK_JOB_TYPE = Guid.Parse("2e19ac76-ab31-4b51-ac88-cccdae8bb3d7");
        public static Guid PROPERTY_UID_FREETEXT = Guid.Parse("d0b4a7db-e2f4-4d15-b0d9-8b8833c5b77f");
        public static Guid PROPERTY_UID_LK_JOB_TYPE_QUERY = Guid.Parse("fde437c4-d5aa-42ae-a19b-7e8c7d1f5b02");
        public static Guid PROPERTY_UID_DESCRIPTION = Guid.Parse("8751947a-31df-4f5b-80e4-1c467a45bd93");
        public static Guid PROPERTY_UID_REQUIREMENT_QUANTITY = Guid.Parse("733a2c1e-ea79-87fa-ee04-0aa4ed4126a0");
        public static Guid PROPERTY_UID_BASE_UNIT_OF_MEASURE = Guid.Parse("b95d40e6-676a-a7b3-c07c-9a5161aaf0ce");
        public static Guid PROPERTY_UID_ITEM_NUMBER = Guid.Parse("c3e040fb-8cfd-1d28-fc21-7807d30da237");
        public static Guid PROPERTY_UID_MATERIAL_NUMBER = Guid.Parse("dc4f90c7-5248-2ff2-f1ff-a1b2f00e0401");
        public static Guid PROPERTY_UID_ITEM_CATEGORY = Guid.Parse("974510fc-6210-567a-2243-bda05093e5a0");
        /// <summary>
        /// LK_OPERATION_NUMBER and LK_WORKORDER_NUMBER differ from OPERATION_NUMBER and
        /// WORKORDER_NUMBER further down, and from LK_WORKORDER.
        /// </summary>
        public static Guid PROPERTY_UID_LK_OPERATION_NUMBER = Guid.Parse("21755eec-19b2-07dc-486e-18d310bf164f");
        public static Guid PROPERTY_UID_LK_WORKORDER_NUMBER = Guid.Parse("b200d8ca-53ee-7825-49d8-ab0072fa6c08");
        public static Guid PROPERTY_UID_MATERIAL_DESCRIPTION = Guid.Parse("126c7a33-e998-9337-a1ab-18d8b4a9a668");
        /// <summary>
        /// NOTIFICATION_SHORT_TEXT is separate from PROPERTY_UID_SHORT_TEXT above. The same goes
        /// for LONGTEXT and FREETEXT further down.
        /// </summary>
        public static Guid PROPERTY_UID_NOTIFICATION_SHORT_TEXT = Guid.Parse("1b2e224b-ee6a-5467-f815-dd38ade4dd67");
        public static Guid PROPERTY_UID_NOTIFICATION_NUMBER = Guid.Parse("7703a654-582d-a768-410c-d56ff00580a4");
        /// <summary>
        /// One of three early-start keys, alongside the DALVAVO and PRIMAVERA variants. Each is its
        /// own identifier.
        /// </summary>
        public static Guid PROPERTY_UID_EARLY_START_SAP = Guid.Parse("5e4a04c8-1df1-a63b-bb84-fdd62e322d18");
        public static Guid PROPERTY_UID_PREVIOUSVALUE = Guid.Parse("3c2f302f-6e9d-4303-ac57-efdcde66b310");
        public static Guid PROPERTY_UID_CRITICAL = Guid.Parse("d2d3ba5f-2f58-4b3a-af8e-4a997a306f6a");
        public static Guid PROPERTY_UID_EARLY_START_DALVAVO = Guid.Parse("eafa4be2-2252-7a88-81ad-656f8ce3c639");
        public static Guid PROPERTY_UID_OPERATION_NUMBER = Guid.Parse("5181f603-9e28-4628-7eac-7c92bda28c2b");
        /// <summary>
        /// The uppercase hex parses to the same value as its lowercase spelling.
        /// PROPERTY_UID_ACTIVITY.ToString() returns "b5977b8d-2ad2-454e-981f-fb234bf8c148", so
        /// comparing that string with the literal as written fails unless the comparison ignores
        /// case.
        /// </summary>
        public static Guid PROPERTY_UID_ACTIVITY = Guid.Parse("B5977B8D-2AD2-454E-981F-FB234BF8C148");
        public static Guid PROPERTY_UID_SUBOPERATION = Guid.Parse("84336A27-9943-4AEB-89A3-03CE62A42E3F");
        /// <summary>
        /// The twelve Early/Late Start/Finish keys are scattered between here and the
        /// LATE_FINISH_PRIMAVERA key. Search by name rather than position when changing one.
        /// </summary>
        public static Guid PROPERTY_UID_LATE_FINISH_SAP = Guid.Parse("a8e6b1a2-6ebb-d131-0617-9ef521914fdc");
        /// <summary>
        /// PROPERTY_UID_FINISHED and PROPERTY_UID_STARTED further down are independent keys. The
        /// class does not order or check them against each other.
        /// </summary>
        public static Guid PROPERTY_UID_FINISHED = Guid.Parse("9228240a-55bb-4138-a5bf-56d1288f63aa");
        public static Guid PROPERTY_UID_LK_BUDGETARY_USER = Guid.Parse("45d02c3b-ecc7-0615-db50-f4aaf87baffd");
        public static Guid PROPERTY_UID_SC_NUMBER = Guid.Parse("7931a8d6-30c4-4c9c-829e-7b7419679eb1");
        public static Guid PROPERTY_UID_SC_TECHNICAL_COMPANY = Guid.Parse("504bae36-65e7-4fb7-85b4-8dea2b18b778");
        public static Guid PROPERTY_UID_DUPLICATE_AS_SCOPECHANGE = Guid.Parse("800f0147-171d-4ea1-bed9-17ff7b661793");
        public static Guid PROPERTY_UID_LONGTEXT = Guid.Parse("8d319073-35e7-34b4-aa9b-4fd9fd94b437");
        public static Guid PROPERTY_UID_ACTIVITY_CODE = Guid.Parse("0832443c-8744-9159-c0af-fad0fe3e56ac");
        public static Guid PROPERTY_UID_SC_FINANCIAL_DATE = Guid.Parse("444d0040-551d-46ab-ad6a-56b66f0c94b1");
        public static Guid PROPERTY_UID_EXCEEDING_DECINED = Guid.Parse("69387bea-7d70-4356-ab33-9b0bd4028bfe");
        public static Guid PROPERTY_UID_LATE_FINISH_DALVAVO = Guid.Parse("ff321473-de0b-70f0-c629-e607e4cbc879");
        public static Guid PROPERTY_UID_WORKCENTER = Guid.Parse("cbfa3577-1c4f-8d27-4416-2b7f69c3ed49");
        public static Guid PROPERTY_UID_PLANNER = Guid.Parse("c2fb9275-ddce-415e-b423-51358627d071");
        /// <summary>
        /// The 100 in SC_100_SPENT and the 80 in SC_80_SPENT further down are part of the names
        /// only. Nothing here derives them from PROPERTY_UID_SC_PERCENTAGE_SPENT.
        /// </summary>
        public static Guid PROPERTY_UID_SC_100_SPENT = Guid.Parse("a33ed4e7-5d2b-4279-b93a-c621729b6dbc");
        public static Guid PROPERTY_UID_DELAYED = Guid.Parse("6616edbb-66c4-9fbe-91d9-056d92c633b1");
        /// <summary>
        /// Values and their units live under separate keys: WORK with WORK_UNIT, and DURATION with
        /// DURATION_UNIT. WORK_PERCENTAGE is another separate key, and the class pairs none of them
        /// in code.
        /// </summary>
        public static Guid PROPERTY_UID_WORK = Guid.Parse("1a904bcb-7751-ee57-2d62-673efb11b5a8");
        public static Guid PROPERTY_UID_LK_PREDECESSOR = Guid.Parse("b2eed875-8af8-0e76-522c-7a79916fa350");
        /// <summary>
        /// SC_FINANCIAL_ and SC_TECHNICAL_ each have DATE, USER, COMPANY, APPROVED and DECLINED
        /// keys, and SC_ISSUED has USER, DATE and COMPANY keys. They are interleaved here, and
        /// every one holds its own Guid.
        /// </summary>
        public static Guid PROPERTY_UID_SC_FINANCIAL_USER = Guid.Parse("9e01bb63-7dc2-40a0-b2fd-ab2448b334c0");
        public static Guid PROPERTY_UID_PERMIT_CODE = Guid.Parse("e7ae2afc-eff5-ccdd-2730-caab6f3f3ad4");
        public static Guid PROPERTY_UID_NUMBER_OF_RESOURCES = Guid.Parse("9b8ef1b6-b573-e4e8-84e7-a03d55288589");
        public static Guid PROPERTY_UID_SC_TECHNICAL_DECLINED = Guid.Parse("1e903793-d946-4255-974f-dd90b98dd4fb");
        public static Guid PROPERTY_UID_STARTED = Guid.Parse("a1ddf9a6-2797-49fb-8143-dfcb35a922f7");
        /// <summary>
        /// TYPE_OF_RELATIONSHIP and LK_PREDECESSOR are separate keys. This class does not record
        /// that one qualifies the other.
        /// </summary>
        public static Guid PROPERTY_UID_TYPE_OF_RELATIONSHIP = Guid.Parse("2890e6f7-5299-4738-edfa-7a0240617998");
        public static Guid PROPERTY_UID_SUM_OF_TIMESHEETS = Guid.Parse("d7757173-21a2-1963-93c8-c483ace7df16");
        public static Guid PROPERTY_UID_SC_ISSUED_USER = Guid.Parse("70600c93-6c3f-4e54-8ba7-f543153cb7cb");
        public static Guid PROPERTY_UID_EARLY_START_PRIMAVERA = Guid.Parse("e733bafb-eedc-9fbc-1698-a00cbe8f2403");
        public static Guid PROPERTY_UID_OPERATION_DESCRIPTION = Guid.Parse("8e708e97-84cf-f8da-eeab-3cf09166b0d3");
        public static Guid PROPERTY_UID_AFFECTS_SCHEDULE = Guid.Parse("a48e4505-09eb-4b95-8c93-56c17ae9a2cf");
        public static Guid PROPERTY_UID_SC_80_SPENT = Guid.Parse("132bd5b7-c6e4-4dbd-bd16-3bb5711ba5f8");
        public static Guid PROPERTY_UID_LK_COMMISSIONING_TASK = Guid.Parse("3b94a9eb-d3ae-4e62-a531-ba0930cf9a65");
        public static Guid PROPERTY_UID_LK_FEEDBACK_LOGIN = Guid.Parse("68c5f207-ae59-07d2-9502-883fb37e2017");
        public static Guid PROPERTY_UID_DURATION_UNIT = Guid.Parse("9b1bfa3d-15fc-7425-9903-9e78216cdb54");
        public static Guid PROPERTY_UID_DURATION = Guid.Parse("df5fa5dd-2ac3-5613-e927-aa976ff91733");
        public static Guid PROPERTY_UID_CURRENCY_UNIT = Guid.Parse("bfc00ad0-f757-4846-aeb2-61f0ef736bff");
        public static Guid PROPERTY_UID_PRIMAVERA_EXPORT = Guid.Parse("cd071bdc-d3b7-a3d8-b644-3d063fc449c3");
        public static Guid PROPERTY_UID_SC_FINANCIAL_COMPANY = Guid.Parse("0ec19825-4f22-47f7-8d3d-b1fbb2e613b5");
        public static Guid PROPERTY_UID_LATE_START_SAP = Guid.Parse("980c8f8d-389a-d15b-21c6-ab0a73ab3e7b");
        public static Guid PROPERTY_UID_SC_DESCRIPTION = Guid.Parse("58baa30f-cefa-4d3a-87ed-94faeacf41fa");
        public static Guid PROPERTY_UID_SC_TECHNICAL_USER = Guid.Parse("57486b3f-1574-4e6b-b860-a686dd87c184");
        public static Guid PROPERTY_UID_RESPONSIBLE_DALVAVO = Guid.Parse("199018ef-0603-29a7-88a4-5c933b2dac1b");
        public static Guid PROPERTY_UID_SC_FINANCIAL_APPROVED = Guid.Parse("07cbe257-aa13-40b6-8730-3692660ed35d");
        public static Guid PROPERTY_UID_WORK_PERCENTAGE = Guid.Parse("81e0dd2f-4c58-b2a7-fed5-7dad3d7831ba");
        public static Guid PROPERTY_UID_SC_ISSUED = Guid.Parse("55bd5a20-e487-4035-a483-68cbef196857");
        /// <summary>
        /// ACTUAL_PRICE, PRICE and PRICE_TYPE are three distinct Guids. No price is computed here.
        /// </summary>
        public static Guid PROPERTY_UID_ACTUAL_PRICE = Guid.Parse("d2f8f62c-d7e2-229f-032c-aa84fe56a17f");
        public static Guid PROPERTY_UID_LATE_START_PRIMAVERA = Guid.Parse("91881dd6-a8c9-3cd5-dfa8-75a4c941d0e3");
        public static Guid PROPERTY_UID_SC_ISSUED_DATE = Guid.Parse("9d485157-b247-48ea-ab1a-8744858ec368");
        public static Guid PROPERTY_UID_SC_PERCENTAGE_SPENT = Guid.Parse("247d59c2-fba2-44cf-a954-574adea437e0");
        public static Guid PROPERTY_UID_EARLY_FINISH_PRIMAVERA = Guid.Parse("33abf30b-16cb-6181-0380-8b97fc88c597");
        public static Guid PROPERTY_UID_EARLY_FINISH_SAP = Guid.Parse("dbc396c0-5761-4a3b-e86d-638108c6a7ab");
        public static Guid PROPERTY_UID_PRICE = Guid.Parse("8bc758a4-5f2d-354d-22f9-a3ffa8a28171");
        public static Guid PROPERTY_UID_LATE_START_DALVAVO = Guid.Parse("795c3a60-b8f1-7ff4-c3f6-9dc8fbdd99ce");
        public static Guid PROPERTY_UID_EARLY_FINISH_DALVAVO = Guid.Parse("cc1796c1-bda5-6815-6d31-15315563c602");
        public static Guid PROPERTY_UID_SC_ISSUED_COMPANY = Guid.Parse("76ab0cbc-b74d-4925-a512-55c314b7c2a1");
        public static Guid PROPERTY_UID_SC_FINANCIAL_DECLINED = Guid.Parse("067f9cce-c0d2-465e-bb71-3d08e6e0510c");
        public static Guid PROPERTY_UID_SC_TECHNICAL_APPROVED = Guid.Parse("e80f3c19-6840-48e1-af9c-3ab04f0f22c7");
        public static Guid PROPERTY_UID_FEEDBACK_TS = Guid.Parse("8b256dbf-20c3-4c53-23ba-4d2fa4e3981b");
        public static Guid PROPERTY_UID_LATE_FINISH_PRIMAVERA = Guid.Parse("c6325b68-fd35-6008-89ab-99854c62013b");
        public static Guid PROPERTY_UID_WORK_UNIT = Guid.Parse("7edb82d0-9f81-a650-7799-a9a91f5c4663");
        public static Guid PROPERTY_UID_SC_TECHNICAL_DATE = Guid.Parse("939ddec0-1c2c-4128-9c79-245125943c61");
        public static Guid PROPERTY_UID_ACCEPTED = Guid.Parse("7f96497b-3073-41f4-a53d-12bf6f346851");
        /// <summary>
        /// The plural PROPERTY_UID_CONTRACTORS is a different key from PROPERTY_UID_LK_CONTRACTOR
        /// near the top.
        /// </summary>
        public static Guid PROPERTY_UID_CONTRACTORS = Guid.Parse("d3c47918-61f4-b981-5f5a-517322eab64e");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_NUMBER = Guid.Parse("c5f994bf-5e4b-8183-9289-5c924de49a60");
        public static Guid PROPERTY_UID_WO_DESCRIPTION = Guid.Parse("916d60ae-1b2f-19f0-453b-fd8dc2fa72b4");
        public static Guid PROPERTY_UID_LK_RESPONSIBILITY = Guid.Parse("09dc4651-565e-59e7-0ad7-d8f3af025122");
        public static Guid PROPERTY_UID_WORKORDER_NUMBER = Guid.Parse("45706d7a-0e93-ad2c-8f05-4aa7847dcb61");
        /// <summary>
        /// PROPERTY_UID_ISSUED has no SC_ prefix and is distinct from PROPERTY_UID_SC_ISSUED.
        /// ACCEPTED and RESOLVED are likewise separate keys.
        /// </summary>
        public static Guid PROPERTY_UID_ISSUED = Guid.Parse("727d8a19-0128-4a9d-bb4a-1df6c9305197");
        public static Guid PROPERTY_UID_LK_OWNER = Guid.Parse("bc1f9fbc-014c-d399-d99c-27e0423cfb95");
        public static Guid PROPERTY_UID_RESOLVED = Guid.Parse("b8b0b854-2c8d-42de-b287-5875d4f24dbb");
        public static Guid PROPERTY_UID_PP_DUEDATE = Guid.Parse("91be6eca-d5c8-4cd9-9dd1-93379800043d");
        public static Guid PROPERTY_UID_LK_EQUIPMENT = Guid.Parse("c723d287-af89-dd80-4382-5c83583fbda9");
        public static Guid PROPERTY_UID_PP_DESCRIPTION = Guid.Parse("a0f8ead9-6ff6-963f-70af-f8ce25cf61ea");
        public static Guid PROPERTY_UID_LK_ACTIVITY = Guid.Parse("b2b929a8-475f-21c8-31b1-64df3f53f94c");
        public static Guid PROPERTY_UID_LK_WORKORDER = Guid.Parse("1fbf70a4-1003-627b-2f1e-8ce7f53778f1");
        public static Guid PROPERTY_UID_PP_NUMBER = Guid.Parse("a579a5a7-36ca-754a-b2b8-09bdf97100a3");
        /// <summary>
        /// INTERVAL_END is declared before INTERVAL_START. Declaration order has no effect, and
        /// nothing here checks that the end follows the start.
        /// </summary>
        public static Guid PROPERTY_UID_INTERVAL_END = Guid.Parse("37d5544b-54a8-414a-bcfd-eba5bd28577c");
        public static Guid PROPERTY_UID_INTERVAL_START = Guid.Parse("0b8f4a2e-99dd-45db-8a82-f2070fb65e22");
        public static Guid PROPERTY_UID_ISLOCKED = Guid.Parse("6f08b80f-99c8-43a5-bcaa-6e5ab4f3a6ba");
        public static Guid PROPERTY_UID_PP_CREATE = Guid.Parse("8c177680-9e38-4f78-99db-3609045534f8");
        /// <summary>
        /// RESOLVE_ALL_PRECOM differs from RESOLVED and from PRECOM_STATUS. Each has its own Guid.
        /// </summary>
        public static Guid PROPERTY_UID_RESOLVE_ALL_PRECOM = Guid.Parse("0a30c8e6-6996-4df5-901b-0861e7f5e84c");
        public static Guid PROPERTY_UID_WBS_ELEMENT = Guid.Parse("8a201c2d-8ab7-359d-e25f-e772c051aa8a");
        public static Guid PROPERTY_UID_REVISION_CODE = Guid.Parse("d788e18c-fe53-ae0a-24e1-2a6cb63f8539");
        public static Guid PROPERTY_UID_PRECOM_STATUS = Guid.Parse("00bd215b-efca-4a6f-86eb-c9b3d6adcf71");
        /// <summary>
        /// MP_UDF_001 and MP_UDF_002 are two unrelated keys. The numeric suffixes form no sequence
        /// the code can loop over.
        /// </summary>
        public static Guid PROPERTY_UID_MP_UDF_001 = Guid.Parse("d9324ae5-812e-d90d-4907-605c1aa8ac36");
        public static Guid PROPERTY_UID_MP_UDF_002 = Guid.Parse("4376dc4b-d50a-94a0-14e8-76017921aa75");
        /// <summary>
        /// This key uses the constructor form with uppercase hex. The result is the same as
        /// Guid.Parse of the lowercase text.
        /// </summary>
        public static Guid SLL_FUNCTIONALITY_TYPE = new Guid("13BB5240-5BC4-43A0-8617-BABE438F1FDA");
        public static Guid PROPERTY_UID_FUNCTIONALITY_TYPE = Guid.Parse("02134086-20D9-40E9-BC57-F3F37F146B9E");
        public static Guid PROPERTY_UID_SEQUENCE = Guid.Parse("0EB67A0B-D4BD-4734-87BC-2AD40BF11B3E");
        /// <summary>
        /// The remaining keys use the Guid string constructor. Like Guid.Parse, it throws
        /// FormatException on a malformed literal during type initialization.
        /// </summary>
        public static Guid PROPERTY_UID_IS_DUPLICATED_SCOPECHANGE = new Guid("df92b15a-d130-4c01-a5a1-c4ec8d13c1b6");
        public static Guid PROPERTY_UID_WEIGHT = new Guid("b2cf8cca-dcf4-4e9e-b909-0762cf921729");
        public static Guid PROPERTY_UID_TECH_STATUS = new Guid("4a110792-2a4a-44ea-8a8c-9f568b474ff8");
        public static Guid SLL_CREATION_STATUS = new Guid("583d13ea-a5ce-48c7-8dce-56879624c58b");
        public static Guid PROPERTY_UID_CREATION_STATUS = new Guid("3050177e-d85c-4015-9dac-4c669f0c34e6");
        /// <summary>
        /// PROPERTY_UID_LIMIT is a different key from PROPERTY_UID_PROJECT_TIMESHEET_LIMIT above.
        /// </summary>
        public static Guid PROPERTY_UID_LIMIT = new Guid("e79086d9-9ac2-41a1-92aa-29c1e5a58dd2");
        /// <summary>
        /// This is the only String member in this part of the class. Nothing here binds the text
        /// "LIMIT" to PROPERTY_UID_LIMIT, and comparing strings with == is case-sensitive, so
        /// "Limit" would not match.
        /// </summary>
        public static String PROPERTY_NAME_LIMIT = "LIMIT";
    }
}
