using System.Linq;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Utils;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Calculates the json representation of a <see cref="WorkOrder"/>
    /// </summary>
    [DataContract]
    public class RecalculateWorkorderJsonJob : DalvavoObjectBasedJob<WorkOrder>
    {
        /// <summary>
        /// Retrieves the <see cref="WorkOrder"/>
        /// </summary>
        public WorkOrder Workorder { get => DalvavoObject; }

        /// <summary>
        /// Creates a new <see cref="RecalculateWorkorderJsonJob"/>
        /// </summary>
        /// <param name="workorder"></param>
        public RecalculateWorkorderJsonJob(WorkOrder workorder) : base(workorder) { }

        /// <summary>
        /// Calculates the json representation of a <see cref="WorkOrder"/>
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // Returns true only when the work order ends up saved.
            return RecalculateWorkorderJson();
        }

        /// <summary>
        /// Calculates the json representation of a <see cref="WorkOrder"/>
        /// </summary>
        /// <returns></returns>
        public bool RecalculateWorkorderJson()
        {
            // calculate workorder json
            var jsonWriter = GetWorkorderDetailsJsonWriter(Workorder, Workorder.Operations());
            // Workorder.Operations() is called before the null check below, so a null work order
            // fails here rather than returning false.
            if (jsonWriter != null)
            {
                if (Workorder != null)
                {
                    // The JSON overview is replaced completely on each run.
                    Workorder.JSON = jsonWriter.Values();
                    // Save is called only when the object is not already saved, so an unchanged
                    // work order causes no write.
                    if (!Workorder.IsSaved())
                    {
                        Workorder.Save();

                    }
                    // The result reflects the saved state after the save attempt, not the return
                    // value of Save.
                    return Workorder.IsSaved();
                }
            }
            return false;
        }

        /// <summary>
        /// Factory method for generating <see cref="WorkorderDetailsJsonWriter"/>s
        /// </summary>
        /// <param name="wo"></param>
        /// <param name="operations"></param>
        /// <returns></returns>
        protected virtual WorkorderDetailsJsonWriter GetWorkorderDetailsJsonWriter(WorkOrder wo, CYVIVEXClassList<Operation> operations) => new WorkorderDetailsJsonWriter(wo, operations.ToList());
        
        /// <summary>
        /// Friendly name of this job
        /// </summary>
        public override string JobName => RECALCULATE_WORKORDERS_JSON_NAME;

        /// <summary>
        /// Constant describing the friendly name of this job
        /// </summary>
        public const string RECALCULATE_WORKORDERS_JSON_NAME = "Recalculate Workorders JSON";
    }
}
