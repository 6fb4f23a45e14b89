using System;
using System.Collections.Generic;
using System.Globalization;
using CYVIVEX.CUI.RestAPI;

namespace CYVIVEX.CUI.Processors
{
    public abstract partial class BulkProcessor
    {
        /// <summary>
        /// Adds the proxy's export value at the index (MIN_VALUE_INDEX or MAX_VALUE_INDEX of a
        /// range) as an x value in SI units; an x value with the same index is replaced.
        /// </summary>
        protected static void AddXValueResponse<T>(List<XValueResponse> xValues, ComosProxy proxy, string propertyName, int index)
        {
            if (xValues != null && proxy != null && proxy.TryGetExportValue<T>(propertyName, index, out T value, out _))
            {
                double siValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                xValues.RemoveAll(x => x.Index == index);
                xValues.Add(new XValueResponse { Index = index, XValue = siValue.ToString(CultureInfo.InvariantCulture), SIXValue = siValue });
            }
        }
    }
}
