// Stand-in for the host platform: its start. Composes the plug-ins ([Export(typeof(ICyvivexPlugin))])
// and substitutes ([Export(typeof(ISubstitute))]) from the plug-in assemblies with MEF, initializes
// them with the environment, applies their system definitions, runs pending interface executions
// and terminates the plug-ins.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.Reflection;
using CYVIVEX.Data;
using CYVIVEX.Injection;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.Host
{
    public class Platform : IDisposable
    {
        readonly CompositionContainer m_container;

        [ImportMany(typeof(ICyvivexPlugin))]
        IEnumerable<Lazy<ICyvivexPlugin, IDictionary<string, object>>> m_plugins = null;

        Platform(CYVIVEXEnvironment environment, IEnumerable<Assembly> assemblies)
        {
            Environment = environment;
            AggregateCatalog catalog = new AggregateCatalog(assemblies.Select(a => new AssemblyCatalog(a)));
            foreach (Assembly assembly in assemblies) environment.RegisterAssembly(assembly);
            RegisterSubstitutes(catalog);
            m_container = new CompositionContainer(catalog);
            m_container.ComposeParts(this);
            Plugins = m_plugins.Select(p => p.Value).ToList();
            PluginNames = m_plugins.Select(p => p.Metadata.TryGetValue("Name", out object name) ? name as string : p.Value.GetType().Name).ToList();
        }

        public CYVIVEXEnvironment Environment { get; }

        public IList<ICyvivexPlugin> Plugins { get; }

        /// <summary>The plug-ins' names from their export metadata.</summary>
        public IList<string> PluginNames { get; }

        /// <summary>The meta classes the plug-ins' definitions added.</summary>
        public IList<MetaClass> DefinedMetaClasses { get; } = new List<MetaClass>();

        /// <summary>Starts the platform on the plug-in assemblies: compose, initialize, apply the definitions, update the system content.</summary>
        public static Platform Start(CYVIVEXEnvironment environment, IEnumerable<Assembly> pluginAssemblies)
        {
            Platform platform = new Platform(environment, pluginAssemblies.ToList());
            foreach (ICyvivexPlugin plugin in platform.Plugins) plugin.Initialize(environment);
            platform.ApplySystemDefinitions();
            return platform;
        }

        /// <summary>Loads the named plug-in assemblies from a folder (by default the program's own).</summary>
        public static IEnumerable<Assembly> LoadAssemblies(IEnumerable<string> fileNames, string folder = null)
        {
            folder = folder ?? AppDomain.CurrentDomain.BaseDirectory;
            return fileNames.Select(f => System.IO.Path.Combine(folder, f)).Where(System.IO.File.Exists).Select(Assembly.LoadFrom).ToList();
        }

        void RegisterSubstitutes(ComposablePartCatalog catalog)
        {
            foreach (ComposablePartDefinition part in catalog.Parts)
            {
                if (!part.ExportDefinitions.Any(e => e.ContractName == AttributedModelServices.GetContractName(typeof(ISubstitute)))) continue;
                Type type = ReflectionModelServices.GetPartType(part).Value;
                ClassUIDAttribute uid = type.GetCustomAttribute<ClassUIDAttribute>();
                if (uid != null) Environment.RegisterSubstitute(uid.UID, type);
            }
        }

        void Store(BaseClass obj)
        {
            if (obj == null) return;
            obj.Environment = Environment;
            Environment.AddSystemObject(obj);
        }

        /// <summary>
        /// For each module, its definition sets in version order: classifications, meta classes,
        /// meta properties, selective lists and runtime type names; then each set's system content.
        /// </summary>
        void ApplySystemDefinitions()
        {
            List<ISystemDefinitions> all = new List<ISystemDefinitions>();
            foreach (ICyvivexModule module in Plugins.OfType<ICyvivexModule>())
            {
                ISystemDefinitionProvider provider = module.SystemDefinitionsProvider;
                if (provider == null) continue;
                foreach (ISystemDefinitions definitions in provider.SystemDefinitions)
                {
                    List<MetaClass> classes = new List<MetaClass>();
                    classes.AddRange(definitions.DefineSystemClassifications(Environment) ?? new CYVIVEXClassList<MetaClass>());
                    classes.AddRange(definitions.DefineSystemMetaClasses(Environment) ?? new CYVIVEXClassList<MetaClass>());
                    foreach (MetaClass mc in classes) Store(mc);
                    foreach (MetaProperty mp in definitions.DefineSystemMetaProperties(Environment) ?? new CYVIVEXClassList<MetaProperty>()) Store(mp);
                    foreach (SelectiveList list in definitions.DefineSystemSelectiveLists(Environment) ?? new CYVIVEXClassList<SelectiveList>()) Store(list);
                    foreach (MetaClass mc in classes)
                    {
                        string runtimeTypeName = definitions.SystemRuntypeName(mc);
                        if (!string.IsNullOrEmpty(runtimeTypeName)) mc.RuntimeTypeName = runtimeTypeName;
                        DefinedMetaClasses.Add(mc);
                    }
                    all.Add(definitions);
                }
            }
            foreach (ISystemDefinitions definitions in all) definitions.UpdateSystemContent(Environment);
        }

        /// <summary>The code snippet menus the plug-ins hand the admin tool.</summary>
        public IList<ICodeSnippetMenuItem> CodeSnippetMenus()
        {
            return Plugins.OfType<ICodeSnippetMenuProvider>().Select(p => p.GetCodeSnippetMenu(Environment)).Where(m => m != null).ToList();
        }

        /// <summary>The stored interface executions still waiting to run.</summary>
        public IList<InterfaceExecution> PendingExecutions()
        {
            return Environment.Objects.Values.ToList().OfType<InterfaceExecution>()
                .Where(e => e.Status == InterfaceExecutionStatus.Scheduled && (e.ScheduledTimeStamp == null || e.ScheduledTimeStamp <= DateTime.Now))
                .OrderBy(e => e.CreationTimeStamp).ToList();
        }

        /// <summary>Runs the pending interface executions (again, until none are left) and returns those it ran.</summary>
        public IList<InterfaceExecution> RunPendingExecutions()
        {
            List<InterfaceExecution> ran = new List<InterfaceExecution>();
            for (IList<InterfaceExecution> pending = PendingExecutions(); pending.Count > 0 && ran.Count < 10000; pending = PendingExecutions())
            {
                foreach (InterfaceExecution execution in pending)
                {
                    execution.Run();
                    ran.Add(execution);
                }
            }
            return ran;
        }

        public void Terminate()
        {
            foreach (ICyvivexPlugin plugin in Plugins) plugin.Terminate();
        }

        public void Dispose()
        {
            Terminate();
            m_container.Dispose();
        }
    }
}
