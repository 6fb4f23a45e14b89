// The start: does the host's part for the two plug-ins. Builds an environment, loads the plug-in
// assemblies beside this program through the host stand-in's start, applies their definitions and
// system content, runs the pending interface executions, prints what it loaded and ran, and
// terminates the plug-ins.
//
// Settings (optional): name=value pairs, e.g. WEB_SERVICE_BASE=http://127.0.0.1:5000
using System;
using System.Linq;
using CYVIVEX.Host;
using CYVIVEX.Injection;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.Examples.Host
{
    public static class Program
    {
        public static readonly string[] PluginAssemblies = { "CYVIVEX.DALVAVO.dll", "CYVIVEX.CUI.dll" };

        public static int Main(string[] args)
        {
            CYVIVEXEnvironment environment = new CYVIVEXEnvironment();
            // Only arguments containing '=' count, and the split stops at the first '=', so
            // "A=b=c" stores key A with value "b=c"; a repeated name keeps its last value.
            foreach (string setting in args.Where(a => a.Contains('=')))
            {
                string[] parts = setting.Split(new[] { '=' }, 2);
                environment.Settings[parts[0]] = parts[1];
            }

            // Taken before the platform starts, so the later difference counts only what was
            // stored from here on, namely during the start.
            int before = environment.Objects.Count;
            using (Platform platform = Platform.Start(environment, Platform.LoadAssemblies(PluginAssemblies)))
            {
                for (int i = 0; i < platform.Plugins.Count; i++)
                    Console.WriteLine("plug-in {0} ({1}) initialized: {2}", platform.PluginNames[i], platform.Plugins[i].GetType().FullName, platform.Plugins[i].Initialized());
                // Only plug-ins that are modules report definitions; meta classes are matched to a
                // module by comparing their ModuleId with its provider's ModuleID.
                foreach (ICyvivexModule module in platform.Plugins.OfType<ICyvivexModule>())
                    Console.WriteLine("definitions of {0} applied: versions {1}, {2} meta classes", module.GetType().Name,
                        string.Join(", ", module.SystemDefinitionsProvider.SystemDefinitions.Select(d => d.Version)),
                        platform.DefinedMetaClasses.Count(mc => mc.ModuleId == module.SystemDefinitionsProvider.ModuleID));
                Console.WriteLine("objects stored: {0} (system content and definitions)", environment.Objects.Count - before);
                // Covers every stored object, not just the new ones, leaving out meta classes,
                // meta properties and selective lists, grouped by runtime type name in
                // alphabetical order.
                foreach (var group in environment.Objects.Values.Where(o => !(o is MetaClass) && !(o is MetaProperty) && !(o is SelectiveList))
                                                 .GroupBy(o => o.GetType().Name).OrderBy(g => g.Key))
                    Console.WriteLine("  {0,-40} {1}", group.Key, group.Count());

                foreach (ICodeSnippetMenuItem menu in platform.CodeSnippetMenus())
                    Console.WriteLine("code snippet menu '{0}': {1}", menu.Text, string.Join(", ", menu.Items.Select(i => i.Text + " (" + i.Items.Length + ")")));

                foreach (InterfaceExecution execution in platform.RunPendingExecutions())
                    Console.WriteLine("ran {0} '{1}': {2}", execution.GetType().Name, execution.Name, execution.Status);
                Console.WriteLine("terminating");
            }
            // Returns 0 whatever the statuses of the executions were.
            return 0;
        }
    }
}
