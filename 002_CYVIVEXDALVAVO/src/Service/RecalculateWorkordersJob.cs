using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Centralizes the recalculation of all <see cref="WorkOrder"/>s of a <see cref="TurnaroundProject"/>
    /// All relevant calculations should be triggered here.
    /// </summary>
    [DataContract]
    public class RecalculateWorkordersJob : ProjectBasedJob
    {
        /// <summary>
        /// Constant describing the friendly name of this job
        /// </summary>
        public const string RECALCULATE_WORKORDERS_NAME = "Recalculate Workorders";

        /// <summary>
        /// The project is held by ProjectBasedJob.
        /// </summary>
        public RecalculateWorkordersJob(TurnaroundProject project) : base(project) { }

        /// <summary>
        /// Work orders are recalculated only when the base execution succeeds; short-circuit
        /// evaluation skips them otherwise.
        /// </summary>
        public override bool Execute() => base.Execute() && RecalculateWorkorders();

        /// <summary>
        /// Each work order is recalculated inline, not scheduled as a separate job, so the whole
        /// run succeeds only if every work order succeeds.
        /// </summary>
        protected bool RecalculateWorkorders()
        {
            // A missing project is a failure; a project without work orders succeeds.
            if (Project != null)
            {
                var success = true;

                foreach (var wo in Project.Workorders())
                {
                    var recalculateWorkorderJob = GetRecalculateWorkorderJob(wo);
                    // A null job from the factory skips that work order without marking a failure.
                    if (recalculateWorkorderJob != null)
                    {
                        var recalculateWorkorderSuccessful = recalculateWorkorderJob.Execute();
                        // A failing work order does not stop the loop; later work orders are still
                        // processed.
                        success &= recalculateWorkorderSuccessful;
                    }
                }


                return success;
            }

            return false;
        }

        /// <summary>
        /// Factory method for generating <see cref="RecalculateWorkorderJob"/>s
        /// </summary>
        /// <param name="wo"></param>
        /// <returns></returns>
        protected virtual RecalculateWorkorderJob GetRecalculateWorkorderJob(WorkOrder wo) => new RecalculateWorkorderJob(wo);

        /// <summary>
        /// Friendly name of this job
        /// </summary>
        public override string JobName => RECALCULATE_WORKORDERS_NAME;
    }
}
