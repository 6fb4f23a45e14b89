using System.Runtime.Serialization;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// This service parameter concerns the task for scanning for unprocessed notifications.
    /// </summary>
    [DataContract()]
    public class ScanServiceParameter
    {
        /// <summary>
        /// Gets or sets the delay (in seconds) a notification must be old before it is processed.
        /// </summary>
        /// <value>The delay seconds.</value>
        [DataMember]
        public int? ScanDelay
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum scan size, which determines how many items a processed by one scan arttempt.
        /// </summary>
        /// <value>The size of the scan.</value>
        [DataMember]
        public int? ScanSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum number of processed proxies, which will be scheduled for update.
        /// </summary>
        /// <value>The max processed proxies.</value>
        [DataMember]
        public int? MaxProcessedProxies
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum number of processed notifications.
        /// </summary>
        /// <value>The max. processed notifications.</value>
        [DataMember]
        public int? MaxProcessedNotifications
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the idle minutes before the scanner stops, if no items are found.
        /// </summary>
        /// <value>The idle minutes.</value>
        [DataMember]
        public double? IdleMinutes
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanServiceParameter"/> class.
        /// </summary>
        public ScanServiceParameter()
            :
            base()
        {
        }
    }
}
