using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// Class <see cref="EventNotificationManager"/>
    /// </summary>
    public class EventNotificationManager
    {
        /// <summary>
        /// Gets the environment to work on.
        /// </summary>
        protected CYVIVEXEnvironment Environment { get; private set; }
        /// <summary>
        /// The constructor is private, so instances can only come from within this class.
        /// </summary>
        private EventNotificationManager(CYVIVEXEnvironment environment)
        {
            this.Environment = environment ?? throw new ArgumentNullException(nameof(environment));
        }

        /// <summary>
        /// Removes all event notifications older than a given number of days.
        /// </summary>
        /// <param name="days">Number of days to keep. Items older than this are removed.</param>
        public void DeleteOutdataEventNotifications(int days)
        {
            // Uses local time for the cutoff; with days = 30 every notification whose creation
            // timestamp is earlier than 30 days before now is removed.
            DateTime now = System.DateTime.Now;
            Query query = Query.CreateTemporaryInstance(this.Environment, EventNotification.SystemMetaClass(this.Environment));
            query.AddSearchCriterion("CTS", -1, now.AddDays(-days), QuerySearchItemOperator.LessThan, true);
            var queriedClasses = query.Evaluate();
            // Saving happens only when marking all items as deleted succeeded, so a partial
            // failure writes nothing.
            if (queriedClasses.DeleteAllItems())
            {
                queriedClasses.SaveAllItems();
            }
        }
    }
}
