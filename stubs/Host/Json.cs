// Stand-in for the host platform: JSON reading into interface proxies (CYVIVEX.Json).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.Json
{
    /// <summary>One item of an import: its values by name, the meta proxy it goes to, and whether it is valid.</summary>
    public class JsonDynamicItem
    {
        public JsonDynamicItem(JObject content) { Content = content; }

        public JObject Content { get; }

        public virtual bool TryGetValue(string name, out object value)
        {
            value = null;
            JToken token = Content?.GetValue(name, StringComparison.OrdinalIgnoreCase);
            if (token == null || token.Type == JTokenType.Null) return false;
            value = token is JValue jValue ? jValue.Value : token;
            return true;
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            value = default(T);
            if (!TryGetValue(name, out object raw) || raw == null) return false;
            if (raw is T typed)
            {
                value = typed;
                return true;
            }
            try
            {
                value = (T)System.Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual bool TryGetMetaProxyName(out string name) { name = null; return false; }

        public virtual bool DataIsValid() { return true; }
    }

    public class JsonDynamicRoot
    {
        readonly List<JsonDynamicItem> m_items = new List<JsonDynamicItem>();

        public JsonDynamicRoot(string json) { Json = json; }

        public string Json { get; }

        /// <summary>The items, read from the JSON on first use.</summary>
        public IEnumerable<JsonDynamicItem> Items
        {
            get
            {
                if (!m_read)
                {
                    m_read = true;
                    DeserializeContent(Json);
                }
                return m_items;
            }
        }
        bool m_read;

        protected virtual void DeserializeContent(string json) { }

        protected void AddItem(JsonDynamicItem item) { m_items.Add(item); }

        protected T ConvertJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }
    }

    /// <summary>
    /// Writes each valid item of a root into a proxy of its meta proxy (found or prepared by the
    /// item's ID), copying the values of the meta proxy's properties and queuing it for import.
    /// </summary>
    public class JsonImporter
    {
        public JsonImporter(CYVIVEXEnvironment environment, JsonDynamicRoot root, IEnumerable<MetaProxy> targetMetaProxies)
        {
            Environment = environment;
            Root = root;
            TargetMetaProxies = targetMetaProxies ?? new List<MetaProxy>();
        }

        public CYVIVEXEnvironment Environment { get; }
        public JsonDynamicRoot Root { get; }
        public IEnumerable<MetaProxy> TargetMetaProxies { get; }

        /// <summary>The item value (and proxy property) that identifies a proxy.</summary>
        protected virtual string KeyPropertyName { get { return Proxy.KEY_PROPERTY; } }

        /// <summary>Items rejected by DataIsValid or without a known meta proxy.</summary>
        public List<JsonDynamicItem> Rejected { get; } = new List<JsonDynamicItem>();

        public virtual IList<ProxyUpdateInformationBase> Import()
        {
            List<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();
            foreach (JsonDynamicItem item in Root.Items)
            {
                MetaProxy metaProxy = null;
                if (item.DataIsValid() && item.TryGetMetaProxyName(out string name))
                    metaProxy = TargetMetaProxies.FirstOrDefault(mp => mp.Name == name) ?? Environment.CYVIVEXDataFactory().MetaClass(name) as MetaProxy;
                if (metaProxy == null || !item.TryGetValue(KeyPropertyName, out object key))
                {
                    Rejected.Add(item);
                    continue;
                }
                Proxy proxy = Environment.GetProxyManager().FindOrPrepareProxy(metaProxy, new IExternalPrimaryKey[] { new ExternalPrimaryKey<string>(KeyPropertyName, System.Convert.ToString(key, CultureInfo.InvariantCulture)) });
                // a new proxy is stored with its key first, then filled and queued
                if (proxy.IsNewInstance) proxy.Save();
                foreach (MetaProxyPropertyInfo property in metaProxy.ProxyProperties)
                {
                    string propertyName = property.ProxyPropertyName;
                    if (propertyName != null && propertyName != KeyPropertyName && item.TryGetValue(propertyName, out object value))
                        proxy.TrySetImportValue(propertyName, value);
                }
                proxy.ImportStatus = ProxyImportStatus.Queued;
                proxy.Save();
                result.Add(new ProxyUpdateInformation(proxy) { Successfull = true, Status = ProxyImportStatus.Queued });
            }
            return result;
        }
    }

    /// <summary>Reads the JSON handed in the execution's attributes into proxies.</summary>
    public class ReadJsonExecutor : IInterfaceExecutor
    {
        public ReadJsonExecutor(CYVIVEXEnvironment environment) { Environment = environment; }

        public CYVIVEXEnvironment Environment { get; }
        public Dictionary<string, object> Attributes { get; set; } = new Dictionary<string, object>();
        public IEnumerable<MetaProxy> TargetMetaProxies { get; set; }

        protected virtual JsonImporter GetJsonImporter(string json) { return new JsonImporter(Environment, new JsonDynamicRoot(json), TargetMetaProxies); }

        public IList<ProxyUpdateInformationBase> Execute()
        {
            if (Attributes == null || !Attributes.TryGetValue(InterfaceExecutionKeys.JSON, out object json) || !(json is string text)) return null;
            return GetJsonImporter(text).Import();
        }
    }
}
