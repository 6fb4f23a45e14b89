// Stand-in for the host platform: JSON reading into interface proxies (CYVIVEX.Json).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.Json
{
    public class JsonDynamicItem
    {
        public JsonDynamicItem(JObject content) { Content = content; }
        public JObject Content { get; }
        public virtual bool TryGetValue(string name, out object value)
        {
            value = null;
            return false;
        }
        public virtual bool TryGetMetaProxyName(out string name) { name = null; return false; }
        public virtual bool DataIsValid() { return true; }
    }

    public class JsonDynamicRoot
    {
        readonly List<JsonDynamicItem> m_items = new List<JsonDynamicItem>();
        public JsonDynamicRoot(string json) { DeserializeContent(json); }
        public IEnumerable<JsonDynamicItem> Items { get { return m_items; } }
        protected virtual void DeserializeContent(string json) { }
        protected void AddItem(JsonDynamicItem item) { m_items.Add(item); }
        protected T ConvertJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }
    }

    public class JsonImporter
    {
        public JsonImporter(CYVIVEXEnvironment environment, JsonDynamicRoot root, IEnumerable<MetaProxy> targetMetaProxies)
        {
            Environment = environment;
            Root = root;
            TargetMetaProxies = targetMetaProxies;
        }
        public CYVIVEXEnvironment Environment { get; }
        public JsonDynamicRoot Root { get; }
        public IEnumerable<MetaProxy> TargetMetaProxies { get; }
    }

    public class ReadJsonExecutor : IInterfaceExecutor
    {
        public ReadJsonExecutor(CYVIVEXEnvironment environment) { Environment = environment; }
        public CYVIVEXEnvironment Environment { get; }
        public Dictionary<string, object> Attributes { get; set; } = new Dictionary<string, object>();
        public IEnumerable<MetaProxy> TargetMetaProxies { get; set; }
        protected virtual JsonImporter GetJsonImporter(string json) { return new JsonImporter(Environment, new JsonDynamicRoot(json), TargetMetaProxies); }
    }
}
