using System;
using System.Linq;
using Notification.Models;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// Class <see cref="NotificationProcessor"/> for processing an event notifiction.
    /// </summary>
    public abstract class NotificationProcessor
    {
        /// <summary>
        /// Processes a command.
        /// </summary>
        /// <returns>Returns whether the command was processed successfully or not.</returns>
        public abstract bool Process();

        /// <summary>
        /// Creates a new instance of <see cref="NotificationProcessor"/>.
        /// </summary>
        /// <param name="ifAdmin"><see cref="InterfaceAdministration"/> to use.</param>
        /// <param name="request"><see cref="NotificationRequest"/> to use.</param>
        /// <param name="body"><see cref="NotificationBody"/> to use.</param>
        public NotificationProcessor(InterfaceAdministration ifAdmin, NotificationRequest request, NotificationBody body)
        {
            // All three arguments are required; a null one throws before any processing.
            this.InterfaceAdministration = ifAdmin ?? throw new ArgumentNullException(nameof(ifAdmin));
            this.Body = body ?? throw new ArgumentNullException(nameof(body));
            this.Request = request ?? throw new ArgumentNullException(nameof(request));
        }

        /// <summary>
        /// Creates a new instance of <see cref="NotificationProcessor"/>.
        /// </summary>
        /// <param name="wrapper"><see cref="InterfaceAdminWrapper"/> to use.</param>
        /// <param name="request"><see cref="NotificationRequest"/> to use.</param>
        /// <param name="body"><see cref="NotificationBody"/> to use.</param>
        public NotificationProcessor(InterfaceAdminWrapper wrapper, NotificationRequest request, NotificationBody body)
        {
            // A null wrapper or a wrapper without an administration both end in the same
            // ArgumentNullException.
            InterfaceAdministration ifAdmin = wrapper?.InterfaceAdministration;
            if (ifAdmin == null)
            {
                throw new ArgumentNullException(nameof(InterfaceAdministration));
            }

            this.InterfaceAdministration = ifAdmin;
            this.Body = body ?? throw new ArgumentNullException(nameof(body));
            this.Request = request ?? throw new ArgumentNullException(nameof(request));
        }

        /// <summary>
        /// Gets the <see cref="InterfaceAdministration"/> of this NotificationProcessor.
        /// </summary>
        protected InterfaceAdministration InterfaceAdministration { get; private set; }

        /// <summary>
        /// Gets the <see cref="NotificationRequest"/> of this NotificationProcessor.
        /// </summary>
        protected NotificationRequest Request { get; private set; }

        /// <summary>
        /// Gets the <see cref="NotificationBody"/> of this NotificationProcessor.
        /// </summary>
        public NotificationBody Body { get; private set; }

        /// <summary>
        /// Gets the <see cref="CYVIVEXEnvironment"/> of this NotificationProcessor.
        /// </summary>
        protected virtual CYVIVEXEnvironment Environment
        {
            get
            {
                return this.InterfaceAdministration.Environment;
            }
        }

        /// <summary>
        /// Gets or sets whether this NotificationProcessor succeeded or failed.
        /// </summary>
        public bool Success { get; protected set; }

        /// <summary>
        /// Checks if relevant data has changed.
        /// </summary>
        /// <param name="metaProxy">The meta-proxy to check.</param>
        /// <param name="body">The body of the notification,</param>
        protected virtual bool RelevantDataChanged(MetaProxy metaProxy, NotificationBody body)
        {
            // Name, label or description changes always count as relevant; specification changes
            // count only when an event's nested name matches a valid nested name of one of the
            // meta proxy's import properties.
            if (metaProxy != null && body != null)
            {
                if (PropertyChanged(body))
                {
                    return true;
                }

                if (SpecChanged(body))
                {
                    var mps = metaProxy.ImportMetaProxyProperties();
                    foreach (Event e in body.Events)
                    {
                        // Events without a nested name cannot match a property and are ignored.
                        if (!string.IsNullOrEmpty(e.NestedName))
                        {
                            foreach (ComosMetaProxyProperty mp in mps.OfType<ComosMetaProxyProperty>())
                            {
                                string nestedName;
                                if (ComosNames.TryGetValidNestedName(mp, out nestedName))
                                {
                                    if (nestedName.Equals(e.NestedName))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if something new was created.
        /// </summary>
        /// <param name="body">Body to check events in.</param>
        public static bool IsNewInstance(NotificationBody body)
        {
            return ContainsEventType(body, NotificationEventType.NewInstance);
        }

        /// <summary>
        /// Checks if something was deleted.
        /// </summary>
        /// <param name="body">Body to check events in.</param>
        public static bool IsToDelete(NotificationBody body)
        {
            return ContainsEventType(body, NotificationEventType.Deleted);
        }

        /// <summary>
        /// Checks if a proxy property was changed.
        /// </summary>
        /// <param name="body">Body to check events in.</param>
        public static bool PropertyChanged(NotificationBody body)
        {
            return ContainsEventType(body, NotificationEventType.NameChanged)
                || ContainsEventType(body, NotificationEventType.LabelChanged)
                || ContainsEventType(body, NotificationEventType.DescriptionChanged);
        }

        /// <summary>
        /// Checks if a specification or specification value was changed.
        /// </summary>
        /// <param name="body">Body to check events in.</param>
        public static bool SpecChanged(NotificationBody body)
        {
            return ContainsEventType(body, NotificationEventType.SpecChanged);
        }

        /// <summary>
        /// Checks if event types are contained in events.
        /// </summary>
        /// <param name="body">Body to check for events.</param>
        /// <param name="type">Event type to check for.</param>
        /// <exception cref="ArgumentNullException" />
        private static bool ContainsEventType(NotificationBody body, NotificationEventType type)
        {
            // A null body throws, while null events simply mean no event type is contained.
            if (body == null)
            {
                throw new ArgumentNullException(nameof(body));
            }

            if (body.Events != null)
            {
                foreach (Event comosNotificationEvent in body.Events)
                {
                    // Events without an event type never match.
                    if (comosNotificationEvent.EventType.HasValue)
                    {
                        if (comosNotificationEvent.EventType.Value == (int)type)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
