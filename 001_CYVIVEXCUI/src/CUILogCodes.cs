/*
 * Holds the numeric codes attached to log entries of this module, sorted by regions into
 * debugging, information, exception, warning, error and verbose entries. The DBG, INFO, EXC, WRN,
 * ERR and VER prefixes mostly match the regions, though WRN_PROXY_REGISTRATION sits in the
 * exception region. All members are const ints, and C# copies a const's value into every calling
 * assembly when it is compiled. Changing a number therefore changes what gets logged only after
 * callers are rebuilt, and it no longer matches entries already written.
 */
namespace CYVIVEX.CUI
{
	public static class CUILogCodes
	{
		#region Debugging

		public const int DBG_EXECUTE_PROXY = 200001;

		/// <summary>
		/// Scanner debug codes run from 200029 to 200042. The start and finish of a whole scan are
		/// logged with the information codes 200043 and 200044.
		/// </summary>
		public const int DBG_SCANNER_STARTED = 200029;
		public const int DBG_SCANNER_PROCESSING = 200030;
		public const int DBG_SCANNER_IF_ADMIN_FOUND = 200031;
		public const int DBG_SCANNER_IF_ADMIN_NOT_FOUND = 200032;
		public const int DBG_SCANNER_LOGIN_NOT_FOUND = 200034;
		public const int DBG_SCANNER_TEMPLATE_NOTE_FOUND = 200035;
		public const int DBG_SCANNER_PROCESS_NO_ITEMS_FOUND = 200036;
		public const int DBG_SCANNER_PROCESS_ITEMS_FOUND = 200037;
		public const int DBG_FETCH_TEMPLATE_FROM_COMOS = 200038;
		public const int DBG_SCANNER_MULTIPLE_IF_ADMIN_FOUND = 200039;
		public const int DBG_SCANNER_PROCESS_NO_ITEMS_FOUND_TERMINATE = 200040;
		public const int DBG_SCANNER_TERMINATED = 200041;
		public const int DBG_SCANNER_ZERO_IF_ADMIN_FOUND = 200042;

		public const int DBG_BULK_WRITE_CONFLICT = 103014;
		public const int DBG_BULKREAD = 200210;

		// rest api
		public const int DBG_BULKWRITE = 200211;

		/// <summary>
		/// The REST API operation codes run from 200210 to 200217, with a separate code for each
		/// operation so the calls can be told apart in the log.
		/// </summary>
		public const int DBG_CREATEINSTANCE = 200212;
		public const int DBG_DELETEINSTANCE = 200213;
		public const int DBG_DOCUMENTREAD = 200214;
		public const int DBG_DOCUMENTWRITE = 200215;
		public const int DBG_DOCOBJSREAD = 200216;
		public const int DBG_REVISIONS_READ = 200217;

		// detail and responses
		public const int DBG_BULK_READ_RESPONSE = 200300;

		/// <summary>
		/// Request and response detail codes start at 200300, a separate hundred above the
		/// operation codes.
		/// </summary>
		public const int DBG_BULK_READ_DOCS_RESPONSE = 200301;
		public const int DBG_BULK_READ_REFDOCS_RESPONSE = 200302;
		public const int DBG_BULK_WRITE_REQUEST = 200303;
		public const int DBG_BULK_WRITE_RESPONSE = 200304;

		#endregion Debugging

		#region Information

		/// <summary>Codes for Scan START.</summary>
		public const int INFO_SCAN_START = 200043;

		/// <summary>Scan is completed with n WATCH and Log creations.</summary>
		public const int INFO_SCAN_FINISH = 200044;

		/// <summary>Converting DataTime7 into double failed</summary>
		public const int INFO_CONVERT_DATETIME_TO_DOUBLE = 200045;

		/// <summary>Converting Numeric5 into double failed</summary>
		public const int INFO_CONVERT_NUMERIC_TO_DOUBLE = 200046;

		#endregion Information

		#region Exceptions

		/// <summary>The proxy manager encountered an exception</summary>
		public const int EXC_PROXY_MANAGER = 200005;

		/// <summary>Required file for a specific CYVIVEX object not found. The object is substituted with a Comos object with uid = "00000000-0000-0000-0000-000000000000"</summary>
		public const int EXC_FILE_FAILED_ON_LOADING = 200010;

		/// <summary>Required file for a specific CYVIVEX object not found. The object is substituted with a Comos object with uid = "00000000-0000-0000-0000-000000000000"</summary>
		public const int EXC_FILE_FAILED_ON_CHANGING = 200015;

		/// <summary>
		/// Despite its WRN prefix, this code is in the exception region and the 2001xx block, next
		/// to EXC_POST_EXECUTIONP_ROCESSING and the two ES service client codes.
		/// </summary>
		public const int WRN_PROXY_REGISTRATION = 200100;

		public const int EXC_POST_EXECUTIONP_ROCESSING = 200105;

		public const int EXC_ES_SERVICE_CLIENT_CTOR = 200107;
		public const int EXC_ES_SERVICE_ENQUEUE = 200108;

		/// <summary>
		/// The exception codes from 200200 upward share the 2002xx hundred with the debug codes for
		/// REST API operations, so the level shows only in the constant's name.
		/// </summary>
		public const int EXC_SCAN_NOTIFICATIONS = 200200;

		public const int EXC_PREPROCESS = 200201;

		public const int EXC_WRITE_DATETIME_VALUE = 200202;

		public const int EXC_READ_DOCOBJCS = 200203;
		public const int EXC_READ_REVISIONS = 200204;
		public const int EXC_SET_SERVICE_LOGIN_AND_PROJECT = 200205;

		#endregion Exceptions

		#region Warnings

		/// <summary>
		/// Warning codes start at 200310, in the same 2003xx hundred as the debug response codes
		/// 200300 to 200304, so the hundred alone does not tell a warning from a debug entry.
		/// </summary>
		public const int WRN_RESTAPI_READ_DEVICES = 200310;
		public const int WRN_RESTAPI_READ_DOCUMENTS = 200311;
		public const int WRN_RESTAPI_READ_REF_DOCUMENTS = 200312;

		public const int WRN_RESTAPI_UPDATE = 200311;
		public const int WRN_RESTAPI_CREATE_DEVICE = 200312;
		public const int WRN_RESTAPI_DELETE_DEVICE = 200313;
		public const int WRN_RESTAPI_REVISION_READ = 200320;

		public const int WRN_RESTAPI_DOCUMENT = 200330;
		public const int WRN_RESTAPI_WRITE_DOCUMENT_TO_COMOS = 200331;
		public const int WRN_RESTAPI_GET_DOCOBJS = 200341;

		public const int WRN_BULK_READ = 200342;
		public const int WRN_BULK_READ_EMPTY = 200343;

		#endregion Warnings

		#region ERRORS

		/// <summary>
		/// Error codes open their own 300000 block. The four language-id codes are split by system
		/// (COMOS or CYVIVEX) and by direction (read or write).
		/// </summary>
		public const int ERR_DOCOBJ_PROXY_CREATION = 300001;

		public const int ERR_INVALID_COMOS_LANGUAGE_ID_READ = 300002;
		public const int ERR_INVALID_CYVIVEX_LANGUAGE_ID_READ = 300003;
		public const int ERR_INVALID_COMOS_LANGUAGE_ID_WRITE = 300004;
		public const int ERR_INVALID_CYVIVEX_LANGUAGE_ID_WRITE = 300005;

		#endregion ERRORS

		#region Verbose

		/// <summary>Verbose logging for the ServiceOrchestriator's queue operation performTask.</summary>
		public const int VER_LOCAL_ORCHESTRATOR_QUEUE_PERFORM_TASK = 400001;

		/// <summary>Verbose logging for the ServiceOrchestriator's queue operation addTask.</summary>
		public const int VER_LOCAL_ORCHESTRATOR_QUEUE_ADD_TASK = 400002;

		/// <summary>
		/// Verbose codes use the 400000 block. The scan service and client codes follow on from the
		/// two orchestrator queue codes, up to 400007.
		/// </summary>
		public const int VER_SCANSERVICE_PROCESSOR_STATE = 400003;
		public const int VER_SCANSERVICE_PROCESSOR_RESULT = 400004;
		public const int VER_SCANSERVICE_LAUNCH_JITREAD = 400005;
		public const int VER_SCANSERVICE_SCHEDULE_UPDATE = 400006;

		public const int VER_CLIENT_ADD_TASK = 400007;

		#endregion Verbose
	}
}
