// Stand-in for the host platform: the base of a plug-in's definition set and the platform's own
// system meta properties, meta classes and classifications (CYVIVEX.Data.SystemDefinitions,
// CYVIVEX.Kernel.Classification). Their UIDs are derived from their names, so every environment agrees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.Data.SystemDefinitions
{
    public abstract class SystemDefinitionsBase : ISystemDefinitions
    {
        public abstract Version Version { get; }
        public virtual CYVIVEXClassList<MetaClass> DefineSystemClassifications(CYVIVEXEnvironment environment) { return new CYVIVEXClassList<MetaClass>(); }
        public virtual CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment) { return new CYVIVEXClassList<MetaClass>(); }
        public virtual CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment) { return new CYVIVEXClassList<MetaProperty>(); }
        public virtual CYVIVEXClassList<SelectiveList> DefineSystemSelectiveLists(CYVIVEXEnvironment environment) { return new CYVIVEXClassList<SelectiveList>(); }
        public virtual string SystemRuntypeName(MetaClass metaClass) { return null; }
        public virtual void UpdateSystemContent(CYVIVEXEnvironment environment) { }
    }

    /// <summary>A selective list built from an enum's members (or empty, for a string list filled by hand).</summary>
    public class SystemSelectiveList : SelectiveList
    {
        public SystemSelectiveList(CYVIVEXEnvironment environment, Type valueType)
        {
            Environment = environment;
            ValueType = valueType;
            if (valueType.IsEnum)
                foreach (object value in Enum.GetValues(valueType)) Items.Add(new KeyValuePair<string, object>(value.ToString(), (int)value));
        }

        public Type ValueType { get; }

        public PropertyTypes ItemValueType { get; private set; }

        public void SetUID(Guid uid) { UID = uid; }

        public void AddSelectiveItem(string displayValue, object value) { Items.Add(new KeyValuePair<string, object>(displayValue, value)); }

        public void SetItemValueType(PropertyTypes type) { ItemValueType = type; }
    }

    /// <summary>The platform's own meta properties: UIDs and names.</summary>
    public static class HostUids
    {
        public static readonly Dictionary<Guid, string> MetaPropertyNames = new Dictionary<Guid, string>();

        public static Guid Of(string name)
        {
            using (MD5 md5 = MD5.Create()) return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("CYVIVEX/" + name)));
        }

        public static readonly Dictionary<Guid, string> MetaClassNames = new Dictionary<Guid, string>();

        /// <summary>UID of one of the platform's own meta classes (or classifications).</summary>
        public static Guid Class(string name)
        {
            Guid uid = Of("class/" + name);
            MetaClassNames[uid] = name;
            return uid;
        }

        /// <summary>UID of one of the platform's own meta properties: the one it was first given (or derived from its name).</summary>
        public static Guid Property(string name, string uid = null)
        {
            Guid result = MetaPropertyNames.FirstOrDefault(p => p.Value == name).Key;
            if (result != Guid.Empty) return result;
            result = uid == null ? Of("property/" + name) : Guid.Parse(uid);
            MetaPropertyNames[result] = name;
            return result;
        }
    }

    /// <summary>Creates the platform's own meta properties in a new environment.</summary>
    public static class HostMetaProperties
    {
        static Type RuntimeTypeOf(string className)
        {
            switch (className)
            {
                case "QUERYITEM": return typeof(QueryItem);
                case "ICON": return typeof(CYVIVEX.Display.Icon);
                case "CUSTOM_URL_DOCUMENT": return typeof(CYVIVEX.Document.DocumentClass);
                case "CUSTOM_RELATIONDATA":
                case "QUERYITEM_RELATIONDATA": return typeof(RelationalObject);
                default: return null;
            }
        }

        public static void Register(CYVIVEXEnvironment environment)
        {
            foreach (Type type in typeof(HostUids).Assembly.GetTypes().Where(t => t.IsAbstract && t.IsSealed))
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (KeyValuePair<Guid, string> property in HostUids.MetaPropertyNames.ToList())
                environment.AddSystemObject(new MetaProperty { UID = property.Key, Name = property.Value, Namespace = "System" });
            foreach (KeyValuePair<Guid, string> metaClass in HostUids.MetaClassNames.ToList())
                if (!environment.Objects.ContainsKey(metaClass.Key))
                    environment.AddSystemObject(new MetaClass { UID = metaClass.Key, Name = metaClass.Value, Namespace = "System", RuntimeType = RuntimeTypeOf(metaClass.Value) });
        }
    }

    public static class MainSystemMetaProperties
    {
        /// <summary>The platform's NAME has the UID the plug-ins name it by (GuidUtility.NAME_METAPROPERTY_UID).</summary>
        public static readonly Guid PROPERTY_UID_NAME = HostUids.Property("NAME", "4ec5281a-e0bd-4917-aff5-708352fc6953");
        public static readonly Guid PROPERTY_UID_DESCR = HostUids.Property("DESCR");
        public static readonly Guid PROPERTY_UID_NAMESPACE = HostUids.Property("NAMESPACE");
        public static readonly Guid PROPERTY_UID_ICON = HostUids.Property("ICON");
        public static readonly Guid PROPERTY_UID_ADMINRIGHTS = HostUids.Property("ADMINRIGHTS");
    }

    public static class DocumentMetaProperties
    {
        public static readonly Guid PROPERTY_UID_FILETYPE = HostUids.Property("FILETYPE");
        public static readonly Guid PROPERTY_UID_FULLPATH = HostUids.Property("FULLPATH");
        public static readonly Guid PROPERTY_UID_LOCALPATH = HostUids.Property("LOCALPATH");
        public static readonly Guid PROPERTY_UID_OFFLINE_AVAILABLE = HostUids.Property("OFFLINE_AVAILABLE");
        public static readonly Guid PROPERTY_UID_THUMBNAIL = HostUids.Property("THUMBNAIL");
        public static readonly Guid PROPERTY_UID_URL = HostUids.Property("URL");
    }

    public static class SessionMetaProperties
    {
        public static readonly Guid PROPERTY_UID_DOMAINNAME = HostUids.Property("DOMAINNAME");
        public static readonly Guid PROPERTY_UID_PASSWORD = HostUids.Property("PASSWORD");
        public static readonly Guid PROPERTY_UID_SYSADMINRIGHTS = HostUids.Property("SYSADMINRIGHTS");
        public static readonly Guid PROPERTY_UID_USE_DOMAIN_CREDENTIALS = HostUids.Property("USE_DOMAIN_CREDENTIALS");
    }

    public static class InterfacingMetaProperties
    {
        public static readonly Guid PROPERTY_UID_ENABLE_EXTENSIVE_LOGGING = HostUids.Property("ENABLE_EXTENSIVE_LOGGING");
        public static readonly Guid PROPERTY_UID_INTERFACE_EXECUTION_END_TS = HostUids.Property("INTERFACE_EXECUTION_END_TS");
        public static readonly Guid PROPERTY_UID_INTERFACE_EXECUTION_STATUS = HostUids.Property("INTERFACE_EXECUTION_STATUS");
        public static readonly Guid PROPERTY_UID_INTERFACE_EXECUTION_TS = HostUids.Property("INTERFACE_EXECUTION_TS");
        public static readonly Guid PROPERTY_UID_SERVICE_LOGIN = HostUids.Property("SERVICE_LOGIN");
    }

    public static class MainSystemObjectMetaClass
    {
        /// <summary>Index of the NAME system attribute.</summary>
        public const int PROPERTY_UID_NAME = 0;
    }

    public static class UICustomizingMetaClass { public static readonly Guid UID = HostUids.Class("UICUSTOMIZING"); }
    public static class QueryItemRelationDataMetaClass { public static readonly Guid UID = HostUids.Class("QUERYITEM_RELATIONDATA"); }
    public static class IconMetaClass { public static readonly Guid UID = HostUids.Class("ICON"); }
    public static class CustomURLDocumentMetaClass { public static readonly Guid UID = HostUids.Class("CUSTOM_URL_DOCUMENT"); }
    public static class CustomRelationDataMetaClass { public static readonly Guid UID = HostUids.Class("CUSTOM_RELATIONDATA"); }
    public static class QueryItemMetaClass { public static readonly Guid UID = HostUids.Class("QUERYITEM"); }

    public class FileDocumentMetaClass : SystemDesignMetaClass { }

    public class NamedBaseClassMetaClass : SystemDesignMetaClass { }

    public class DocumentProxyMetaClass : SystemDesignMetaProxy
    {
        public static readonly Guid UID = HostUids.Class("PX_DOCUMENT");

        public DocumentProxyMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings("PX_DOCUMENT", "System.Interface", "Document Proxy");
        }
    }
}

namespace CYVIVEX.Data.DynamicLiveMode
{
    using CYVIVEX.Data.SystemDefinitions;

    public static class Constants
    {
        public static readonly Guid NAME_METAPROPERTY_UID = MainSystemMetaProperties.PROPERTY_UID_NAME;
        public static readonly Guid CTS_METAPROPERTY_UID = HostUids.Property("CTS");
        public static readonly Guid UTS_METAPROPERTY_UID = HostUids.Property("UTS");
    }
}

namespace CYVIVEX.Kernel.Classification
{
    using CYVIVEX.Data.SystemDefinitions;

    public static class ChildAreaTemplateClassification { public static readonly Guid TEMPLATE_UID = HostUids.Property("CHILDAREATEMPLATE"); }
    public static class ChildItemTemplateClassification { public static readonly Guid TEMPLATE_UID = HostUids.Property("CHILDITEMTEMPLATE"); }
    public static class DocumentFitModeClassification { public static readonly Guid REQUIRED_PROP_UID = HostUids.Property("FITMODE"); }
    public static class IconClassification { public static readonly Guid ICON_PROPERTY_UID = HostUids.Property("ICONID"); }

    public static class OfflineQueryClassification
    {
        public static readonly Guid GUID = HostUids.Class("OFFLINE_QUERY");
        public static readonly Guid METAPROP_GUID = HostUids.Property("OFFLINE_QUERY");
    }

    public static class OfflineSyncConfigClassification
    {
        public static readonly Guid CONFIGURATION_UID = HostUids.Property("OFFLINE_SYNC_CONFIGURATION");
        public static readonly Guid SUBLEVELS_UID = HostUids.Property("OFFLINE_SYNC_SUBLEVELS");
    }

    public static class OfflineSyncLevelClassification { public static readonly Guid PROPERTY_UID_CHILD_DEPTH = HostUids.Property("CHILD_DEPTH"); }
    public static class RemainAtCreationClassification { public static readonly Guid GUID = HostUids.Class("REMAIN_AT_CREATION"); }
    public static class SortedItemClassification { public static readonly Guid GUID = HostUids.Class("SORTED_ITEM"); }
    public static class WizardCreationClassification { public static readonly Guid GUID = HostUids.Class("WIZARD_CREATION"); }
}
