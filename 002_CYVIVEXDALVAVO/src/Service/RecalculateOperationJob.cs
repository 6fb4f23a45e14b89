using System.Runtime.Serialization;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Stores the derived operation status and saves the operation when it changed.
    /// </summary>
    [DataContract]
    public class RecalculateOperationJob : DalvavoObjectBasedJob<Operation>
    {
        public const string RECALCULATE_OPERATION_NAME = "Recalculate Operation";

        public RecalculateOperationJob(Operation operation) : base(operation)
        { }

        public Operation Operation => DalvavoObject;

        public override bool Execute()
        {
            return RecalculateOperation();
        }

        protected bool RecalculateOperation()
        {
            if (Operation != null)
            {
                // The status enum is stored in the integer field MP_OP_STATUS; a changed status
                // is saved.
                int status = (int)Operation.GetOpStatus();
                if (Operation.MP_OP_STATUS != status)
                {
                    Operation.MP_OP_STATUS = status;
                    Operation.Save();
                }
                return true;
            }

            return false;
        }        

        public override string JobName => RECALCULATE_OPERATION_NAME;
    }
}
