/*
 * A scope-change data provider whose operation is the scope change's own ACTIVITY and whose
 * sub-operation ID is the next free number under that activity in the same work order.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Utility;

namespace CYVIVEX.DALVAVO
{
    public class DuplicatedScopeChangeDataProvider : StandardScopeChangeDataProvider
    {
        public DuplicatedScopeChangeDataProvider(Operation scopeChange, int padLen, char padChar)
            : base(scopeChange, padLen, padChar)
        { }

        public override string GetOperation()
        {
            return ScopeChange.ACTIVITY;
        }

        /// <summary>
        /// Takes the highest numeric SUBOPERATION among the work order's operations with the same
        /// ACTIVITY and adds one, ignoring empty or non-numeric values. Example: 0010, 0020 and X
        /// give 21, which becomes 0021 with length 4 and pad '0'. Without a work order it returns
        /// the base operation, a string of padLen pad characters.
        /// </summary>
        public override string GetSubOperationID()
        {
            WorkOrder workOrder = ScopeChange.WorkOrder;
            if (workOrder != null)
            {
                int subOpID = 0;
                foreach (Operation operation in workOrder.Operations())
                {
                    if (operation.ACTIVITY != null && operation.ACTIVITY.Equals(ScopeChange.ACTIVITY))
                    {
                        string value = operation.SUBOPERATION;
                        int valueId;
                        if (!string.IsNullOrEmpty(value) && int.TryParse(value, out valueId))
                        {
                            if (valueId > subOpID)
                            {
                                subOpID = valueId;
                            }
                        }
                    }
                }
                subOpID++;
                return subOpID.ToString().PadLeft(m_padLen, m_padChar);
            }
            return base.GetOperation();
        }
    }
}
