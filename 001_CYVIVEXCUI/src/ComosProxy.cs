/*
 * Proxy linking a content object to an object on the COMOS side. Its interface values come in two
 * directions, import and export, and the accessors here go through GetIntefaceValue and
 * SetIntefaceValue, which pick the matching store and fall back to default values when a read
 * fails. UbiquleOnPrepareForSave is a save hook that registers export proxies for COMOS content or
 * marks them when the content is deleted, attaching unsaved proxies so they are saved with it. The
 * service login comes from the proxy's own link, and EvaluateServiceLogin searches for one up the
 * owner chain.
 */
using System;

using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;
using CYVIVEX.Interface;
using CYVIVEX.Content;

namespace CYVIVEX.CUI
{
    public class ComosProxy : Proxy
    {
        /// <summary>
        /// Selects the import or export store for interface values; any other value makes the
        /// getters return default and the setters do nothing.
        /// </summary>
        public enum ImportDirection
        {
            Import=0,
            Export=1
        }

        #region SystemClass

        public static MetaProxy SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_PROXY_ROOT) as MetaProxy;
            }
            else
            {
                return null;
            }
        }

        #endregion SystemClass

        #region IMPORT CREATION

        /// <summary>
        /// Does nothing unless the content implements IComosUbiqule and a suitable meta proxy
        /// exists for its meta class.
        /// </summary>
        public static void UbiquleOnPrepareForSave(ContentClass ubiqule, ObjectUpdatedEventArgs e)
        {
            if (ubiqule is IComosUbiqule)
            {
                var metaProxy = MetaProxyScanner.Instance(ubiqule.Environment).GetSuitableMetaProxy(ubiqule.MetaClass);
                if (metaProxy != null)
                {
                    Proxy proxy = null;
                    if (!ubiqule.IsDeleted)
                    {
                        // A null argument counts as no running interface execution; because of
                        // short-circuiting, registration for export is attempted only for saves
                        // outside an execution, and the default export CDevice is set only when
                        // the registered proxy is a ComosProxy.
                        if (e?.InterfaceExecution == null &&
                            ubiqule.Environment.GetProxyManager().TryRegisterCyvivexObjectForExport(ubiqule, metaProxy, out proxy) &&
                            proxy is ComosProxy)
                        {
                            // create new export object
                            ((ComosProxy)proxy).SetExportComosCDevice();
                        }
                    }
                    else
                    {
                        // For deleted content an existing proxy is loaded and marked
                        // export-deleted; its export status becomes Ignored unless it is already
                        // import-deleted.
                        if (ubiqule.Environment.GetProxyManager().TryLoadProxy(metaProxy, ubiqule, out proxy))
                        {
                            proxy.MarkExportDeleted();
                            if (!proxy.ImportDeleted)
                                proxy.ExportStatus = ProxyExportStatus.Ignored;
                        }
                    }
                    // proxy stays null when registration or loading failed; an unsaved proxy is
                    // added to the content's unsaved children so it goes out with this save.
                    if (proxy != null)
                    {
                        if (!proxy.IsSaved())
                        {
                            ubiqule.AddToUnsavedChildren(proxy);
                        }
                    }
                }
            }
        }

        #endregion IMPORT CREATION

        #region Executions

        public virtual InterfaceExecution CreationExecution
        {
            get { return GetLinkedObject(ComosNames.CREATION_EXECUTION) as InterfaceExecution; }
            set { SetLinkedObject(ComosNames.CREATION_EXECUTION, value); }
        }

        public virtual InterfaceExecution UpdateExecution
        {
            get { return GetLinkedObject(ComosNames.UPDATE_EXECUTION) as InterfaceExecution; }
            set { SetLinkedObject(ComosNames.UPDATE_EXECUTION, value); }
        }

        #endregion Executions

        #region Interface Values

        /// <summary>
        /// Reads one named value from the chosen direction and discards the timestamp; a failed
        /// read gives default(T), so null for strings and DateTime.MinValue for dates.
        /// </summary>
        protected virtual T GetIntefaceValue<T>(ImportDirection type, string name)
        {
            T val;
            DateTime? timeStamp;
            switch (type)
            {
                case ImportDirection.Import:
                    if (TryGetImportValue<T>(name, out val, out timeStamp))
                        return val;
                    break;
                case ImportDirection.Export:
                    if (TryGetExportValue<T>(name, out val, out timeStamp))
                        return val;
                    break;
            }
            return default(T);
        }

        /// <summary>
        /// Indexed variant, used for the multi-language description.
        /// </summary>
        protected virtual T GetIntefaceValue<T>(ImportDirection type, string name, int index)
        {
            T val;
            DateTime? timeStamp;
            switch (type)
            {
                case ImportDirection.Import:
                    if (TryGetImportValue<T>(name, index, out val, out timeStamp))
                        return val;
                    break;
                case ImportDirection.Export:
                    if (TryGetExportValue<T>(name, index, out val, out timeStamp))
                        return val;
                    break;
            }
            return default(T);
        }

        /// <summary>
        /// Writes through the chosen direction's TrySet call, ignoring its result; a null timestamp
        /// is passed on unchanged.
        /// </summary>
        private void SetIntefaceValue<T>(ImportDirection type, string name, T value, DateTime? timeStamp)
        {
            switch (type)
            {
                case ImportDirection.Import:
                    TrySetImportValue<T>(name, value, timeStamp);
                    break;
                case ImportDirection.Export:
                    TrySetExportValue<T>(name, value, timeStamp);
                    break;
            }
        }

        private void SetIntefaceValue<T>(ImportDirection type, string name, int index, T value, DateTime? timeStamp)
        {
            switch (type)
            {
                case ImportDirection.Import:
                    TrySetImportValue<T>(name, index, value, timeStamp);
                    break;
                case ImportDirection.Export:
                    TrySetExportValue<T>(name, index, value, timeStamp);
                    break;
            }
        }

        #endregion Interface Values

        #region ComosUID

        public virtual string GetComosName(ImportDirection type)
        {
            return GetIntefaceValue<string>(type, ComosNames.Name);
        }

        public virtual void SetComosName(ImportDirection type, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.Name, value, timeStamp);
        }

        #endregion ComosUID

        #region Name

        /// <summary>
        /// Always stored in the import direction with no timestamp, whichever direction the other
        /// accessors use.
        /// </summary>
        public virtual string ComosUID
        {
            get
            {
                return GetIntefaceValue<string>(ImportDirection.Import, ComosNames.UID);
            }
            set
            {
                 SetIntefaceValue<string>(ImportDirection.Import, ComosNames.UID, value, null);
            }
        }

        #endregion Name

        #region Label

        public virtual string GetComosLabel(ImportDirection type)
        {
            return this.GetIntefaceValue<string>(type, ComosNames.Label);
        }

        public virtual void SetComosLabel(ImportDirection type, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.Label, value, timeStamp);
        }

        #endregion Label

        #region Comos Description

        public virtual string GetComosDescription(ImportDirection type)
        {
            return this.GetIntefaceValue<string>(type, ComosNames.Description);
        }

        public virtual void SetComosDescription(ImportDirection type, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.Description, value, timeStamp);
        }

        #endregion Comos Description

        #region Multi Language Comos Description

        public virtual string GetComosDescription(ImportDirection type, int index)
        {
            return this.GetIntefaceValue<string>(type, ComosNames.MultiLanguageDescription, index);
        }

        public virtual void SetComosDescription(ImportDirection type, int index, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.MultiLanguageDescription, index, value, timeStamp);
        }

        #endregion Multi Language Comos Description

        #region Comos owner

        /// <summary>
        /// Only the export direction has a fallback: when the stored export owner is null or empty,
        /// the ComosUID of the proxy linked as export owner reference is used, which is that
        /// proxy's import UID.
        /// </summary>
        public virtual string GetComosOwner(ImportDirection type)
        {
            var owner = GetIntefaceValue<string>(type, ComosNames.Owner);
            if (type == ImportDirection.Export && string.IsNullOrEmpty(owner))
            {
                var ownerProxy = GetLinkedObject(ComosNames.Owner + "_EXP_REF") as ComosProxy;
                if (ownerProxy != null)
                {
                    owner = ownerProxy.ComosUID;
                }
            }
            return owner;
        }

        /// <summary>
        /// Also clears the owner reference link of the same direction, so after setting a value an
        /// empty export owner no longer falls back to a previously linked proxy.
        /// </summary>
        public virtual void SetComosOwner(ImportDirection type, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.Owner, value, timeStamp);
            if (type == ImportDirection.Import)
            {
                SetLinkedObject(ComosNames.Owner + "_IMP_REF", null);
            }
            else
            {
                SetLinkedObject(ComosNames.Owner + "_EXP_REF", null);
            }
        }

        #endregion Comos owner

        #region EXPORT CDEVICE

        public virtual string GetComosCDevice(ImportDirection type)
        {
            return GetIntefaceValue<string>(type, ComosNames.CDevice);
        }

        public virtual void SetComosCDevice(ImportDirection type, string value, DateTime? timeStamp = null)
        {
            this.SetIntefaceValue<string>(type, ComosNames.CDevice, value, timeStamp);
        }

        #endregion EXPORT CDEVICE

        #region COMOS CTS

        /// <summary>
        /// Unlike the other setters this one is not virtual and requires the timestamp argument.
        /// </summary>
        public void SetComosCTS(ImportDirection type, DateTime value, DateTime? timeStamp)
        {
            this.SetIntefaceValue<DateTime>(type, ComosNames.CTS, value, timeStamp);
        }

        public virtual DateTime GetComosCTS(ImportDirection type)
        {
            return GetIntefaceValue<DateTime>(type, ComosNames.CTS);    
        }

        #endregion COMOS CTS

        #region ServiceLogin

        /// <summary>
        /// The base lookup is the ServiceLogin link only; GetServiceLogin delegates here, so
        /// overriding this changes both.
        /// </summary>
        [MethodCustomizing(virtualized: true)]
        public virtual ComosLogin GetComosLogin()
        {
            return this.ServiceLogin;
        }

        public virtual ComosLogin GetServiceLogin()
        {
            return GetComosLogin();
        }

        public virtual ComosLogin ServiceLogin
        {
            get { return GetLinkedObject(ComosNames.ServiceLogin) as ComosLogin; }
            set { SetLinkedObject(ComosNames.ServiceLogin, value); }
        }

        public virtual ContentClass Project
        {
            get { return GetLinkedObject(ComosNames.LK_PROJECT) as ContentClass; }
            set { SetLinkedObject(ComosNames.LK_PROJECT, value); }
        }

        /// <summary>
        /// Fills the export CDevice only when it is empty, so a value already present is kept; the
        /// save hook calls this for newly registered export proxies.
        /// </summary>
        public void SetExportComosCDevice()
        {
            if (string.IsNullOrEmpty(GetComosCDevice(ImportDirection.Export)))
            {
                SetComosCDevice(ImportDirection.Export,GetExportCDevice(), null);
            }
        }

        /// <summary>
        /// Picks the first supported CDevice of the meta class: with CDevices "X;Y" the result is
        /// StandardizeComosUID(GetCDeviceUID("X")). Returns null when the meta class is not a
        /// ComosMetaProxy or lists no CDevices.
        /// </summary>
        [MethodCustomizing(virtualized: true)]
        protected virtual string GetExportCDevice()
        {
            var comosMetaProxy = this.MetaClass as ComosMetaProxy;
            if (comosMetaProxy != null)
            {
                var cDevices = comosMetaProxy.SupportedCDevices();
                if (comosMetaProxy != null && cDevices != null && cDevices.Length > 0)
                {
                    return ComosNames.StandardizeComosUID(cDevices[0]);
                }
            }
            return null;
        }

        /// <summary>
        /// Null when there is no target or the target does not implement IComosContent.
        /// </summary>
        public IComosContent ComosTarget
        {
            get
            {
                if (Target != null)
                {
                    var comosContent = Target as IComosContent;
                    if (comosContent != null)
                    {
                        return comosContent;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A null project falls back to the login's linked project; with both null the project link
        /// is set to null.
        /// </summary>
        [MethodCustomizing(virtualized: true)]
        public virtual void SetServiceLoginAndProject(ComosLogin login, ContentClass project)
        {
            this.ServiceLogin = login;
            this.Project = project ?? login?.Project;
        }

        /// <summary>
        /// Walks up the owner chain, at each level preferring the export owner reference over the
        /// import one, and returns the first ServiceLogin found; this proxy's own ServiceLogin is
        /// not consulted.
        /// </summary>
        public virtual ComosLogin EvaluateServiceLogin()
        {
            var owner = GetLinkedObject(ComosNames.Owner + "_EXP_REF") as ComosProxy ?? GetLinkedObject(ComosNames.Owner + "_IMP_REF") as ComosProxy;
            while (owner != null)
            {
                if (owner.ServiceLogin != null)
                    return owner.ServiceLogin;

                owner = owner.GetLinkedObject(ComosNames.Owner + "_EXP_REF") as ComosProxy ?? owner.GetLinkedObject(ComosNames.Owner + "_IMP_REF") as ComosProxy;
            }
            return null;
        }

        #endregion ServiceLogin

        #region TimeBasedConflictManagement

        /// <summary>
        /// Time-based conflict management is switched off for COMOS proxies and for derived types
        /// that do not override this.
        /// </summary>
        public override bool SupportTimeBasedConflictManagement()
        {
            return false;
        }

        #endregion TimeBasedConflictManagement

        #region Errors

        /// <summary>
        /// Writing back requires an export name; an empty or unreadable name disables it.
        /// </summary>
        public virtual bool WriteToExternalEnabled()
        {
            return !string.IsNullOrEmpty(GetComosName(ImportDirection.Export));
        }

        /// <summary>
        /// Automatic import deletion is allowed only while the proxy has a target.
        /// </summary>
        [MethodCustomizing(virtualized: true)]
        public virtual bool AutoImportDeleteEnabled()
        {
            return Target != null;
        }

        #endregion Errors
    }
}
