/*
 * Registers the DalvaVo module with the host through MEF export metadata, and ties the push
 * manager's running state to the module's lifetime. Initialize stores the environment and starts
 * the push manager. Terminate clears the environment and stops it. Initialized reports whether an
 * environment is held, so it is true only between Initialize and Terminate.
 */
using System;
using System.ComponentModel.Composition;

using CYVIVEX.Kernel;
using CYVIVEX.Injection;
using CYVIVEX.Data;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    [Export(typeof(ICyvivexPlugin))]
    [ExportMetadata("ID", "8109FC63-FF31-4FE4-965F-7B6185F2324B")]
    [ExportMetadata("Type", typeof(DalvaVoPlugin))]
    [ExportMetadata("Name", "DalvaVo")]
    [ExportMetadata("Description", "Maintenance Turnaround and Projects")]
    [ExportMetadata("Version", 1)]
    [ExportMetadata("Company", "Fentalin GmbH")]
    [ExportMetadata("MinimumKernelVersion", "4.0.0.0")]
    public class DalvaVoPlugin : ICyvivexModule
    {
		public CYVIVEXEnvironment Environment
		{
			get;
			private set;
		}
		
        public static Guid ID
        {
            get { return GuidUtility.DALVAVO_MODULE_UID; }
        }
		public virtual void Initialize(CYVIVEXEnvironment environment)
		{
            // A null environment is rejected before any state changes, so the push manager is
            // never started without an environment.
            if(environment == null) throw new ArgumentNullException("Environment must not be null!");

			Environment = environment;

			PushManager.Instance.Start();
		}
		
		public virtual void Terminate()
		{
			Environment = null;

			PushManager.Instance.Stop(false);
		}
		
		public virtual bool Initialized()
		{
			return Environment != null;
		}
		
        public ISystemDefinitionProvider SystemDefinitionsProvider
        {
            get { return DalvaVoSystemDefinitionsProvider.Instance; }
        }
    }
}
