/*
 * Wraps a stored material record as a DynamicObject. Static helpers fetch its meta class from the
 * environment's data factory by the material UID, or test a meta class against that UID. Each
 * property reads a named value through TryGetPropertyValue, yields the type's default on failure,
 * and writes through TrySetPropertyValue. The two link properties tie a material to an operation
 * and a work order.
 */
#region using
using System;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
#endregion

namespace CYVIVEX.DALVAVO
{
	public class Material: DynamicObject
	{
		/// <summary>
		/// Returns null instead of throwing when no environment is given.
		/// </summary>
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			if (environment != null)
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_MATERIAL_UID);

			return null;
		}

		/// <summary>
		/// Compares by UID only; a null meta class gives false.
		/// </summary>
		public static bool IsSystemMetaClass(MetaClass mc)
		{
			if (mc != null)
				return	mc.UID.Equals(GuidUtility.DALVAVO_MATERIAL_UID);

			return false;
		}

		public virtual string MP_SHORT_TEXT {
			get { if (TryGetPropertyValue<string>("MP_SHORT_TEXT", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_SHORT_TEXT", value); }
		}

		/// <summary>
		/// A failed read returns 0.0, so a quantity that cannot be read looks the same as a zero
		/// requirement.
		/// </summary>
		public virtual double MP_REQUIREMENT_QUANTITY {
			get { if (TryGetPropertyValue<double>("MP_REQUIREMENT_QUANTITY", out double rval)) return rval; else return default(double);  }
			set {  TrySetPropertyValue<double>("MP_REQUIREMENT_QUANTITY", value); }
		}

		public virtual string MP_BASE_UNIT_OF_MEASURE {
			get { if (TryGetPropertyValue<string>("MP_BASE_UNIT_OF_MEASURE", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_BASE_UNIT_OF_MEASURE", value); }
		}

		public virtual string MP_ITEM_NUMBER {
			get { if (TryGetPropertyValue<string>("MP_ITEM_NUMBER", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_ITEM_NUMBER", value); }
		}

		public virtual string MP_MATERIAL_NUMBER {
			get { if (TryGetPropertyValue<string>("MP_MATERIAL_NUMBER", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_MATERIAL_NUMBER", value); }
		}

		public virtual string MP_ITEM_CATEGORY {
			get { if (TryGetPropertyValue<string>("MP_ITEM_CATEGORY", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_ITEM_CATEGORY", value); }
		}

		/// <summary>
		/// Stored as BaseClass; a linked object that is not an Operation reads as null.
		/// </summary>
		public virtual Operation LK_OPERATION_NUMBER {
			get { if (TryGetPropertyValue<BaseClass>("LK_OPERATION_NUMBER", out BaseClass rval)) return rval as Operation; else return default(Operation);  }
			set {  TrySetPropertyValue<BaseClass>("LK_OPERATION_NUMBER", value); }
		}

		/// <summary>
		/// Same cast rule as the operation link: a linked object that is not a WorkOrder reads as
		/// null.
		/// </summary>
		public virtual WorkOrder LK_WORKORDER_NUMBER {
			get { if (TryGetPropertyValue<BaseClass>("LK_WORKORDER_NUMBER", out BaseClass rval)) return rval as WorkOrder; else return default(WorkOrder);  }
			set {  TrySetPropertyValue<BaseClass>("LK_WORKORDER_NUMBER", value); }
		}

		public virtual string MP_MATERIAL_DESCRIPTION {
			get { if (TryGetPropertyValue<string>("MP_MATERIAL_DESCRIPTION", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_MATERIAL_DESCRIPTION", value); }
		}
	}
}
