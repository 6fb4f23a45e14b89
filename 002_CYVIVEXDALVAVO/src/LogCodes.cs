using System;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Ranges: 4000xx are exceptions, 4010xx are warnings, 4100xx are notifications. Keep new codes
    /// inside their range.
    /// </summary>
    public class LogCodes
    {
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_CREATE_JSON_DATA_ITEM = 400000;
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_IMPORT_JOB = 400001;
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_DISPATCHING_JOB_EXECUTION = 400002;
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_GET_OR_CREATE_USERGROUP = 400003;
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_MANAGE_LOGIN = 400004;
        /// <summary>
        /// --> Exception
        /// </summary>
        public const int EXC_EVALUATE_ROW_COLLECTION = 400005;

        /// <summary>
        /// --> Warning
        /// </summary>
        public const int WRN_CACHE_FUNCTIONALITY = 401000;
        /// <summary>
        /// --> Warning
        /// </summary>
        public const int WRN_JOB_EXECUTION_FAILED = 401002;
        /// <summary>
        /// --> Warning
        /// </summary>
        public const int WRN_LK_PROJECT_TURNAROUND_IS_NULL = 401003;
        /// <summary>
        /// --> Warning
        /// </summary>
        public const int WRN_WALLPAPER_SLOT_IS_NOT_DEFINED = 401004;
        /// <summary>
        /// --> Warning
        /// </summary>
        public const int WRN_WEB_SERIVE_BASE_URL_SYSTEM_SETTING_IS_NULL = 401005;

        /// <summary>
        /// --> Notification
        /// </summary>
        public const int NTF_JOB_STARTED = 410000;
        /// <summary>
        /// --> Notification
        /// </summary>
        public const int NTF_JOB_FINISHED = 410001;
    }

}
