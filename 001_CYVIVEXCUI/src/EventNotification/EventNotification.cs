/*
 * Wraps a stored content object whose properties hold one event notification: an integer status, a
 * JSON text content and a DB key. Each accessor looks up its typed property by name and returns a
 * default, or ignores the write, when that property is missing. The Content setter accepts only
 * null, empty, or text that deserializes into a NotificationRequest. The NotificationRequest
 * property serializes and deserializes through Content, so both paths share that check.
 * AutoDeletionAllowed permits deletion only when the status reads as SuccessfullyProcessed or
 * cannot be read at all.
 */
using System;
using Notification.Models;
using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.Service;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// Class <see cref="EventNotification"/> represents an event notification.
    /// </summary>
    public class EventNotification : ContentClass
    {
        /// <summary>
        /// Returns the system-meta-class.
        /// </summary>
        /// <param name="environment">The environment to use.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // The null-conditional covers both a null environment and a missing data factory; in
            // either case no meta-class can be looked up.
            if (environment?.CYVIVEXDataFactory() == null)
            {
                return null;
            }

            // The meta-class is found by the fixed GUID in GuidUtility, the same value
            // IsSystemMetaClass compares against.
            return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.EVENT_NOTIFICATION);
        }

        /// <summary>
        /// Checks if a meta-class is the system-meta-class.
        /// </summary>
        /// <param name="metaClass">Meta-class to check.</param>
        internal static bool IsSystemMetaClass(MetaClass metaClass)
        {
            if (metaClass != null)
            {
                // Only the UID is compared, so any meta-class object carrying that GUID counts as
                // the system one.
                return metaClass.UID.Equals(GuidUtility.EVENT_NOTIFICATION);
            }

            return false;
        }

        /// <summary>
        /// Returns the status of this event notification.
        /// </summary>
        public virtual EventNotificationStatus Status
        {
            get
            {
                // This value is kept when the property is missing or holds an integer outside the
                // enum.
                EventNotificationStatus result = EventNotificationStatus.Unknwon;

                BaseProperty property;
                if (this.TryGetProperty(ComosNames.NOTIFICATON_EVENT_STATUS, typeof(int), out property))
                {
                    // The cast relies on TryGetProperty having matched the requested type
                    // typeof(int).
                    int val = ((Property<int>)property).Value;
                    // For example, a stored 99 that is not a defined member yields Unknwon rather
                    // than an undefined enum value.
                    if (Enum.IsDefined(typeof(EventNotificationStatus), val))
                    {
                        result = (EventNotificationStatus)val;
                    }
                }

                return result;
            }
            set
            {
                BaseProperty property;
                // When the property is missing, the assignment is dropped without any error.
                if (this.TryGetProperty(ComosNames.NOTIFICATON_EVENT_STATUS, typeof(int), out property))
                {
                    ((Property<int>)property).Value = (int)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the content of this event notification.
        /// </summary>
        public virtual string Content
        {
            get
            {
                BaseProperty property;
                if (this.TryGetProperty(ComosNames.NOTIFICATON_CONTENT, typeof(string), out property))
                {
                    return ((Property<string>)property).Value;
                }

                // Null here means the property is missing, as distinct from a stored empty string.
                return null;
            }
            set
            {
                BaseProperty property;
                // Validation runs first, so text that does not parse as a NotificationRequest is
                // dropped and the old value stays.
                if (this.IsValidNotificationRequest(value)
                    && this.TryGetProperty(ComosNames.NOTIFICATON_CONTENT, typeof(string), out property))
                {
                    ((Property<string>)property).Value = value;
                }
            }
        }

        private bool IsValidNotificationRequest(string content)
        {
            // Null or empty is allowed so that Content can be cleared.
            if (string.IsNullOrEmpty(content))
            {
                return true;
            }
            else
            {
                NotificationRequest request;
                // The parsed request is discarded; only whether parsing succeeds matters.
                return JsonDeserializer.TryDeSerialize(content, out request);
            }
        }

        /// <summary>
        /// Gets or sets the content of this event notification as NotificationRequest object.
        /// </summary>
        public virtual NotificationRequest NotificationRequest
        {
            get
            {
                string content = this.Content;
                NotificationRequest request;
                // Returns null both for empty content and for content that fails to parse.
                if (!string.IsNullOrEmpty(content) && JsonDeserializer.TryDeSerialize<NotificationRequest>(content, out request))
                {
                    return request;
                }

                return null;
            }
            set
            {
                string content;
                // If serialization fails, Content is left unchanged; on success the text passes
                // through the Content setter, which parses it again.
                if (JsonDeserializer.TrySerialize(value, out content))
                {
                    this.Content = content;
                }
            }
        }

        /// <summary>
        /// Gets or sets the DB-key of this event notification.
        /// </summary>
        public virtual string DBKey
        {
            get
            {
                BaseProperty property;
                if (this.TryGetProperty(ComosNames.NOTIFICATON_DBKEY, typeof(string), out property))
                {
                    return ((Property<string>)property).Value;
                }

                return null;
            }
            set
            {
                BaseProperty property;
                if (this.TryGetProperty(ComosNames.NOTIFICATON_DBKEY, typeof(string), out property))
                {
                    ((Property<string>)property).Value = value;
                }
            }
        }

        /// <inheritdoc />
        public override bool AutoDeletionAllowed()
        {
            int eventNotificationStatus;
            // If the status cannot be read, the check is skipped and deletion is allowed.
            if (this.TryGetPropertyValue(ComosNames.NOTIFICATON_EVENT_STATUS, out eventNotificationStatus))
            {
                // Any other status, including Unknwon for undefined integers, blocks
                // auto-deletion.
                if (!EventNotificationStatus.SuccessfullyProcessed.Equals(
                    this.ConvertToEventNotificationStatus(eventNotificationStatus)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same mapping as the Status getter: undefined integers become Unknwon.
        /// </summary>
        private EventNotificationStatus ConvertToEventNotificationStatus(int value)
        {
            if (Enum.IsDefined(typeof(EventNotificationStatus), value))
            {
                return (EventNotificationStatus)value;
            }
            else
            {
                return EventNotificationStatus.Unknwon;
            }
        }
    }
}
