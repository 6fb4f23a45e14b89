// Stand-in for the host platform: the base of a plug-in's definition set and the platform's own system meta classes (CYVIVEX.Data.SystemDefinitions).
using System;
using System.Collections.Generic;
using System.Linq;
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

    public class FileDocumentMetaClass : SystemDesignMetaClass { }

    public class NamedBaseClassMetaClass : SystemDesignMetaClass { }
}

namespace CYVIVEX.Data.SystemDefinitions
{
    public class DocumentProxyMetaClass : SystemDesignMetaProxy
    {
        public DocumentProxyMetaClass(CYVIVEXEnvironment environment) { }
    }
}

namespace CYVIVEX.Data.DynamicLiveMode
{
    public static class Constants
    {
        public static Guid NAME_METAPROPERTY_UID => new Guid("00000001-4d50-0000-0000-000000000001");
        public static Guid CTS_METAPROPERTY_UID => new Guid("00000001-4d50-0000-0000-000000000002");
        public static Guid UTS_METAPROPERTY_UID => new Guid("00000001-4d50-0000-0000-000000000003");
    }
}
