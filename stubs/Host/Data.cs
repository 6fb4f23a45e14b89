// Stand-in for the host platform: system definition providers (CYVIVEX.Data).
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.Data
{
    public interface ISystemDefinitions
    {
        Version Version { get; }
        CYVIVEXClassList<MetaClass> DefineSystemClassifications(CYVIVEXEnvironment environment);
        CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment);
        CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment);
        CYVIVEXClassList<SelectiveList> DefineSystemSelectiveLists(CYVIVEXEnvironment environment);
        string SystemRuntypeName(MetaClass metaClass);
        void UpdateSystemContent(CYVIVEXEnvironment environment);
    }

    public interface ISystemDefinitionProvider
    {
        Guid ModuleID { get; }
        IEnumerable<ISystemDefinitions> SystemDefinitions { get; }
    }

    public abstract class SystemDefinitionProviderBase : ISystemDefinitionProvider
    {
        readonly ISystemDefinitions[] m_definitions;
        protected SystemDefinitionProviderBase(ISystemDefinitions[] definitions) { m_definitions = definitions; }
        public abstract Guid ModuleID { get; }
        public IEnumerable<ISystemDefinitions> SystemDefinitions { get { return m_definitions.OrderBy(d => d.Version); } }
    }
}
