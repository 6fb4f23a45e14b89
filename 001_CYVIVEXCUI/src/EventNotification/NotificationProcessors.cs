/*
 * Three processors each turn one notification body into a change on the proxy layer, record the
 * outcome in Success and return it. DeleteProcessor marks the body's existing proxy as deleted on
 * import and saves it. RegistrationProcessor passes the body's meta proxy to the CUI.Processors
 * registration processor, saves the new proxy and stores it back on the body. UpdateProcessor
 * flags an existing proxy as ToBeUpdated only when relevant data changed. When the body lacks a
 * usable proxy, it falls back to registration. These processors only ever set Success to true, so
 * a failed save leaves its earlier value.
 */
using System;
using Notification.Models;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// Class <see cref="DeleteProcessor"/> is a <see cref="NotificationProcessor"/> for deleting things.
    /// </summary>
    public class DeleteProcessor : NotificationProcessor
    {
        /// <inheritdoc />
        public DeleteProcessor(InterfaceAdministration ifAdmin, NotificationRequest request, NotificationBody body) : base(ifAdmin, request, body)
        {
        }

        /// <inheritdoc />
        public DeleteProcessor(InterfaceAdminWrapper wrapper, NotificationRequest request, NotificationBody body) : base(wrapper, request, body)
        {
        }

        /// <inheritdoc />
        public override bool Process()
        {
            // Without a CYVIVEX proxy nothing is deleted and Success keeps its prior value, false for
            // a new processor.
            if (this.Body.CyvivexProxy != null)
            {
                // The proxy is marked, then saved. Success mirrors IsSaved, so on a new processor
                // a failed save returns false.
                this.Body.CyvivexProxy.MarkImportDeleted();
                this.Body.CyvivexProxy.Save();
                this.Success = this.Body.CyvivexProxy.IsSaved();
            }

            return this.Success;
        }
    }

    /// <summary>
    /// Class <see cref="RegistrationProcessor"/> is a <see cref="NotificationProcessor"/> for registered things.
    /// </summary>
    public class RegistrationProcessor : NotificationProcessor
    {
        /// <inheritdoc />
        public RegistrationProcessor(InterfaceAdministration ifAdmin, NotificationRequest request, NotificationBody body) : base(ifAdmin, request, body)
        {
        }

        /// <inheritdoc />
        public RegistrationProcessor(InterfaceAdminWrapper wrapper, NotificationRequest request, NotificationBody body) : base(wrapper, request, body)
        {
        }

        /// <inheritdoc />
        public override bool Process()
        {
            // The base constructor already rejects a null Body; a missing MetaProxy leaves Success
            // unchanged.
            if (this.Body != null && this.Body.MetaProxy != null)
            {
                // The fully qualified name selects the other class with the same simple name; it
                // gets the meta proxy as a one-element array.
                CUI.Processors.RegistrationProcessor registrationProcessor = new CUI.Processors.RegistrationProcessor(
                    this.Environment,
                    this.InterfaceAdministration,
                    new ComosMetaProxy[] { this.Body.MetaProxy });
                ComosProxy newproxy;
                // The system UID and type are combined into the identifier for registration;
                // SystemType is read with .Value, so a body without a system type throws here.
                if (registrationProcessor.Process(
                        this.Body.MetaProxy,
                        ComosNames.GetComosUID(this.Body.SystemUid, this.Body.SystemType.Value),
                        this.Body.ComosCDeviceUID,
                        out newproxy))
                {
                    // The new proxy replaces the body's proxy only once it is saved; otherwise the
                    // body keeps its old proxy.
                    newproxy.Save();
                    if (newproxy.IsSaved())
                    {
                        this.Body.CyvivexProxy = newproxy;
                        this.Success = true;
                    }
                }
            }

            return this.Success;
        }
    }

    /// <summary>
    /// Class <see cref="UpdateProcessor"/> is a <see cref="NotificationProcessor"/> for updating things.
    /// </summary>
    public class UpdateProcessor : NotificationProcessor
    {
        /// <inheritdoc />
        public UpdateProcessor(InterfaceAdministration ifAdmin, NotificationRequest request, NotificationBody body) : base(ifAdmin, request, body)
        {
        }

        /// <inheritdoc />
        public UpdateProcessor(InterfaceAdminWrapper wrapper, NotificationRequest request, NotificationBody body) : base(wrapper, request, body)
        {
        }

        /// <inheritdoc />
        public override bool Process()
        {
            // The update path needs an existing proxy, a meta proxy and a non-empty
            // import-direction C-device; lacking any of these, the body is registered instead.
            if (this.Body.CyvivexProxy != null && this.Body.MetaProxy != null
                && !string.IsNullOrEmpty(this.Body.CyvivexProxy.GetComosCDevice(ComosProxy.ImportDirection.Import)))
            {
                // True for name, label or description events, or for spec events whose nested name
                // matches one of the meta proxy's import properties.
                if (this.RelevantDataChanged(this.Body.MetaProxy, this.Body))
                {
                    // The proxy is only flagged with a status here; no values are imported in this
                    // method.
                    this.Body.CyvivexProxy.ImportStatus = ProxyImportStatus.ToBeUpdated;
                    this.Body.CyvivexProxy.Save();
                    if (this.Body.CyvivexProxy.IsSaved())
                    {
                        this.Success = true;
                    }
                }
                else
                {
                    // With no relevant change, the notification counts as handled without touching
                    // the proxy.
                    this.Success = true;
                }
            }
            else
            {
                // This shares the same body, so a successful registration replaces
                // Body.CyvivexProxy for the caller as well.
                RegistrationProcessor regprocessor = new RegistrationProcessor(
                    this.InterfaceAdministration,
                    this.Request,
                    this.Body);
                this.Success = regprocessor.Process();
            }

            return this.Success;
        }
    }
}
