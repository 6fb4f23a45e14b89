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
        READ_FROM_COMOS, ObjectNoLongerExistsInCOMOS, IMPORT_ATTRIBUTE,
        /// <summary>Imported once: the external system is read again for these.</summary>
        ReadSucceeded = Imported
    }

    public enum ProxyExportStatus
    {
        EXPORT_NOT_SET, NotExported, ReadyForExport, EXPORT_READY, InProcess = EXPORT_READY, Processed, Exported, Successful, SuccessSavedToComos, SuccessNoActionNeeded,
        NoUpdate, Ignored, FailedUpdate, FrameworkError, EXPORT_DELETED
    }

    public enum InterfaceExecutionStatus { Scheduled, Executing, Ok, Failed, SUCCESSFUL = Ok }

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

    /// <summary>A property of a meta proxy: its name, whether it is multi-language, its external key, its mapping.</summary>
    public class MetaProxyProperty : MetaProperty
    {
        public virtual string ExternalKey
        {
            get { return TryGetPropertyValue("EXTERNAL_KEY", out string v) ? v : null; }
            set { TrySetPropertyValue("EXTERNAL_KEY", value); }
        }

        /// <summary>How the property updates (from its definition's MetaProxyPropertyInfo).</summary>
        public ProxyUpdateModes UpdateMode
        {
            get { return TryGetPropertyValue("UPDATE_MODE", out ProxyUpdateModes v) ? v : ProxyUpdateModes.None; }
            set { TrySetPropertyValue("UPDATE_MODE", value); }
        }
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

        /// <summary>The content class the proxies import into (TargetMetaClass).</summary>
        public MetaClass TargetType
        {
            get { return TargetMetaClass; }
            set { m_target = value; }
        }

        /// <summary>The external system's key of this kind of object (e.g. a template).</summary>
        public virtual string ExternalKey
        {
            get { return TryGetPropertyValue("EXTERNAL_KEY", out string v) ? v : null; }
            set { TrySetPropertyValue("EXTERNAL_KEY", value); }
        }

        /// <summary>Properties related to the meta proxy by hand (SYSREL_METAPROXY_PROPERTIES), with the update mode they carry.</summary>
        public void AddMetaProxyProperty(MetaProxyProperty property, ProxyUpdateModes updateMode)
        {
            property.UpdateMode = updateMode;
            AddRelation(METAPROXY_PROPERTIES, property);
        }

        public const string METAPROXY_PROPERTIES = "SYSREL_METAPROXY_PROPERTIES";

        /// <summary>Every proxy property with its update mode: the defined ones and the related ones.</summary>
        public IEnumerable<Tuple<MetaProxyProperty, ProxyUpdateModes>> PropertyInformation()
        {
            List<Tuple<MetaProxyProperty, ProxyUpdateModes>> result = new List<Tuple<MetaProxyProperty, ProxyUpdateModes>>();
            foreach (MetaProxyPropertyInfo info in ProxyProperties)
            {
                MetaProxyProperty property = info.Environment?.CYVIVEXDataFactory().MetaProperty(info.ProxyPropertyUID) as MetaProxyProperty;
                if (property != null) result.Add(Tuple.Create(property, info.UpdateMode));
            }
            int depth = 0;
            for (MetaClass mc = this; mc != null && depth < 64; mc = mc.Inheritance, depth++)
                foreach (MetaProxyProperty property in mc.RelatedObjects(METAPROXY_PROPERTIES).OfType<MetaProxyProperty>())
                    result.Add(Tuple.Create(property, property.UpdateMode));
            return result;
        }

        static bool Imports(ProxyUpdateModes mode) { return mode != ProxyUpdateModes.Export; }

        static bool Exports(ProxyUpdateModes mode)
        {
            switch (mode)
            {
                case ProxyUpdateModes.Export:
                case ProxyUpdateModes.Update:
                case ProxyUpdateModes.Overwrite:
                case ProxyUpdateModes.UseCOMOS:
                case ProxyUpdateModes.UseCYVIVEX:
                case ProxyUpdateModes.Dynamic:
                case ProxyUpdateModes.Static:
                case ProxyUpdateModes.None: return true;
                default: return false;
            }
        }

        public IEnumerable<Tuple<MetaProxyProperty, ProxyUpdateModes>> ExportPropertyInformation()
        {
            return PropertyInformation().Where(p => Exports(p.Item2)).ToList();
        }

        public CYVIVEXClassList<MetaProxyProperty> ImportMetaProxyProperties()
        {
            return new CYVIVEXClassList<MetaProxyProperty>(PropertyInformation().Where(p => Imports(p.Item2)).Select(p => p.Item1).Distinct());
        }

        public CYVIVEXClassList<MetaProxyProperty> ExportMetaProxyProperties()
        {
            return new CYVIVEXClassList<MetaProxyProperty>(ExportPropertyInformation().Select(p => p.Item1).Distinct());
        }

        protected void SetTargetType(MetaClass target) { m_target = target; }

        /// <summary>
        /// The type of object the target property of a proxy property links (by the target type's
        /// property of that name, or the meta property's kind), or null for a plain value.
        /// </summary>
        internal Type LinkType(MetaProxyPropertyInfo property, Type targetType)
        {
            string name = property.TargetPropertyName;
            targetType = targetType ?? (TargetMetaClass == null ? null : Environment?.ResolveRuntimeType(TargetMetaClass));
            Type type = name == null ? null : targetType?.GetProperties().FirstOrDefault(p => p.Name == name)?.PropertyType;
            if (type != null && typeof(BaseClass).IsAssignableFrom(type)) return type;
            PropertyTypes? kind = Environment?.CYVIVEXDataFactory().MetaProperty(property.TargetPropertyUID)?.PropertyType;
            return name != null && (kind == PropertyTypes.OBJECT_LINK || kind == PropertyTypes.Link || kind == PropertyTypes.MetaReferenceWithIndex) ? typeof(ContentClass) : null;
        }

        protected virtual void DefineMetaProxyProperties(List<MetaProxyPropertyInfo> properties) { m_proxyProperties.AddRange(properties); }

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

        /// <summary>
        /// Before the proxy is stored, each reference of its meta proxy whose target property is a
        /// link (e.g. PRJ_TURNAROUND) links the proxy whose key is the imported value and whose
        /// target fits (PRJ_TURNAROUND_IMP_REF).
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareForSave(e);
            foreach (MetaProxyPropertyInfo reference in MetaProxy?.ProxyProperties.Where(p => !string.IsNullOrEmpty(p.ReferenceName) && p.ProxyPropertyName != null).ToList() ?? new List<MetaProxyPropertyInfo>())
            {
                Type linkType = MetaProxy.LinkType(reference, null);
                if (linkType == null || !TryGetImportValue(reference.ProxyPropertyName, out object key, out DateTime? _) || key == null) continue;
                Proxy referenced = Environment.Objects.Values.ToList().OfType<Proxy>().FirstOrDefault(p => p != this && p.Key == System.Convert.ToString(key) && linkType.IsInstanceOfType(p.Target));
                if (referenced != null) SetLinkedObject(reference.ReferenceName + "_IMP_REF", referenced);
            }
        }

        /// <summary>Does the proxy resolve conflicts by the values' time stamps?</summary>
        public virtual bool SupportTimeBasedConflictManagement() { return true; }

        public bool ImportDeleted
        {
            get { return TryGetPropertyValue("IMPORT_DELETED", out bool v) && v; }
            set { TrySetPropertyValue("IMPORT_DELETED", value); }
        }

        public bool ExportDeleted
        {
            get { return TryGetPropertyValue("EXPORT_DELETED", out bool v) && v; }
            set { TrySetPropertyValue("EXPORT_DELETED", value); }
        }

        /// <summary>The hash of the target's exported values when they were last exported.</summary>
        public int EXPORT_HASH
        {
            get { return TryGetPropertyValue("EXPORT_HASH", out int v) ? v : 0; }
            set { TrySetPropertyValue("EXPORT_HASH", value); }
        }

        /// <summary>The object no longer exists in the external system.</summary>
        public void MarkImportDeleted()
        {
            ImportDeleted = true;
            ImportStatus = ProxyImportStatus.ObjectNoLongerExistsInCOMOS;
        }

        /// <summary>The target was deleted here; the caller sets the export status that follows.</summary>
        public void MarkExportDeleted()
        {
            ExportDeleted = true;
        }

        static string Indexed(string name, int index) { return name + "[" + index + "]"; }

        bool SetValue<T>(string prefix, string name, T value, DateTime? timeStamp)
        {
            TrySetPropertyValue(prefix + "TS_" + name, timeStamp ?? DateTime.Now);
            return TrySetPropertyValue(prefix == "IMPORT_" ? name : prefix + name, value);
        }

        /// <summary>A stored value; a property the meta proxy defines but that holds none reads as its default.</summary>
        bool GetValue<T>(string prefix, string name, out T value, out DateTime? timeStamp)
        {
            timeStamp = TryGetPropertyValue(prefix + "TS_" + name, out DateTime ts) ? ts : (DateTime?)null;
            if (TryGetPropertyValue(prefix == "IMPORT_" ? name : prefix + name, out value)) return true;
            return !PropertyNames.Contains(prefix == "IMPORT_" ? name : prefix + name) && MetaProxy != null && MetaProxy.PropertyInformation().Any(p => p.Item1.Name == name);
        }

        /// <summary>Sets a value as read from the external system.</summary>
        public bool TrySetImportValue<T>(string name, T value, DateTime? timeStamp = null) { return SetValue("IMPORT_", name, value, timeStamp); }
        public bool TrySetImportValue<T>(string name, int index, T value, DateTime? timeStamp = null) { return SetValue("IMPORT_", Indexed(name, index), value, timeStamp); }
        public bool TryGetImportValue<T>(string name, out T value, out DateTime? timeStamp) { return GetValue("IMPORT_", name, out value, out timeStamp); }
        public bool TryGetImportValue<T>(string name, int index, out T value, out DateTime? timeStamp) { return GetValue("IMPORT_", Indexed(name, index), out value, out timeStamp); }

        /// <summary>Sets a value as it is to be written to the external system.</summary>
        public bool TrySetExportValue<T>(string name, T value, DateTime? timeStamp = null) { return SetValue("EXPORT_", name, value, timeStamp); }
        public bool TrySetExportValue<T>(string name, int index, T value, DateTime? timeStamp = null) { return SetValue("EXPORT_", Indexed(name, index), value, timeStamp); }
        public bool TryGetExportValue<T>(string name, out T value, out DateTime? timeStamp) { return GetValue("EXPORT_", name, out value, out timeStamp); }
        public bool TryGetExportValue<T>(string name, int index, out T value, out DateTime? timeStamp) { return GetValue("EXPORT_", Indexed(name, index), out value, out timeStamp); }

        /// <summary>The target's property the proxy property maps to (the same name when no mapping says otherwise).</summary>
        public string TargetPropertyName(string proxyPropertyName)
        {
            return MetaProxy?.ProxyProperties.FirstOrDefault(p => p.ProxyPropertyName == proxyPropertyName)?.TargetPropertyName ?? proxyPropertyName;
        }

        /// <summary>The target's current value of the property the proxy property maps to.</summary>
        public bool TryGetCurrentValue<T>(string name, out T value, out DateTime? timeStamp)
        {
            timeStamp = Target?.UpdateTimeStamp;
            value = default(T);
            return Target != null && Target.TryGetPropertyValue(TargetPropertyName(name), out value);
        }

        public bool TryGetCurrentMultiLanguageValue<T>(string name, int languageIndex, out T value, out DateTime? timeStamp)
        {
            timeStamp = Target?.UpdateTimeStamp;
            value = default(T);
            return Target != null && Target.TryGetPropertyValue(Indexed(TargetPropertyName(name), languageIndex), out value);
        }

        /// <summary>A hash over the target's values of the exported properties.</summary>
        public int CalculateExportTargetHashCode()
        {
            if (Target == null || MetaProxy == null) return 0;
            unchecked
            {
                int hash = 17;
                foreach (MetaProxyProperty property in MetaProxy.ExportMetaProxyProperties())
                {
                    Target.TryGetPropertyValue(TargetPropertyName(property.Name), out object value);
                    hash = hash * 31 + (value is BaseClass linked ? linked.UID.GetHashCode() : value?.GetHashCode() ?? 0);
                }
                return hash;
            }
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
        public ProxyUpdateInformationBase() { }
        public ProxyUpdateInformationBase(Proxy proxy) { ProxyInstance = proxy; }
        public Proxy ProxyInstance { get; set; }
        public ContentClass Target { get; set; }
        public bool Successfull { get; set; }
    }

    /// <summary>The result of an import step for one proxy.</summary>
    public class ProxyUpdateInformation : ProxyUpdateInformationBase
    {
        public ProxyUpdateInformation() { }
        public ProxyUpdateInformation(Proxy proxy) : base(proxy) { }
        public ProxyImportStatus Status { get; set; }
    }

    /// <summary>The result of an export step for one proxy.</summary>
    public class ProxyExportInformation : ProxyUpdateInformationBase
    {
        public ProxyExportInformation() { }
        public ProxyExportInformation(Proxy proxy) : base(proxy) { }
        public ProxyExportStatus Status { get; set; }
    }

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

        /// <summary>The stored proxy of the meta proxy or a derived one (e.g. any COMOS proxy through their root) whose keys match; deleted ones only when asked.</summary>
        public bool TryLoadProxyExt(MetaProxy metaProxy, IExternalPrimaryKey[] keys, bool withDeleted, out Proxy proxy)
        {
            proxy = metaProxy == null ? null : ProxiesOf(metaProxy).FirstOrDefault(p => (withDeleted || !p.IsDeleted)
                && keys.All(k => p.TryGetPropertyValue(k.Name, out object v) && Equals(System.Convert.ToString(v), System.Convert.ToString(k.Value))));
            return proxy != null;
        }

        /// <summary>
        /// Registers a content object for export: its proxy of the meta proxy (a new one when it has
        /// none) is marked ready for the export run.
        /// </summary>
        public bool TryRegisterCyvivexObjectForExport(ContentClass content, MetaProxy metaProxy, out Proxy proxy)
        {
            proxy = null;
            if (content == null || metaProxy == null) return false;
            if (!TryLoadProxy(metaProxy, content, out proxy))
            {
                proxy = metaProxy.CreateNewInstance() as Proxy;
                if (proxy == null) return false;
                proxy.Target = content;
            }
            proxy.ExportStatus = ProxyExportStatus.EXPORT_READY;
            return true;
        }

        /// <summary>
        /// Export: each proxy takes the current values of its target's exported properties as its
        /// export values and is marked ReadyForExport; a proxy whose target is gone is marked
        /// export-deleted.
        /// </summary>
        public IList<ProxyExportInformation> UpdateCyvivexToProxy(IEnumerable<Proxy> proxies)
        {
            List<ProxyExportInformation> result = new List<ProxyExportInformation>();
            foreach (Proxy proxy in (proxies ?? Enumerable.Empty<Proxy>()).ToList())
            {
                ProxyExportInformation info = new ProxyExportInformation(proxy) { Target = proxy.Target };
                if (proxy.Target == null || proxy.Target.IsDeleted || proxy.ExportDeleted)
                {
                    proxy.ExportDeleted = true;
                    proxy.ExportStatus = ProxyExportStatus.ReadyForExport;
                }
                else
                {
                    foreach (MetaProxyProperty property in proxy.MetaProxy?.ExportMetaProxyProperties() ?? new CYVIVEXClassList<MetaProxyProperty>())
                    {
                        if (proxy.TryGetCurrentValue(property.Name, out object value, out DateTime? timeStamp))
                            proxy.TrySetExportValue(property.Name, value is BaseClass linked ? (object)linked.UID : value, timeStamp);
                    }
                    proxy.EXPORT_HASH = proxy.CalculateExportTargetHashCode();
                    proxy.ExportStatus = ProxyExportStatus.ReadyForExport;
                }
                proxy.Save();
                info.Status = proxy.ExportStatus;
                info.Successfull = true;
                result.Add(info);
            }
            return result;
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
        /// copied to the target properties, references resolve the referenced proxy's content (link
        /// values name their object by identification key), and the proxy is marked imported.
        /// </summary>
        public IList<ProxyUpdateInformation> UpdateProxyToCyvivex(IEnumerable<Proxy> proxies)
        {
            List<ProxyUpdateInformation> result = new List<ProxyUpdateInformation>();
            List<Proxy> all = (proxies ?? Enumerable.Empty<Proxy>()).ToList();
            // every proxy has its target before any values are set, so links among them resolve
            foreach (Proxy proxy in all.Where(p => p.Target == null && p.MetaProxy?.TargetMetaClass != null))
                proxy.Target = FindTargetByKey(proxy.MetaProxy, proxy) ?? proxy.MetaProxy.TargetMetaClass.CreateNewInstance() as ContentClass;
            List<Tuple<Proxy, ContentClass, ProxyUpdateInformation>> filled = new List<Tuple<Proxy, ContentClass, ProxyUpdateInformation>>();
            foreach (Proxy proxy in all)
            {
                ProxyUpdateInformation info = new ProxyUpdateInformation { ProxyInstance = proxy };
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
                            // a property that does not update is written only into a new target
                            if (targetName == null || property.UpdateMode == ProxyUpdateModes.proxyModeNoUpdate && !target.IsNewInstance) continue;
                            if (!string.IsNullOrEmpty(property.ReferenceName) && proxy.GetLinkedObject(property.ReferenceName + "_IMP_REF") is Proxy referenced)
                            {
                                if (referenced.Target != null) target.TrySetPropertyValue<BaseClass>(targetName, referenced.Target);
                            }
                            else if (property.ProxyPropertyName != null && proxy.TryGetPropertyValue(property.ProxyPropertyName, out object value))
                            {
                                Type linkType = metaProxy.LinkType(property, target.GetType());
                                if (value is string key && linkType != null)
                                    target.TrySetPropertyValue(targetName, FindByIdentificationKey(key, linkType));
                                else
                                    target.TrySetPropertyValue(targetName, value);
                            }
                        }
                        // imported properties without a mapping above map to the target's property of the same name
                        foreach (MetaProxyProperty related in metaProxy.ImportMetaProxyProperties().Where(p => !metaProxy.ProxyProperties.Any(i => i.ProxyPropertyUID == p.UID)))
                        {
                            if (proxy.TryGetPropertyValue(related.Name, out object value)) target.TrySetPropertyValue(related.Name, value);
                        }
                        filled.Add(Tuple.Create(proxy, target, info));
                    }
                }
                catch (Exception e)
                {
                    ImportFailed(proxy, e);
                }
                result.Add(info);
            }
            // the targets are saved once all values are set, so each one sees the values of those it links
            foreach (Tuple<Proxy, ContentClass, ProxyUpdateInformation> item in filled)
            {
                try
                {
                    item.Item2.Save();
                    item.Item1.Target = item.Item2;
                    item.Item1.ImportStatus = ProxyImportStatus.Imported;
                    item.Item1.Save();
                    item.Item3.Target = item.Item2;
                    item.Item3.Successfull = true;
                    item.Item3.Status = ProxyImportStatus.Imported;
                }
                catch (Exception e)
                {
                    ImportFailed(item.Item1, e);
                }
            }
            return result;
        }

        void ImportFailed(Proxy proxy, Exception e)
        {
            proxy.ImportStatus = ProxyImportStatus.Error;
            proxy.Save();
            CYVIVEXKernel.LogException(0, this, e);
        }

        /// <summary>
        /// The object a link value names by identification key: the target of the proxy with that
        /// key, or the content object (of the link's type) whose key property, as its meta proxy
        /// maps it, holds the key.
        /// </summary>
        BaseClass FindByIdentificationKey(string key, Type linkType)
        {
            List<BaseClass> objects = m_environment.Objects.Values.ToList();
            ContentClass byProxy = objects.OfType<Proxy>().Where(p => p.Key == key).Select(p => p.Target).FirstOrDefault(t => t != null && linkType.IsInstanceOfType(t));
            if (byProxy != null) return byProxy;
            List<MetaProxyPropertyInfo> keys = objects.OfType<MetaProxy>().Where(mp => mp.TargetMetaClass != null)
                .Select(mp => mp.ProxyProperties.FirstOrDefault(p => p.IsKey && p.TargetPropertyName != null)).Where(k => k != null).ToList();
            return objects.OfType<ContentClass>().Where(c => !(c is Proxy) && linkType.IsInstanceOfType(c))
                .FirstOrDefault(c => keys.Any(k => c.TryGetPropertyValue(k.TargetPropertyName, out object v) && System.Convert.ToString(v) == key));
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

        /// <summary>The proxies to work on; LoadTargetProxies fills it before Execute.</summary>
        protected CYVIVEXClassList<Proxy> Proxies { get; } = new CYVIVEXClassList<Proxy>();

        /// <summary>Loads the proxies the execution names, or those the scanners of the target meta proxies find.</summary>
        protected virtual void LoadTargetProxies()
        {
            if (m_namedProxies != null)
            {
                AddProxies(m_namedProxies);
                return;
            }
            foreach (MetaProxy metaProxy in TargetMetaProxies ?? Enumerable.Empty<MetaProxy>())
            {
                IProxyScanner scanner = GetProxyScannerInstance(metaProxy);
                if (scanner != null) AddProxies(scanner.Scan());
            }
        }

        protected virtual void AddProxies(IEnumerable<Proxy> proxies)
        {
            Proxies.AddRangeUnique(proxies);
        }

        IEnumerable<Proxy> m_namedProxies;

        /// <summary>Called by the execution before Execute, with the execution's attributes.</summary>
        internal void Prepare(Dictionary<string, object> attributes)
        {
            m_namedProxies = attributes != null && attributes.TryGetValue(InterfaceExecutionKeys.PROXIES, out object named) ? named as IEnumerable<Proxy> : null;
            LoadTargetProxies();
        }

        protected ProxyManager CreateProxyManagerInstance() { return Environment.GetProxyManager(); }

        public virtual IList<ProxyUpdateInformationBase> Execute() { return new List<ProxyUpdateInformationBase>(); }

        protected virtual IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy) { return null; }
    }

    /// <summary>
    /// The host's import executor: turns the proxies of the target meta proxies that hold values
    /// read from the external system (queued, read, registered, changed or polled) into content.
    /// </summary>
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
            return new ReadProxyScanner(metaProxy);
        }

        class ReadProxyScanner : Scanner.ProxyScannerBase
        {
            static readonly ProxyImportStatus[] s_toImport = { ProxyImportStatus.Queued, ProxyImportStatus.New, ProxyImportStatus.Success, ProxyImportStatus.NewCreated,
                ProxyImportStatus.Modified, ProxyImportStatus.ToBeUpdated, ProxyImportStatus.READ_FROM_COMOS };

            public ReadProxyScanner(MetaProxy metaProxy) : base(metaProxy) { }

            /// <summary>A proxy whose import status was set (one only registered for export has none).</summary>
            protected override bool ValidateSingleRawResult(Proxy proxy)
            {
                return proxy != null && proxy.TryGetPropertyValue("IMPORTSTATUS", out ProxyImportStatus status) && s_toImport.Contains(status);
            }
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

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.GetSystemMetaClass(SystemObjects.COMOS_IF_ADMIN);
        }

        /// <summary>The login for the external system (SERVICE_LOGIN).</summary>
        public ServiceLogin ServiceLogin
        {
            get { return GetLinkedObject("SERVICE_LOGIN") as ServiceLogin; }
            set { SetLinkedObject("SERVICE_LOGIN", value); }
        }

        /// <summary>Minutes between scheduled runs; 0 schedules none.</summary>
        public int UpdateInvterval
        {
            get { return TryGetPropertyValue("UPDATE_INTERVAL", out int v) ? v : 0; }
            set { TrySetPropertyValue("UPDATE_INTERVAL", value); }
        }

        /// <summary>The administration's configuration text (extension settings).</summary>
        public string Configuration
        {
            get { return TryGetPropertyValue("CONFIGURATION", out string v) ? v : null; }
            set { TrySetPropertyValue("CONFIGURATION", value); }
        }

        public IEnumerable<MetaProxy> TargetMetaProxies() { return MetaProxies; }

        /// <summary>The stored executions of this administration still waiting to run in the mode.</summary>
        public CYVIVEXClassList<InterfaceExecution> ScheduledExecutions(InterfaceUpdateModes mode)
        {
            return new CYVIVEXClassList<InterfaceExecution>(Instances().OfType<InterfaceExecution>()
                .Where(e => e.MetaClass == this && e.Status == InterfaceExecutionStatus.Scheduled && e.Mode == mode));
        }

        /// <summary>Runs the earliest scheduled execution of this administration.</summary>
        public bool ExecuteNextScheduled(out InterfaceExecution execution)
        {
            execution = Instances().OfType<InterfaceExecution>().Where(e => e.MetaClass == this && e.Status == InterfaceExecutionStatus.Scheduled)
                .OrderBy(e => e.ScheduledTS).FirstOrDefault();
            return execution != null && execution.Run();
        }

        public bool Execute(InterfaceUpdateModes mode)
        {
            return Execute(mode, out InterfaceExecution execution, null);
        }

        public bool Execute(InterfaceUpdateModes mode, out InterfaceExecution execution, Dictionary<string, object> attributes)
        {
            execution = Execute(mode, attributes);
            return execution != null && execution.Status == InterfaceExecutionStatus.Ok;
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

        public DateTime ScheduledTS { get { return ScheduledTimeStamp ?? DateTime.MinValue; } }

        public DateTime ExecutionFinishedTS
        {
            get { return TryGetPropertyValue("FINISHED_TS", out DateTime ts) ? ts : DateTime.MinValue; }
            set { TrySetPropertyValue("FINISHED_TS", value); }
        }

        /// <summary>An object the execution refers to (e.g. the execution it follows up).</summary>
        public BaseClass InfoTag
        {
            get { return GetLinkedObject("INFO_TAG"); }
            set { SetLinkedObject("INFO_TAG", value); }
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
                case InterfaceUpdateModes.ImportControl:
                case InterfaceUpdateModes.EX_FULLREAD:
                    yield return GetExternalDataReader();
                    if (ImportAfterRead()) yield return GetImportExecutor();
                    break;
                case InterfaceUpdateModes.EX_DELTAREAD:
                case InterfaceUpdateModes.Synchronize:
                case InterfaceUpdateModes.CheckProxyValidity:
                    yield return GetExternalPollingExecutor();
                    break;
                case InterfaceUpdateModes.Remote:
                case InterfaceUpdateModes.ReadAll:
                case InterfaceUpdateModes.ImportNN:
                    yield return GetImportExecutor();
                    break;
                case InterfaceUpdateModes.Normal:
                    yield return GetExternalDataReader();
                    yield return GetImportExecutor();
                    yield return GetExportExecutor();
                    yield return GetExternalDataWriter();
                    break;
                case InterfaceUpdateModes.Export:
                    yield return GetExportExecutor();
                    yield return GetExternalDataWriter();
                    break;
                case InterfaceUpdateModes.ExportAll:
                case InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL:
                    yield return GetExportExecutor();
                    break;
                case InterfaceUpdateModes.ExportControl:
                case InterfaceUpdateModes.ExportToExternalSystem:
                case InterfaceUpdateModes.RegisterObjectsInExternalSystem:
                    yield return GetExternalDataWriter();
                    break;
                default:
                    yield return GetDispatchingExecutor();
                    break;
            }
        }

        /// <summary>Runs the executors of the mode and stores the new proxies they return; the status ends Ok, or Failed when an executor returns null or throws.</summary>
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
                    (executor as InterfaceExecutionBase)?.Prepare(Attributes);
                    IList<ProxyUpdateInformationBase> result = executor.Execute();
                    if (result == null) success = false;
                    else Results.AddRange(result);
                    // the host stores the new proxies the executor hands back
                    foreach (Proxy proxy in (result ?? new List<ProxyUpdateInformationBase>()).Select(r => r.ProxyInstance).Where(p => p != null && !p.IsSaved()).ToList()) proxy.Save();
                }
            }
            catch (Exception e)
            {
                success = false;
                CYVIVEXKernel.LogException(0, this, e);
            }
            Status = success ? InterfaceExecutionStatus.Ok : InterfaceExecutionStatus.Failed;
            ExecutionFinishedTS = DateTime.Now;
            Save();
            return success;
        }
    }

    /// <summary>Attribute names the host's interface executions understand.</summary>
    public static class InterfaceExecutionKeys
    {
        public const string JSON = "_json";
        public const string AUTO_IMPORT = "_autoimport";
        /// <summary>The proxies an execution is limited to (a collection of proxies).</summary>
        public const string PROXIES = "_proxies";
    }

    public class DispatchingExecution : InterfaceExecution
    {
    }

    /// <summary>An entry of the admin tool's code snippet menu: a snippet, or a sub menu of items.</summary>
    public interface ICodeSnippetMenuItem
    {
        string Key { get; }
        string Text { get; set; }
        bool Enabled { get; }
        System.Drawing.Image Image { get; set; }
        System.Drawing.Color? ImageTransparentColor { get; set; }
        ICodeSnippetMenuItem[] Items { get; }
        void AddItem(ICodeSnippetMenuItem item);
        ICodeSnippetMenuItem GetItem(string key);
        string GetCodeSnippet();
    }

    /// <summary>A plug-in that hands the admin tool a code snippet menu.</summary>
    public interface ICodeSnippetMenuProvider
    {
        ICodeSnippetMenuItem GetCodeSnippetMenu(CYVIVEXEnvironment environment);
    }
}
