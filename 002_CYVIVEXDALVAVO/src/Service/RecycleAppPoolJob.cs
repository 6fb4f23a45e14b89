/*
 * Project job that asks every enabled context whose SHOW_ON_WALLPAPER value matches the project's
 * to recycle its application pools. Scheduling and execution are both allowed only while at least
 * one such context exists, replacing the project status checks of ProjectBasedJob.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecycleAppPoolJob : ProjectBasedJob
    {
        public RecycleAppPoolJob(TurnaroundProject project) : base(project)
        { }

        /// <summary>
        /// Does not call base.Execute, so the project's creation status plays no part here.
        /// </summary>
        public override bool Execute()
        {
            var enabledContexts = GetEnabledDalvavoContexts();
            // No matching context gives false; otherwise every context is asked to recycle, and
            // one failure makes the result false.
            bool successful = enabledContexts.Count > 0;
            foreach (DalvavoContext context in enabledContexts)
            {
                bool success = context.RecycleApplicationPools();
                successful &= success;
            }
            return successful;
        }

        protected override bool IsExecutionAllowed()
        {
            return IsSchedulingAllowed();
        }

        public override bool IsSchedulingAllowed()
        {
            return GetEnabledDalvavoContexts().Count > 0;
        }

        public virtual List<DalvavoContext> GetEnabledDalvavoContexts()
        {
            var enabledContexts = new List<DalvavoContext>();

            {
                // An empty list results when the meta class is not a ContextMetaClass.
                var contextMetaClass = DalvavoContext.SystemMetaClass(Environment) as ContextMetaClass;
                if (contextMetaClass != null)
                {
                    foreach (DalvavoContext c in contextMetaClass.AllChilds())
                    {
                        // A context is taken only if it shares the project's SHOW_ON_WALLPAPER
                        // value and has recycling enabled.
                        if (Project.SHOW_ON_WALLPAPER == c.SHOW_ON_WALLPAPER)
                        {
                            if (c.RecycleApplicationPoolsEnabled())
                                enabledContexts.Add(c);
                        }
                    }
                }
            }

            return enabledContexts;
        }

        public override string JobName => "05 Recycle App Pool";
    }
}
