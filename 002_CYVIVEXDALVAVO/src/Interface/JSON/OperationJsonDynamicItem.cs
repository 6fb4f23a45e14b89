/*
 * JSON item for operations. Its external key is built by ConcatProjectIDAndKey from the
 * OPERATIONID and Project fields. TryGetValue returns that key for ID and returns DateTime values
 * for the four schedule fields. Other names go to the base lookup.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CYVIVEX.Json;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
	public class OperationJsonDynamicItem : DalvavoJsonDynamicItem
	{
		public OperationJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
		{
		}

		protected override string GetExternalPrimaryKeyValue()
		{
			return ConcatProjectIDAndKey("OPERATIONID", "Project");
		}

		public override bool TryGetValue(string name, out object value)
		{
			if (!string.IsNullOrEmpty(name))
			{
				// OperationID TO ID
				if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
				{
					// ID is always answered with the built key, matched case-insensitively.
					value = GetExternalPrimaryKeyValue();
					return true;
				}

				// If a schedule field cannot be read as a date, the lookup falls through to the
				// base, which may still return the raw value.
				if ((name.Equals("ESTART", StringComparison.OrdinalIgnoreCase) ||
					name.Equals("EFINISH", StringComparison.OrdinalIgnoreCase) ||
					name.Equals("LSTART", StringComparison.OrdinalIgnoreCase) ||
					name.Equals("LFINISH", StringComparison.OrdinalIgnoreCase))
					&& TryGetDateTimeValue(name, out DateTime date))
				{
					value = date;
					return true;
				}
			}
			return base.TryGetValue(name, out value);
		}

		public override bool TryGetMetaProxyName(out string name)
		{
			// Always reports PX_OPERATION as the meta proxy name.
			name = "PX_OPERATION";
			return true;
		}
	}
}
