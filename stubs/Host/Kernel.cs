// Stand-in for the host platform: the kernel's object model (environment, data factory, meta
// classes, meta properties, objects and their stored property values), kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;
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

    public class CYVIVEXEnvironment
    {
        internal readonly Dictionary<Guid, BaseClass> Objects = new Dictionary<Guid, BaseClass>();
        readonly DataFactory m_factory;

        public CYVIVEXEnvironment()
        {
            m_factory = new DataFactory(this);
        }

        public DataFactory CYVIVEXDataFactory() { return m_factory; }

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
                mc = systemObject == SystemObjects.RELATION || systemObject.ToString().StartsWith("RELATION") ? new Relationship() : new MetaClass();
                mc.UID = uid;
                mc.Name = systemObject.ToString();
                mc.Environment = this;
                AddSystemObject(mc);
            }
            return mc;
        }

        public Relationship GetSystemRelation(SystemObjects systemObject)
        {
            return GetSystemMetaClass(systemObject) as Relationship;
        }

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
            return m_environment.Objects.Values.OfType<MetaClass>().FirstOrDefault(mc => mc.Name == name);
        }
    }

    public class ObjectUpdatedEventArgs : EventArgs
    {
    }

    public interface IBaseClass
    {
        Guid UID { get; }
        CYVIVEXEnvironment Environment { get; }
    }

    /// <summary>An object of the platform: its property values live in the object.</summary>
    [Serializable]
    public class BaseClass : IBaseClass
    {
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public Guid UID { get; set; } = Guid.NewGuid();
        public CYVIVEXEnvironment Environment { get; set; }
        public virtual MetaClass MetaClass { get; set; }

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

        public virtual string ID
        {
            get { return TryGetPropertyValue("ID", out string v) ? v : null; }
            set { TrySetPropertyValue("ID", value); }
        }

        public virtual bool TryGetPropertyValue<T>(string name, out T value)
        {
            if (m_values.TryGetValue(name, out object raw) && raw is T typed)
            {
                value = typed;
                return true;
            }
            value = default(T);
            return false;
        }

        public virtual bool TrySetPropertyValue<T>(string name, T value)
        {
            m_values[name] = value;
            return true;
        }

        public virtual string DisplayString
        {
            get { return DisplayStringItem(0); }
        }

        public virtual string DisplayStringItem(int priorityIndex)
        {
            return priorityIndex == 0 ? (Name ?? ID) : null;
        }

        public virtual int NumberOfDisplayStrings() { return 1; }

        public virtual IEnumerable<GroupRight> CustomGroupRights(IEnumerable<GroupRight> defaultRights) { return defaultRights; }

        public virtual IEnumerable<GroupRight> CustomPropertyGroupRights(string metaPropertyName, IEnumerable<GroupRight> defaultRights) { return defaultRights; }

        public bool IsSaved() { return Environment != null && Environment.Objects.ContainsKey(UID); }

        protected virtual void OnCreated() { }
        protected virtual void OnPrepareForSave(ObjectUpdatedEventArgs e) { }
        protected virtual void OnSaved() { }

        internal void Created() { OnCreated(); }

        public virtual bool Save()
        {
            OnPrepareForSave(new ObjectUpdatedEventArgs());
            Environment.Objects[UID] = this;
            OnSaved();
            return true;
        }
    }
}
