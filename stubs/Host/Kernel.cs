// Stand-in for the host platform: the kernel's object model (environment, data factory, objects
// and their stored property values, relations), kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYVIVEX.Content;
using CYVIVEX.Interface;
using CYVIVEX.Service.DTO.V240;

namespace CYVIVEX.Kernel
{
    /// <summary>The platform's well-known system objects; each one is a meta class or relation the environment creates on first use.</summary>
    public enum SystemObjects
    {
        Action, ActionObject, BODY, BaseAreaIconView, BaseContentView, BaseQuery, BaseQueryScopedList, CHILDITEMTEMPLATE, CLASS_COMPONENT,
        CLASS_DTE_PICTURE, CLASS_INTERFACE_SEND, CLASS_METAMETACLASS_ID, CLASS_NUMBER, CLASS_PROJECT_ROOT, COMOS_IF_ADMIN, CONTEXT,
        CYVIVEX_FILEDOCUMENTMETACLASS, Image, InterfaceAdministration, InterfaceMigrateKernel, METAPROPERTY, METAPROPERTY_CLIENT,
        META_BASECLASS, META_CLASS_PROXY_META_CLASS, META_PROJECT, META_PROXY_META_PROXY, META_PROXY_PROPERTY, META_PROXY_ROOT,
        MetaClassScope, MetaMetaClass, NamedBaseClassMetaClass, ProxyRootClass, REFERENCE_CLIENT_OBJECTS, RELATION, RELATIONSHIP_CLIENT,
        RELATION_QUERY_ITEM_DATA, RELATION_REMAIN_IN_CREATION, RELATION_WALLPAPER_SLOT, ReferenzViewItemObject, RelatedMC_Root,
        RootExecutable_MetaClass, Root_Object_Executable_Class, SCR_MODULE_DEFINITION, SCR_REFERENCE, SCR_RELATION, SYSTEM_LANGUAGE,
        SysClsidObject, System_Base_LoginObject_UID, USECASE_TO_QUERYITEM, USER, USERGROUP, USE_CASE_ADMIN_TOOL_QUERY, tpPROXYPROP
    }

    /// <summary>
    /// One running platform: every object lives in its store, looked up by UID. Settings are plain
    /// name/value pairs the host (or a test) sets.
    /// </summary>
    public class CYVIVEXEnvironment
    {
        /// <summary>The stored objects by UID.</summary>
        public readonly Dictionary<Guid, BaseClass> Objects = new Dictionary<Guid, BaseClass>();
        /// <summary>Objects preparing for their save: the links they hold already count for the objects they point at.</summary>
        internal readonly List<BaseClass> Saving = new List<BaseClass>();
        internal readonly Dictionary<Guid, Type> Substitutes = new Dictionary<Guid, Type>();
        internal readonly List<System.Reflection.Assembly> Assemblies = new List<System.Reflection.Assembly>();
        internal readonly Dictionary<string, int> Sequences = new Dictionary<string, int>();
        internal readonly Dictionary<Guid, List<RelationEntry>> Relations = new Dictionary<Guid, List<RelationEntry>>();
        internal readonly Dictionary<string, int> SequenceOwners = new Dictionary<string, int>();
        readonly DataFactory m_factory;
        readonly ProxyManager m_proxyManager;

        public CYVIVEXEnvironment()
        {
            m_factory = new DataFactory(this);
            m_proxyManager = new ProxyManager(this);
            Settings = new Dictionary<string, string>();
            LanguageManager = new LanguageManager();
            FileSystem = new FileSystem();
            CYVIVEX.Data.SystemDefinitions.HostMetaProperties.Register(this);
        }

        /// <summary>Settings of this environment (e.g. SystemSettings.WEB_SERVICE_BASE).</summary>
        public Dictionary<string, string> Settings { get; }

        public LanguageManager LanguageManager { get; }

        /// <summary>The session the host works in (who is logged in); objects created now record it.</summary>
        public CYVIVEX.Content.ACM.CYVIVEXSession CurrentSession { get; set; }

        public FileSystem FileSystem { get; }

        public DataFactory CYVIVEXDataFactory() { return m_factory; }

        public ProxyManager GetProxyManager() { return m_proxyManager; }

        /// <summary>UID of a system object: fixed per name, so every environment agrees.</summary>
        public static Guid SystemObjectUID(SystemObjects systemObject)
        {
            return new Guid((int)systemObject + 1, 0x5953, 0x4f42, 0, 0, 0, 0, 0, 0, 0, 1);
        }

        public MetaClass GetSystemMetaClass(SystemObjects systemObject)
        {
            Guid uid = SystemObjectUID(systemObject);
            MetaClass mc = m_factory.MetaClass(uid);
            if (mc == null)
            {
                mc = systemObject == SystemObjects.NamedBaseClassMetaClass ? new CYVIVEX.Data.SystemDefinitions.NamedBaseClassMetaClass()
                    : systemObject == SystemObjects.CYVIVEX_FILEDOCUMENTMETACLASS ? new CYVIVEX.Data.SystemDefinitions.FileDocumentMetaClass()
                    : new MetaClass();
                mc.UID = uid;
                mc.Name = systemObject.ToString();
                mc.RuntimeType = SystemRuntimeType(systemObject);
                // COMOS interface administrations are interface administrations
                if (systemObject == SystemObjects.COMOS_IF_ADMIN) mc.Inheritance = GetSystemMetaClass(SystemObjects.InterfaceAdministration);
                AddSystemObject(mc);
            }
            return mc;
        }

        /// <summary>The type the instances of the platform's own system meta classes are created as.</summary>
        static Type SystemRuntimeType(SystemObjects systemObject)
        {
            switch (systemObject)
            {
                case SystemObjects.RELATION:
                case SystemObjects.RELATIONSHIP_CLIENT:
                case SystemObjects.SCR_RELATION: return typeof(Relationship);
                case SystemObjects.SCR_REFERENCE:
                case SystemObjects.REFERENCE_CLIENT_OBJECTS:
                case SystemObjects.RelatedMC_Root: return typeof(Reference);
                case SystemObjects.CONTEXT: return typeof(Context);
                case SystemObjects.USERGROUP: return typeof(UserGroup);
                case SystemObjects.System_Base_LoginObject_UID: return typeof(Login);
                case SystemObjects.Action:
                case SystemObjects.ActionObject: return typeof(CYVIVEXAction);
                case SystemObjects.BaseQuery: return typeof(Query);
                case SystemObjects.BaseContentView:
                case SystemObjects.BaseAreaIconView: return typeof(View);
                case SystemObjects.Image:
                case SystemObjects.CYVIVEX_FILEDOCUMENTMETACLASS: return typeof(CYVIVEX.Document.DocumentClass);
                case SystemObjects.ProxyRootClass:
                case SystemObjects.META_PROXY_ROOT: return typeof(Proxy);
                case SystemObjects.InterfaceMigrateKernel:
                case SystemObjects.InterfaceAdministration:
                case SystemObjects.COMOS_IF_ADMIN: return typeof(InterfaceExecution);
                case SystemObjects.CLASS_INTERFACE_SEND: return typeof(DispatchingExecution);
                case SystemObjects.ReferenzViewItemObject: return typeof(CYVIVEX.Content.ACM.ReferenceViewItem);
                case SystemObjects.MetaClassScope: return typeof(CYVIVEX.Content.ACM.MetaClassScope);
                default: return null;
            }
        }

        /// <summary>Meta classes of the platform's own kinds are created as these types when nothing else names one.</summary>
        static Type ClassTypeRuntimeType(MetaClassTypes classType)
        {
            if ((classType & (MetaClassTypes.CLASS_CLASS_TYPE_FILTER | MetaClassTypes.Query)) != 0) return typeof(Query);
            if ((classType & MetaClassTypes.View) != 0) return typeof(View);
            if ((classType & MetaClassTypes.ProxyMetaClass) != 0) return typeof(Proxy);
            if ((classType & MetaClassTypes.Interface) != 0) return typeof(InterfaceExecution);
            return null;
        }

        /// <summary>The relationship named after a system object, created on first use.</summary>
        public Relationship GetSystemRelation(SystemObjects systemObject)
        {
            Guid uid = new Guid((int)systemObject + 1, 0x5953, 0x4f42, 0, 0, 0, 0, 0, 0, 0, 2);
            Relationship relation = m_factory.ContentObject(uid) as Relationship;
            if (relation == null)
            {
                relation = GetSystemMetaClass(SystemObjects.RELATION).GetOrCreateInstance(uid) as Relationship;
                relation.Name = systemObject.ToString();
                relation.Save();
            }
            return relation;
        }

        /// <summary>No object of this platform is customized.</summary>
        public bool TryGetCustomizedSystemObject(SystemObjects systemObject, out BaseClass customized)
        {
            customized = null;
            return false;
        }

        public bool TryGetSystemObject(Guid uid, out BaseClass obj)
        {
            return Objects.TryGetValue(uid, out obj);
        }

        public void AddSystemObject(BaseClass obj)
        {
            obj.Environment = this;
            Objects[obj.UID] = obj;
        }

        public bool TryRefreshSystemSetting(string name, out string value)
        {
            return Settings.TryGetValue(name, out value);
        }

        /// <summary>Finds a type by full name in the loaded plug-in assemblies and the host's own.</summary>
        public Type GetTypeFromAssemblies(string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return null;
            foreach (System.Reflection.Assembly assembly in Assemblies.Concat(new[] { typeof(CYVIVEXEnvironment).Assembly }))
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null) return type;
            }
            return null;
        }

        public void RegisterAssembly(System.Reflection.Assembly assembly)
        {
            if (!Assemblies.Contains(assembly)) Assemblies.Add(assembly);
        }

        public void RegisterSubstitute(Guid metaClassUID, Type type)
        {
            Substitutes[metaClassUID] = type;
        }

        public EventManager GetEventManager() { return m_eventManager ?? (m_eventManager = new EventManager(this)); }
        EventManager m_eventManager;

        public void BulkSave(IEnumerable<BaseClass> objects)
        {
            foreach (BaseClass obj in objects.ToList()) obj.Save();
        }

        /// <summary>Creates an object of the meta class as the type its runtime type name (or a substitute) names.</summary>
        internal BaseClass CreateObject(MetaClass metaClass, Guid uid)
        {
            Type type = ResolveRuntimeType(metaClass) ?? typeof(ContentClass);
            BaseClass obj = (BaseClass)Activator.CreateInstance(type, true);
            obj.UID = uid;
            obj.Environment = this;
            obj.MetaClass = metaClass;
            obj.IsNewInstance = true;
            obj.CreateSession = CurrentSession;
            obj.Created();
            return obj;
        }

        public Type ResolveRuntimeType(MetaClass metaClass)
        {
            for (MetaClass mc = metaClass; mc != null; mc = mc.Inheritance)
            {
                if (Substitutes.TryGetValue(mc.UID, out Type substitute)) return substitute;
                if (mc.RuntimeType == null && !string.IsNullOrEmpty(mc.RuntimeTypeName))
                    mc.RuntimeType = GetTypeFromAssemblies(mc.RuntimeTypeName);
                if (mc.RuntimeType != null) return mc.RuntimeType;
                if (mc.Inheritance == mc) break;
            }
            for (MetaClass mc = metaClass; mc != null; mc = mc.Inheritance)
            {
                Type byKind = ClassTypeRuntimeType(mc.ClassType);
                if (byKind != null) return byKind;
                if (mc.Inheritance == mc) break;
            }
            return null;
        }

        /// <summary>Every stored object whose meta class is the given one or derives from it.</summary>
        internal IEnumerable<BaseClass> InstancesOf(MetaClass metaClass)
        {
            return Objects.Values.ToList().Where(o => o.MetaClass != null && o.MetaClass.IsSubClassOf(metaClass)).ToList();
        }
    }

    /// <summary>Looks objects up in the environment's store.</summary>
    public class DataFactory
    {
        readonly CYVIVEXEnvironment m_environment;
        public DataFactory(CYVIVEXEnvironment environment) { m_environment = environment; }

        public MetaClass MetaClass(Guid uid)
        {
            return m_environment.Objects.TryGetValue(uid, out BaseClass obj) ? obj as MetaClass : null;
        }

        public MetaClass MetaClass(string name)
        {
            return m_environment.Objects.Values.ToList().OfType<MetaClass>().FirstOrDefault(mc => mc.Name == name);
        }

        /// <summary>The database the environment works on (the DB_CONNECT_STRING setting).</summary>
        public DataProvider DataProvider { get { return new DataProvider(m_environment); } }

        public MetaProperty MetaProperty(Guid uid)
        {
            return m_environment.Objects.TryGetValue(uid, out BaseClass obj) ? obj as MetaProperty : null;
        }

        public BaseClass ContentObject(Guid uid)
        {
            return m_environment.Objects.TryGetValue(uid, out BaseClass obj) ? obj : null;
        }
    }

    public class DataProvider
    {
        readonly CYVIVEXEnvironment m_environment;
        public DataProvider(CYVIVEXEnvironment environment) { m_environment = environment; }
        public string ConnectString { get { return m_environment.TryRefreshSystemSetting("DB_CONNECT_STRING", out string value) ? value : null; } }
    }

    public class ObjectUpdatedEventArgs : EventArgs
    {
        public ObjectUpdatedEventArgs(IEnumerable<string> changedProperties) { ChangedProperties = changedProperties.ToList(); }
        public List<string> ChangedProperties { get; }

        /// <summary>The interface execution that saves the object, when one does.</summary>
        public InterfaceExecution InterfaceExecution { get; set; }
    }

    public interface IBaseClass
    {
        Guid UID { get; }
        CYVIVEXEnvironment Environment { get; }
    }

    /// <summary>One entry of an object's relations: the relation's name, the related object and its relation data.</summary>
    public class RelationEntry
    {
        public string Name { get; set; }
        public BaseClass Target { get; set; }
        public RelationData Data { get; set; }
    }

    /// <summary>An object of the platform: its property values live in the object.</summary>
    [Serializable]
    public class BaseClass : IBaseClass
    {
        public const int StrName = 1;
        public const int StrNamespace = 2;

        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        readonly HashSet<string> m_changed = new HashSet<string>();
        readonly List<BaseClass> m_unsavedChildren = new List<BaseClass>();
        readonly List<RelationEntry> m_ownRelations = new List<RelationEntry>();

        /// <summary>The object's relations; kept in the environment by UID, as a database keeps them, so they outlive the instance.</summary>
        internal List<RelationEntry> Relations
        {
            get
            {
                if (Environment == null) return m_ownRelations;
                lock (Environment.Relations)
                {
                    if (!Environment.Relations.TryGetValue(UID, out List<RelationEntry> relations))
                        Environment.Relations[UID] = relations = new List<RelationEntry>();
                    return relations;
                }
            }
        }

        public Guid UID { get; set; } = Guid.NewGuid();
        public CYVIVEXEnvironment Environment { get; set; }
        /// <summary>The object's meta class (given directly, or by UID and looked up when first asked).</summary>
        public virtual MetaClass MetaClass
        {
            get { return m_metaClass ?? (m_metaClassUID.HasValue ? m_metaClass = Environment?.CYVIVEXDataFactory().MetaClass(m_metaClassUID.Value) : null); }
            set { m_metaClass = value; }
        }
        MetaClass m_metaClass;
        internal Guid? m_metaClassUID;

        public bool IsNewInstance { get; internal set; } = true;
        public DateTime CreationTimeStamp { get; internal set; } = DateTime.Now;
        public DateTime UpdateTimeStamp { get; internal set; } = DateTime.Now;
        public int Version { get; internal set; }

        /// <summary>The session that created the object (the environment's current session then).</summary>
        public CYVIVEX.Content.ACM.CYVIVEXSession CreateSession { get; internal set; }

        public virtual string Name
        {
            get { return TryGetPropertyValue("NAME", out string v) ? v : null; }
            set { TrySetPropertyValue("NAME", value); }
        }

        public virtual string Description
        {
            get { return TryGetPropertyValue("DESCR", out string v) ? v : null; }
            set { TrySetPropertyValue("DESCR", value); }
        }

        public virtual string Namespace
        {
            get { return TryGetPropertyValue("NAMESPACE", out string v) ? v : null; }
            set { TrySetPropertyValue("NAMESPACE", value); }
        }

        /// <summary>The object's ID is its UID's text.</summary>
        public virtual string ID
        {
            get { return UID.ToString(); }
        }

        public virtual bool TryGetPropertyValue<T>(string name, out T value)
        {
            if (name != null && m_values.TryGetValue(name, out object raw))
            {
                if (raw is T typed)
                {
                    value = typed;
                    return true;
                }
                if (raw != null && !(raw is BaseClass) && typeof(IConvertible).IsAssignableFrom(Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)))
                {
                    try
                    {
                        value = (T)System.Convert.ChangeType(raw, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                        return true;
                    }
                    catch (Exception) { }
                }
            }
            value = default(T);
            return false;
        }

        public virtual bool TrySetPropertyValue<T>(string name, T value)
        {
            if (name == null) return false;
            object old;
            bool had = m_values.TryGetValue(name, out old);
            if (!had || !Equals(old, value)) m_changed.Add(name);
            m_values[name] = value;
            return true;
        }

        /// <summary>A value by name as the object's class gives it: its own public property of that name when it has one, else the stored value.</summary>
        public bool TryGetValue<T>(string name, out T value)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.CanRead && p.GetIndexParameters().Length == 0);
            if (property != null && property.GetValue(this) is T typed)
            {
                value = typed;
                return true;
            }
            return TryGetPropertyValue(name, out value);
        }

        public bool TrySetValue<T>(string name, T value) { return TrySetPropertyValue(name, value); }

        /// <summary>The property as an object of its own (value and validation time), when the object holds a value for it.</summary>
        public bool TryGetProperty(string name, out BaseProperty property)
        {
            property = m_values.ContainsKey(name) ? new BaseProperty(this, name) : null;
            return property != null;
        }

        public bool TryGetProperty(string name, Type type, out BaseProperty property)
        {
            property = null;
            if (TryGetPropertyValue(name, out object value) && value != null && !type.IsInstanceOfType(value)) return false;
            property = (BaseProperty)Activator.CreateInstance(typeof(Property<>).MakeGenericType(type), this, name);
            return true;
        }

        /// <summary>Names of the properties that hold a value.</summary>
        public IEnumerable<string> PropertyNames { get { return m_values.Keys.ToList(); } }

        public BaseClass GetLinkedObject(string name)
        {
            return TryGetPropertyValue(name, out BaseClass linked) ? linked : null;
        }

        public void SetLinkedObject(string name, BaseClass linked)
        {
            TrySetPropertyValue(name, linked);
        }

        public bool TrySetLinkedObject(string name, BaseClass linked) { return TrySetPropertyValue(name, linked); }

        /// <summary>The description in one of the platform's languages.</summary>
        public void SetInternationalDescription(int languageIndex, string description)
        {
            TrySetPropertyValue("DESCR[" + languageIndex + "]", description);
            if (languageIndex == 0) Description = description;
        }

        public bool IsDeleted { get; internal set; }

        public virtual string DisplayString
        {
            get { return DisplayStringItem(0); }
        }

        public string[] DisplayStrings
        {
            get { return Enumerable.Range(0, NumberOfDisplayStrings()).Select(DisplayStringItem).ToArray(); }
        }

        public virtual string DisplayStringItem(int priorityIndex)
        {
            switch (priorityIndex)
            {
                case 0: return Description ?? Name;
                case StrName: return Name;
                case StrNamespace: return Namespace;
                default: return null;
            }
        }

        public virtual int NumberOfDisplayStrings() { return 1; }

        public virtual IEnumerable<GroupRight> CustomGroupRights(IEnumerable<GroupRight> defaultRights) { return defaultRights; }

        public virtual IEnumerable<GroupRight> CustomPropertyGroupRights(string metaPropertyName, IEnumerable<GroupRight> defaultRights) { return defaultRights; }

        /// <summary>Stored, and no value changed since the last save.</summary>
        public bool IsSaved() { return Environment != null && !IsNewInstance && Environment.Objects.ContainsKey(UID) && m_changed.Count == 0; }

        public void StampUpdateTime() { UpdateTimeStamp = DateTime.Now; }

        /// <summary>Queues an object to be saved right after this one.</summary>
        public void AddToUnsavedChildren(BaseClass child)
        {
            if (child != null && child != this && !m_unsavedChildren.Contains(child)) m_unsavedChildren.Add(child);
        }

        /// <summary>Objects of the meta class (or derived) whose link property (any of the names) points at this object.</summary>
        public CYVIVEXClassList<BaseClass> ReferencedByObjects(MetaClass metaClass, params string[] propertyNames)
        {
            CYVIVEXClassList<BaseClass> result = new CYVIVEXClassList<BaseClass>();
            if (metaClass == null || Environment == null) return result;
            foreach (BaseClass candidate in Environment.InstancesOf(metaClass).Union(Environment.Saving.Where(o => o.MetaClass != null && o.MetaClass.IsSubClassOf(metaClass))))
            {
                foreach (string name in propertyNames)
                {
                    if (candidate.TryGetPropertyValue(name, out BaseClass linked) && linked != null && linked.UID == UID)
                    {
                        result.Add(candidate);
                        break;
                    }
                }
            }
            return result;
        }

        protected virtual void OnCreated() { }
        protected virtual void OnPrepareForSave(ObjectUpdatedEventArgs e) { }
        protected virtual void OnSaved() { }

        protected virtual void InternalOnCreated() { }

        /// <summary>May the platform delete the object on its own (e.g. when it expired)?</summary>
        public virtual bool AutoDeletionAllowed() { return false; }

        internal void Created()
        {
            InternalOnCreated();
            OnCreated();
        }

        /// <summary>Runs OnPrepareForSave, stores the object, runs OnSaved, then saves the queued children.</summary>
        public virtual bool Save()
        {
            Environment.Saving.Add(this);
            try { OnPrepareForSave(new ObjectUpdatedEventArgs(m_changed)); }
            finally { Environment.Saving.Remove(this); }
            Environment.Objects[UID] = this;
            IsNewInstance = false;
            Version++;
            StampUpdateTime();
            m_changed.Clear();
            OnSaved();
            List<BaseClass> children = m_unsavedChildren.ToList();
            m_unsavedChildren.Clear();
            foreach (BaseClass child in children) child.Save();
            return true;
        }

        public virtual bool Delete()
        {
            if (Environment == null) return false;
            IsDeleted = true;
            return Environment.Objects.Remove(UID);
        }

        /// <summary>Reloading reads the stored object, which is this one in memory.</summary>
        public void Reload(bool withLinks = true) { }

        #region Relations

        static string RelationName(Relationship relation) { return relation.Name ?? relation.UID.ToString(); }

        public void AddRelation(string relationName, BaseClass target)
        {
            if (target == null || Relations.Any(r => r.Name == relationName && r.Target.UID == target.UID)) return;
            Relations.Add(new RelationEntry { Name = relationName, Target = target, Data = new RelationData() });
        }

        public void AddRelation(Relationship relation, BaseClass target)
        {
            if (relation != null) AddRelation(RelationName(relation), target);
        }

        public void RemoveRelation(string relationName, BaseClass target)
        {
            Relations.RemoveAll(r => r.Name == relationName && target != null && r.Target.UID == target.UID);
        }

        public bool ExistsInRelationship(Relationship relation, BaseClass target)
        {
            return relation != null && target != null && Relations.Any(r => r.Name == RelationName(relation) && r.Target.UID == target.UID);
        }

        public RelationData GetRelationDataObject(string relationName, BaseClass target)
        {
            return Relations.FirstOrDefault(r => r.Name == relationName && target != null && r.Target.UID == target.UID)?.Data;
        }

        /// <summary>The objects related to this one under the relation's name.</summary>
        public CYVIVEXClassList<BaseClass> RelatedObjects(string relationName)
        {
            return new CYVIVEXClassList<BaseClass>(Relations.Where(r => r.Name == relationName).Select(r => r.Target));
        }

        public CYVIVEXClassList<BaseClass> RelatesTo(string relationName) { return RelatedObjects(relationName); }

        public CYVIVEXClassList<BaseClass> RelatedObjects(Relationship relation)
        {
            return relation == null ? new CYVIVEXClassList<BaseClass>() : RelatedObjects(RelationName(relation));
        }

        #endregion
    }

    /// <summary>One property of an object, typed.</summary>
    public class Property<T> : BaseProperty
    {
        public Property(BaseClass owner, string name) : base(owner, name) { }

        public new T Value
        {
            get { return base.Value is T typed ? typed : default(T); }
            set { base.Value = value; }
        }
    }

    /// <summary>One property of an object: its value and when it was last validated.</summary>
    public class BaseProperty
    {
        readonly BaseClass m_owner;

        public BaseProperty(BaseClass owner, string name)
        {
            m_owner = owner;
            Name = name;
        }

        public string Name { get; }

        public void SetValue(object value) { Value = value; }

        public object Value
        {
            get { return m_owner.TryGetPropertyValue(Name, out object value) ? value : null; }
            set { m_owner.TrySetPropertyValue(Name, value); }
        }

        public DateTime? ValidationTimestamp
        {
            get { return m_owner.TryGetPropertyValue(Name + "_VALIDATION_TS", out DateTime ts) ? ts : (DateTime?)null; }
        }

        public void SetValidationTimestamp(DateTime timeStamp, Login login)
        {
            m_owner.TrySetPropertyValue(Name + "_VALIDATION_TS", timeStamp);
        }
    }

    /// <summary>The data stored on one relation between two objects.</summary>
    public class RelationData
    {
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public bool TrySetValue<T>(string name, T value)
        {
            m_values[name] = value;
            return true;
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            if (m_values.TryGetValue(name, out object raw) && raw is T typed)
            {
                value = typed;
                return true;
            }
            value = default(T);
            return false;
        }
    }

    public class LanguageManager
    {
        static readonly string[] Languages = { "EN", "DE" };

        public bool TryGetLanguageIndex(string language, out int index)
        {
            index = Array.FindIndex(Languages, l => string.Equals(l, language, StringComparison.OrdinalIgnoreCase));
            return index >= 0;
        }
    }

    /// <summary>The platform's document store: plain files on this machine.</summary>
    public class FileSystem
    {
        public Stream DownloadToStream(string path)
        {
            return File.Exists(path) ? new MemoryStream(File.ReadAllBytes(path)) : null;
        }
    }

    /// <summary>
    /// Stand-in for the admin tool's user interaction: a file pick answers with the file that the
    /// environment's setting FILE_PICK names (no dialog here).
    /// </summary>
    public class EventManager
    {
        public const string FILE_PICK = "FILE_PICK";
        readonly CYVIVEXEnvironment m_environment;

        public EventManager(CYVIVEXEnvironment environment) { m_environment = environment; }

        public FileSystemInfo RequestFilePick(object sender, string title, string filter, DirectoryInfo startDirectory)
        {
            return m_environment.TryRefreshSystemSetting(FILE_PICK, out string path) && File.Exists(path) ? new FileInfo(path) : null;
        }
    }
}
