/*
 * Registers the CUI module with the kernel through MEF export metadata. Initialize stores the
 * environment, Initialized reports whether one is stored, and Terminate clears it after stopping
 * the services started for it. System definitions and the code snippet menu come from separate
 * provider classes.
 */
using System;
using System.ComponentModel.Composition;

using CYVIVEX.Kernel;
using CYVIVEX.Injection;
using CYVIVEX.Data;
using CYVIVEX.Interface;
using CYVIVEX.CUI.CodeSnippets;
using CYVIVEX.CUI.EventNotification;
using CYVIVEX.CUI.Local;
using CYVIVEX.CUI.SystemDefinitions;

namespace CYVIVEX.CUI
{
    [Export(typeof(ICyvivexPlugin))]
    [ExportMetadata("ID", "5D1F3C7A-2B84-4E6F-9A31-C0E8B7D24F19")]
    [ExportMetadata("Type", typeof(CUIPlugin))]
    [ExportMetadata("Name", "CUI")]
    [ExportMetadata("Description", "COMOS Interface over the COMOS REST API")]
    [ExportMetadata("Version", 1)]
    [ExportMetadata("Company", "Fentalin GmbH")]
    [ExportMetadata("MinimumKernelVersion", "4.0.0.0")]
    public class CUIPlugin : ICyvivexModule, ICodeSnippetMenuProvider
    {
        public CYVIVEXEnvironment Environment
        {
            get;
            private set;
        }

        public static Guid ID
        {
            get { return GuidUtility.CUI_MODULE_UID; }
        }

        /// <summary>
        /// A second call replaces the stored environment without terminating anything started for
        /// the previous one.
        /// </summary>
        public virtual void Initialize(CYVIVEXEnvironment environment)
        {
            if (environment == null) throw new ArgumentNullException("Environment must not be null!");

            Environment = environment;
        }

        /// <summary>
        /// Stops what the plug-in started in this environment: the scan service, the local
        /// orchestrator queue, the meta proxy scanners and the cached interface administrations.
        /// </summary>
        public virtual void Terminate()
        {
            // The environment is read before the property is cleared so that the four Terminate
            // calls still know which environment to stop, while Initialized already returns false.
            CYVIVEXEnvironment environment = Environment;
            Environment = null;

            ScanService.Terminate(environment);
            LocalOrchestratorQueue.Terminate(environment);
            MetaProxyScanner.Terminate(environment);
            InterfaceAdminWrapper.Terminate(environment);
        }

        public virtual bool Initialized()
        {
            return Environment != null;
        }

        public ISystemDefinitionProvider SystemDefinitionsProvider
        {
            get { return CUISystemDefinitionProvider.Instance; }
        }

        public ICodeSnippetMenuItem GetCodeSnippetMenu(CYVIVEXEnvironment environment)
        {
            // The menu is built for the environment passed in, not the stored Environment, so this
            // call does not depend on Initialize having run.
            return CodeSnippetMenuItem.AssembleMenuItems(environment);
        }
    }
}
