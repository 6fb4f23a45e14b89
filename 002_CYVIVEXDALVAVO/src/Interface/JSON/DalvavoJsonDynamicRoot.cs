using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CYVIVEX.Json;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
	/// <summary>
	/// Root of a JSON payload whose "Data" array is turned into items of the type given to the
	/// constructor.
	/// </summary>
	public class DalvavoJsonDynamicRoot : JsonDynamicRoot
	{
		public object Content { get; private set; }
		public Type ItemType { get; private set; }

		public DalvavoJsonDynamicRoot(string json, Type itemType) : base(json)
		{
			if (itemType == null)
			{
				throw new ArgumentNullException("itemType");
			}
			// The item type must derive from DalvavoJsonDynamicItem, because
			// CreateDalvavoJsonDynamicItem casts each created instance to it.
			if (!typeof(DalvavoJsonDynamicItem).IsAssignableFrom(itemType))
			{
				throw new Exception("Invalid item Type");
			}
			ItemType = itemType;
		}

		protected override void DeserializeContent(string json)
		{
			// Only a JSON object at the top level is read; an array or scalar root leaves Content
			// null and adds no items.
			dynamic obj = ConvertJson<object>(json);
			if (obj != null && obj is JObject)
			{
				Content = obj;
				dynamic data = ((dynamic)Content).Data;
				if (data != null)
				{
					// Entries of "Data" that are not JSON objects are skipped, and so are entries
					// whose item could not be created.
					foreach (object entry in ((IEnumerable)data))
					{
						JObject jObject = entry as JObject;
						if (jObject != null)
						{
							DalvavoJsonDynamicItem dalvavoJsonDynamicItem = CreateDalvavoJsonDynamicItem(jObject);
							if (dalvavoJsonDynamicItem != null)
							{
								AddItem(dalvavoJsonDynamicItem);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The item type needs a constructor taking (JObject, DalvavoJsonDynamicRoot); if it is
		/// missing or throws, the exception is logged and null is returned, so one bad entry does
		/// not stop the rest.
		/// </summary>
		protected virtual DalvavoJsonDynamicItem CreateDalvavoJsonDynamicItem(JObject jObject)
		{
			try
			{
				return Activator.CreateInstance(ItemType, jObject, this) as DalvavoJsonDynamicItem;
			}
			catch (Exception ex)
			{
				CYVIVEXKernel.LogException(LogCodes.EXC_CREATE_JSON_DATA_ITEM, this, ex);
			}
			return null;
		}
	}
}
