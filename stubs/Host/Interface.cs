// Stand-in for the host platform: the interface module (CYVIVEX.Interface) - meta proxies and
// proxies that stage external data, the proxy manager that turns proxies into content, and
// interface administrations whose executions run their executors. All in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;
using CYVIVEX.Kernel;

namespace CYVIVEX.Interface
{
    public enum InterfaceUpdateModes
    {
        Normal, Import, Export, Remote, Immediate, Synchronize, ReadAll, ExportAll, ExportControl, ExportToExternalSystem, ImportControl, ImportNN,
        ManualAllPickableNecessary, RegisterObjectsInExternalSystem, CheckProxyValidity, EX_DELTAREAD, EX_FULLREAD, EX_WRITE_TOT_COMOS_ALL
    }

    public enum ProxyUpdateModes { None, proxyModeNoUpdate, UsingIdentificationKey, GridImport, Static, Dynamic, Overwrite, Export, Import, Local, Update, UseCOMOS, UseCYVIVEX }

    public enum ProxyImportStatus
    {
        New, Queued, InProcess, Imported, Success, Error, Critical, Conflict, ConfirmedNew, NewCreated, Modified, ToBeUpdated, SkipToNextExecution,
        ReadSucceeded, READ_FROM_COMOS, ObjectNoLongerExistsInCOMOS, IMPORT_ATTRIBUTE
    }

    public enum ProxyExportStatus
    {
        EXPORT_NOT_SET, NotExported, ReadyForExport, EXPORT_READY, InProcess, Processed, Exported, Successful, SuccessSavedToComos, SuccessNoActionNeeded,
        NoUpdate, Ignored, FailedUpdate, FrameworkError, EXPORT_DELETED
    }

    public enum InterfaceExecutionStatus { Scheduled, Executing, Ok, SUCCESSFUL, Failed }

    public interface IExternalPrimaryKey
    {
        string Name { get; }
        object Value { get; }
    }

    public class ExternalPrimaryKey<T> : IExternalPrimaryKey
    {
        public ExternalPrimaryKey(string name, T value) { Name = name; Value = value; }
        public string Name { get; }
        public T Value { get; }
        object IExternalPrimaryKey.Value { get { return Value; } }
    }

    /// <summary>
    /// How one property of a meta proxy maps onto the target class: the proxy property, whether it
    /// is the key, how it updates and the target property (or, for references, the proxy
    /// reference name whose key identifies another proxy).
    /// </summary>
    public class MetaProxyPropertyInfo
    {
        public const int NO_ASSOCIATED_SYSTEM_ATTRIBUT = -1;

        public MetaProxyPropertyInfo(CYVIVEXEnvironment environment, Guid proxyPropertyUID, bool isKey = false, int associatedSystemAttribute = NO_ASSOCIATED_SYSTEM_ATTRIBUT,
            ProxyUpdateModes updateMode = ProxyUpdateModes.GridImport, Guid targetPropertyUID = default(Guid), string referenceName = "")
        {
            Environment = environment;
            ProxyPropertyUID = proxyPropertyUID;
            IsKey = isKey;
            UpdateMode = updateMode;
            TargetPropertyUID = targetPropertyUID;
            ReferenceName = referenceName;
        }

        public CYVIVEXEnvironment Environment { get; }
        public Guid ProxyPropertyUID { get; }
        public bool IsKey { get; }
        public ProxyUpdateModes UpdateMode { get; }
        public Guid TargetPropertyUID { get; }
        public string ReferenceName { get; }

        public string ProxyPropertyName { get { return Environment?.CYVIVEXDataFactory().MetaProperty(ProxyPropertyUID)?.Name; } }
        public string TargetPropertyName { get { return TargetPropertyUID == Guid.Empty ? null : Environment?.CYVIVEXDataFactory().MetaProperty(TargetPropertyUID)?.Name; } }
    }

    /// <summary>A meta class of proxies: its proxy properties and the content class they import into.</summary>
    public class MetaProxy : MetaClass
    {
        readonly List<MetaProxyPropertyInfo> m_proxyProperties = new List<MetaProxyPropertyInfo>();
        MetaClass m_target;

        public MetaClass TargetMetaClass
        {
            get { return m_target ?? (Inheritance as MetaProxy)?.TargetMetaClass; }
        }

        protected void SetTargetType(MetaClass target) { m_target = target; }

        protected void DefineMetaProxyProperties(List<MetaProxyPropertyInfo> properties) { m_proxyProperties.AddRange(properties); }

        /// <summary>This meta proxy's property infos and those of the meta proxies it derives from.</summary>
        public IEnumerable<MetaProxyPropertyInfo> ProxyProperties
        {
            get
            {
                List<MetaProxyPropertyInfo> result = new List<MetaProxyPropertyInfo>(m_proxyProperties);
                int depth = 0;
                for (MetaProxy mp = Inheritance as MetaProxy; mp != null && depth < 64; mp = mp.Inheritance as MetaProxy, depth++)
                    result.AddRange(mp.m_proxyProperties);
                return result;
            }
        }
    }

    /// <summary>
    /// Staged external data: import values by proxy property name, the key, import/export status
    /// and the content object it belongs to.
    /// </summary>
    public class Proxy : ContentClass
    {
        public const string KEY_PROPERTY = "ID";

        public MetaProxy MetaProxy { get { return MetaClass as MetaProxy; } }

        public virtual string Key
        {
            get { return TryGetPropertyValue(KEY_PROPERTY, out object key) ? System.Convert.ToString(key) : null; }
        }

        public ProxyImportStatus ImportStatus
        {
            get { return TryGetPropertyValue("IMPORTSTATUS", out ProxyImportStatus status) ? status : ProxyImportStatus.New; }
            set { TrySetPropertyValue("IMPORTSTATUS", value); }
        }

        public ProxyExportStatus ExportStatus
        {
            get { return TryGetPropertyValue("EXPORTSTATUS", out ProxyExportStatus status) ? status : ProxyExportStatus.EXPORT_NOT_SET; }
            set { TrySetPropertyValue("EXPORTSTATUS", value); }
        }

        public ContentClass Target
        {
            get { return GetLinkedObject("TARGET") as ContentClass; }
            set { SetLinkedObject("TARGET", value); }
        }

        public bool TrySetImportValue(string name, object value)
        {
            TrySetPropertyValue("IMPORT_TS_" + name, DateTime.Now);
            return TrySetPropertyValue(name, value);
        }

        public bool TryGetImportValue<T>(string name, out T value, out DateTime? timeStamp)
        {
            timeStamp = TryGetPropertyValue("IMPORT_TS_" + name, out DateTime ts) ? ts : (DateTime?)null;
            return TryGetPropertyValue(name, out value);
        }
    }

    /// <summary>A proxy of a document, keyed by KEY.</summary>
    public class DocumentProxy : Proxy
    {
        public override string Key
        {
            get { return TryGetPropertyValue("KEY", out object key) ? System.Convert.ToString(key) : null; }
        }

        public virtual string GetPath() { return null; }
    }

    public class ProxyUpdateInformationBase
    {
        public Proxy Proxy { get; set; }
        public ContentClass Target { get; set; }
        public bool Success { get; set; }
    }

    public class ProxyUpdateInformation : ProxyUpdateInformationBase { }

    /// <summary>Finds proxies and turns them into content objects.</summary>
    public class ProxyManager
    {
        readonly CYVIVEXEnvironment m_environment;

        public ProxyManager(CYVIVEXEnvironment environment) { m_environment = environment; }

        IEnumerable<Proxy> ProxiesOf(MetaProxy metaProxy)
        {
            return m_environment.InstancesOf(metaProxy).OfType<Proxy>();
        }

        /// <summary>The proxy of the meta proxy (or derived) whose target is the object.</summary>
        public bool TryLoadProxy(MetaProxy metaProxy, BaseClass target, out Proxy proxy)
        {
            proxy = metaProxy == null || target == null ? null : ProxiesOf(metaProxy).FirstOrDefault(p => p.Target != null && p.Target.UID == target.UID);
            return proxy != null;
        }

        /// <summary>The stored proxy whose keys match, or a new unsaved one holding the keys.</summary>
        public Proxy FindOrPrepareProxy(MetaProxy metaProxy, IExternalPrimaryKey[] keys)
        {
            if (metaProxy == null) return null;
            Proxy proxy = ProxiesOf(metaProxy).FirstOrDefault(p => keys.All(k => p.TryGetPropertyValue(k.Name, out object v) && Equals(System.Convert.ToString(v), System.Convert.ToString(k.Value))));
            if (proxy == null)
            {
                proxy = metaProxy.CreateNewInstance() as Proxy;
                foreach (IExternalPrimaryKey key in keys) proxy?.TrySetImportValue(key.Name, key.Value);
            }
            return proxy;
        }

        /// <summary>
        /// Creates or updates each proxy's content object from its import values: mapped values are
        /// copied to the target properties, references resolve the referenced proxy's content, and
        /// the proxy is marked imported.
        /// </summary>
        public IList<ProxyUpdateInformation> UpdateProxyToCyvivex(IEnumerable<Proxy> proxies)
        {
            List<ProxyUpdateInformation> result = new List<ProxyUpdateInformation>();
            foreach (Proxy proxy in (proxies ?? Enumerable.Empty<Proxy>()).ToList())
            {
                ProxyUpdateInformation info = new ProxyUpdateInformation { Proxy = proxy };
                try
                {
                    MetaProxy metaProxy = proxy.MetaProxy;
                    MetaClass targetClass = metaProxy?.TargetMetaClass;
                    if (targetClass != null)
                    {
                        ContentClass target = proxy.Target ?? FindTargetByKey(metaProxy, proxy) ?? targetClass.CreateNewInstance() as ContentClass;
                        foreach (MetaProxyPropertyInfo property in metaProxy.ProxyProperties)
                        {
                            string targetName = property.TargetPropertyName;
                            if (targetName == null || property.UpdateMode == ProxyUpdateModes.proxyModeNoUpdate) continue;
                            if (!string.IsNullOrEmpty(property.ReferenceName))
                            {
                                if (proxy.GetLinkedObject(property.ReferenceName + "_IMP_REF") is Proxy referenced && referenced.Target != null)
                                    target.TrySetPropertyValue<BaseClass>(targetName, referenced.Target);
                            }
                            else if (property.ProxyPropertyName != null && proxy.TryGetPropertyValue(property.ProxyPropertyName, out object value))
                            {
                                target.TrySetPropertyValue(targetName, value);
                            }
                        }
                        target.Save();
                        proxy.Target = target;
                        proxy.ImportStatus = ProxyImportStatus.Imported;
                        proxy.Save();
                        info.Target = target;
                        info.Success = true;
                    }
                }
                catch (Exception e)
                {
                    proxy.ImportStatus = ProxyImportStatus.Error;
                    proxy.Save();
                    CYVIVEXKernel.LogException(0, this, e);
                }
                result.Add(info);
            }
            return result;
        }

        ContentClass FindTargetByKey(MetaProxy metaProxy, Proxy proxy)
        {
            MetaProxyPropertyInfo key = metaProxy.ProxyProperties.FirstOrDefault(p => p.IsKey && p.TargetPropertyName != null);
            if (key == null || !proxy.TryGetPropertyValue(key.ProxyPropertyName, out object keyValue)) return null;
            return m_environment.InstancesOf(metaProxy.TargetMetaClass).OfType<ContentClass>()
                .FirstOrDefault(c => c.TryGetPropertyValue(key.TargetPropertyName, out object v) && Equals(System.Convert.ToString(v), System.Convert.ToString(keyValue)));
        }
    }

    public interface IProxyScanner
    {
        IEnumerable<Proxy> Scan();
    }

    public interface IInterfaceExecutor
    {
        IList<ProxyUpdateInformationBase> Execute();
    }

    public interface IExtendedInterfaceExecutor : IInterfaceExecutor
    {
        Dictionary<string, object> Attributes { get; set; }
    }

    public interface IInterfaceExecutionParameter { }

    /// <summary>Base of the executors that work on the proxies their scanners find.</summary>
    public class InterfaceExecutionBase : IInterfaceExecutor
    {
        public InterfaceExecutionBase(CYVIVEXEnvironment environment) { Environment = environment; }

        public InterfaceExecutionBase(InterfaceExecution execution) : this(execution?.Environment) { Execution = execution; }

        public CYVIVEXEnvironment Environment { get; }
        public InterfaceExecution Execution { get; }
        public IEnumerable<MetaProxy> TargetMetaProxies { get; set; } = new List<MetaProxy>();

        /// <summary>The proxies the scanners of the target meta proxies find.</summary>
        protected IEnumerable<Proxy> Proxies
        {
            get
            {
                List<Proxy> result = new List<Proxy>();
                foreach (MetaProxy metaProxy in TargetMetaProxies ?? Enumerable.Empty<MetaProxy>())
                {
                    IProxyScanner scanner = GetProxyScannerInstance(metaProxy);
                    if (scanner != null) result.AddRange(scanner.Scan());
                }
                return result;
            }
        }

        protected ProxyManager CreateProxyManagerInstance() { return Environment.GetProxyManager(); }

        public virtual IList<ProxyUpdateInformationBase> Execute() { return new List<ProxyUpdateInformationBase>(); }

        protected virtual IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy) { return null; }
    }

    /// <summary>The host's import executor: turns the queued proxies of the target meta proxies into content.</summary>
    public class ImportExecutor : InterfaceExecutionBase, IExtendedInterfaceExecutor
    {
        public ImportExecutor(InterfaceExecution execution) : base(execution) { }

        public Dictionary<string, object> Attributes { get; set; }

        public override IList<ProxyUpdateInformationBase> Execute()
        {
            return CreateProxyManagerInstance().UpdateProxyToCyvivex(Proxies).Cast<ProxyUpdateInformationBase>().ToList();
        }

        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            return new Scanner.ProxyByImportStatusScanner(metaProxy, ProxyImportStatus.Queued);
        }
    }

    /// <summary>
    /// An interface administration: a meta class whose instances are executions. Execute runs an
    /// execution at once; Schedule stores one for the host's run of pending executions.
    /// </summary>
    public class InterfaceAdministration : MetaClass
    {
        /// <summary>The meta proxies related to this administration (SYSREL_INTERFACE_ADMIN_METAPROXY).</summary>
        public IEnumerable<MetaProxy> MetaProxies
        {
            get
            {
                List<MetaProxy> result = new List<MetaProxy>();
                int depth = 0;
                for (MetaClass mc = this; mc != null && depth < 64; mc = mc.Inheritance, depth++)
                    result.AddRange(mc.RelatedObjects("SYSREL_INTERFACE_ADMIN_METAPROXY").OfType<MetaProxy>());
                return result;
            }
        }

        public bool Schedule(InterfaceUpdateModes mode, DateTime? timeStamp, out InterfaceExecution execution)
        {
            execution = CreateNewInstance() as InterfaceExecution;
            if (execution == null) return false;
            execution.Mode = mode;
            execution.ScheduledTimeStamp = timeStamp;
            execution.Status = InterfaceExecutionStatus.Scheduled;
            execution.Save();
            return true;
        }

        public InterfaceExecution Execute(InterfaceUpdateModes mode, Dictionary<string, object> attributes)
        {
            InterfaceExecution execution = CreateNewInstance() as InterfaceExecution;
            if (execution == null) return null;
            execution.Mode = mode;
            execution.Attributes = attributes ?? new Dictionary<string, object>();
            execution.Save();
            execution.Run();
            return execution;
        }
    }

    /// <summary>
    /// One run of an interface administration. Its mode picks the executors: Import reads from
    /// external (and imports when the reader asks for it), Remote imports the queued proxies,
    /// Export exports and writes, Immediate dispatches.
    /// </summary>
    public class InterfaceExecution : ContentClass
    {
        public InterfaceUpdateModes Mode
        {
            get { return TryGetPropertyValue("MODE", out InterfaceUpdateModes m) ? m : InterfaceUpdateModes.Normal; }
            set { TrySetPropertyValue("MODE", value); }
        }

        public InterfaceExecutionStatus Status
        {
            get { return TryGetPropertyValue("STATUS", out InterfaceExecutionStatus s) ? s : InterfaceExecutionStatus.Scheduled; }
            set { TrySetPropertyValue("STATUS", value); }
        }

        public DateTime? ScheduledTimeStamp
        {
            get { return TryGetPropertyValue("SCHEDULED_TS", out DateTime ts) ? ts : (DateTime?)null; }
            set { TrySetPropertyValue("SCHEDULED_TS", value); }
        }

        public virtual string DETAILS
        {
            get { return TryGetPropertyValue("DETAILS", out string v) ? v : null; }
            set { TrySetPropertyValue("DETAILS", value); }
        }

        public Dictionary<string, object> Attributes { get; set; } = new Dictionary<string, object>();

        public InterfaceAdministration Administration { get { return MetaClass as InterfaceAdministration; } }

        /// <summary>Results of the executors of the last run.</summary>
        public List<ProxyUpdateInformationBase> Results { get; } = new List<ProxyUpdateInformationBase>();

        protected virtual IInterfaceExecutor GetExternalDataReader() { return null; }
        protected virtual IInterfaceExecutor GetExternalDataWriter() { return null; }
        protected virtual IInterfaceExecutor GetExportExecutor() { return null; }
        protected virtual IInterfaceExecutor GetImportExecutor() { return null; }
        protected virtual IInterfaceExecutor GetExternalPollingExecutor() { return null; }
        protected virtual IInterfaceExecutor GetDispatchingExecutor() { return null; }

        /// <summary>Should an import follow the read (asked of the reader's orchestrator).</summary>
        protected virtual bool ImportAfterRead() { return Attributes.ContainsKey(InterfaceExecutionKeys.AUTO_IMPORT); }

        IEnumerable<IInterfaceExecutor> ExecutorsForMode()
        {
            switch (Mode)
            {
                case InterfaceUpdateModes.Import:
                case InterfaceUpdateModes.ReadAll:
                case InterfaceUpdateModes.EX_FULLREAD:
                    yield return GetExternalDataReader();
                    if (ImportAfterRead()) yield return GetImportExecutor();
                    break;
                case InterfaceUpdateModes.EX_DELTAREAD:
                case InterfaceUpdateModes.Synchronize:
                    yield return GetExternalPollingExecutor();
                    break;
                case InterfaceUpdateModes.Remote:
                case InterfaceUpdateModes.ImportControl:
                case InterfaceUpdateModes.ImportNN:
                    yield return GetImportExecutor();
                    break;
                case InterfaceUpdateModes.Export:
                case InterfaceUpdateModes.ExportAll:
                case InterfaceUpdateModes.ExportControl:
                    yield return GetExportExecutor();
                    yield return GetExternalDataWriter();
                    break;
                case InterfaceUpdateModes.ExportToExternalSystem:
                case InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL:
                case InterfaceUpdateModes.RegisterObjectsInExternalSystem:
                    yield return GetExternalDataWriter();
                    break;
                default:
                    yield return GetDispatchingExecutor();
                    break;
            }
        }

        /// <summary>Runs the executors of the mode; the status ends Ok, or Failed when an executor returns null or throws.</summary>
        public bool Run()
        {
            Status = InterfaceExecutionStatus.Executing;
            Save();
            bool success = true;
            try
            {
                foreach (IInterfaceExecutor executor in ExecutorsForMode().ToList())
                {
                    if (executor == null) continue;
                    if (executor is InterfaceExecutionBase withProxies && !(withProxies.TargetMetaProxies?.Any() ?? false))
                        withProxies.TargetMetaProxies = Administration?.MetaProxies.ToList() ?? new List<MetaProxy>();
                    if (executor is IExtendedInterfaceExecutor extended && extended.Attributes == null)
                        extended.Attributes = Attributes;
                    if (executor is CYVIVEX.Json.ReadJsonExecutor reader)
                    {
                        reader.Attributes = Attributes;
                        if (reader.TargetMetaProxies == null || !reader.TargetMetaProxies.Any())
                            reader.TargetMetaProxies = Administration?.MetaProxies.ToList() ?? new List<MetaProxy>();
                    }
                    IList<ProxyUpdateInformationBase> result = executor.Execute();
                    if (result == null) success = false;
                    else Results.AddRange(result);
                }
            }
            catch (Exception e)
            {
                success = false;
                CYVIVEXKernel.LogException(0, this, e);
            }
            Status = success ? InterfaceExecutionStatus.Ok : InterfaceExecutionStatus.Failed;
            Save();
            return success;
        }
    }

    /// <summary>Attribute names the host's interface executions understand.</summary>
    public static class InterfaceExecutionKeys
    {
        public const string JSON = "_json";
        public const string AUTO_IMPORT = "_autoimport";
    }

    public class DispatchingExecution : InterfaceExecution
    {
    }

    public class ServiceLogin : ContentClass { }

    public class BasicAuthServiceLogin : ServiceLogin { }

    public interface ICodeSnippetMenuItem { }
}
