/*
 * Maps one Operation onto an OperationDetails DTO, reading work center, status, progress, color,
 * contractor and two scope-change values. The constructor rejects null, and AssembleDetails fills
 * the DTO only when the operation is also a Content.ContentClass; otherwise it returns null, which
 * BaseJsonWriter.Values turns into a null string.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using Newtonsoft.Json;
    using System;
    using CYVIVEX.Kernel;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes a <see cref="Operation"/> into a JSON file.
    /// </summary>
    public class OperationDetailsJsonWriter : BaseJsonWriter<OperationDetails>
    {
        /// <summary>
        /// The dataset.
        /// </summary>
        public Operation Operation { get; private set; }

        public OperationDetailsJsonWriter(Operation operation)
        {
            Operation = operation ?? throw new ArgumentNullException("Operation must not be null");
        }

        public override OperationDetails AssembleDetails()
        {
            if (Operation != null && Operation is Content.ContentClass operation)
            {
                // UTS is the stored update time stamp for saved content and the current local time
                // for unsaved content.
                return new OperationDetails
                {
                    ID = operation.UID,
                    WorkCenter = Operation.MP_WORKCENTER,
                    Status = (int)Operation.GetOpStatus(),
                    Progress = Operation.VALUE,
                    StatusColor = Operation.STATUSCOLOR,
                    UTS = operation.IsSaved() ? operation.UpdateTimeStamp : DateTime.Now,
                    Contractor = Operation.ContractorUID(),
                    ScopeChangeType = GetScopeChangeType(operation),
                    ScopeChangeStatus = GetScopeChangeStatus(operation)
                };
            }
            return null;
        }

        private int? GetScopeChangeType(Content.ContentClass content)
        {
            // Returns null when MP_SCOPECHANGE is absent or cannot be read as an int, so the DTO
            // leaves the field empty instead of writing zero.
            if (content != null && content.TryGetValue("MP_SCOPECHANGE", out int scopeChangeType))
            {
                return scopeChangeType;
            }
            return null;
        }

        private int? GetScopeChangeStatus(Content.ContentClass content)
        {
            // Same rule for SC_STATUS: a missing or non-int value becomes null.
            if (content != null && content.TryGetValue("SC_STATUS", out int scopeChangeStatus))
            {
                return scopeChangeStatus;
            }
            return null;
        }
    }
}
