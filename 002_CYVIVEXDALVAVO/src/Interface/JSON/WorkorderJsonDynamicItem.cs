/*
 * JSON item for work orders. Its external key is built by ConcatProjectIDAndKey from the WORKORDER
 * and Project fields. TryGetValue returns that key for ID. It renames three underscore names to
 * their joined forms before the base lookup. Proxy name is PX_WORKORDER.
 */
using System;
using Newtonsoft.Json.Linq;
using CYVIVEX.Json;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
	public class WorkorderJsonDynamicItem : DalvavoJsonDynamicItem
	{
		public WorkorderJsonDynamicItem(JObject content, DalvavoJsonDynamicRoot root) : base(content, root)
		{
		}

		protected override string GetExternalPrimaryKeyValue()
		{
			return ConcatProjectIDAndKey("WORKORDER", "Project");
		}

		public override bool TryGetValue(string name, out object value)
		{
			if (!string.IsNullOrEmpty(name))
			{
				// WORKORDER TO ID
				if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
				{
					value = GetExternalPrimaryKeyValue();
					return true;
				}

				// DRAINLIST_DOCUMENT TO DRAINLISTDOCUMENT
				if (name.Equals("DRAINLIST_DOCUMENT", StringComparison.OrdinalIgnoreCase))
				{
					// The base result is returned as is, so a missing DRAINLISTDOCUMENT yields
					// false without retrying the underscore name.
					return base.TryGetValue("DRAINLISTDOCUMENT", out value);
				}

				// EQUIPMENT_TYPE TO EQUIPMENTTYPE
				if (name.Equals("EQUIPMENT_TYPE", StringComparison.OrdinalIgnoreCase))
				{
					return base.TryGetValue("EQUIPMENTTYPE", out value);
				}

				// EQUIPMENT_GROUP TO EQUIPMENTGROUP
				if (name.Equals("EQUIPMENT_GROUP", StringComparison.OrdinalIgnoreCase))
				{
					return base.TryGetValue("EQUIPMENTGROUP", out value);
				}
			}
			// Names without a special case, and null or empty names, go straight to the base
			// lookup.
			return base.TryGetValue(name, out value);
		}

		public override bool TryGetMetaProxyName(out string name)
		{
			// Always reports PX_WORKORDER as the meta proxy name.
			name = "PX_WORKORDER";
			return true;
		}
	}
}
