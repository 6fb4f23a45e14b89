/*
 * Delivery record kept as a dynamic object: every value lives in the inherited property store
 * under a key equal to the property's own name, so each getter and setter is a thin wrapper round
 * TryGetPropertyValue and TrySetPropertyValue. The two static helpers tie the type to the
 * metaclass with the DALVAVO_DELIVERY_UID. One fetches that metaclass from an environment's data
 * factory, and the other tests a given metaclass against the UID. Project links and the shared
 * dynamic properties come from DynamicObject.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[Export(typeof(Delivery))]
	[CyvivexSystemType("DalvavoDelivery")]
	public class Delivery : DynamicObject
	{
		#region Export/SystemFactory

		/// <summary>
		/// Returns null when environment is null, because of the null-conditional call; otherwise
		/// it returns whatever the data factory yields for the delivery UID.
		/// </summary>
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_DELIVERY_UID);
		}

		/// <summary>
		/// A null metaclass gives false through the ?? fallback, so callers need no null check of
		/// their own.
		/// </summary>
		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_DELIVERY_UID) ?? false;
		}
		#endregion

    	#region Properties
		/// <summary>
		/// When no stored value can be read as an int the getter returns 0, so an unset status and
		/// a stored 0 look the same. The setter discards the success flag of TrySetPropertyValue.
		/// </summary>
		public virtual int MP_DELIVERY_STATUS
		{
			get
			{
				if (TryGetPropertyValue("MP_DELIVERY_STATUS", out int val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("MP_DELIVERY_STATUS", value);
			}
		}
		/// <summary>
		/// String properties follow the same pattern, with null as the value for a missing or
		/// unreadable entry.
		/// </summary>
		public virtual string MP_RECEIVER
		{
			get
			{
				if (TryGetPropertyValue("MP_RECEIVER", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_RECEIVER", value);
			}
		}
		public virtual string MP_SENDER
		{
			get
			{
				if (TryGetPropertyValue("MP_SENDER", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_SENDER", value);
			}
		}
		public virtual int MP_DANGER_CATEGORY
		{
			get
			{
				if (TryGetPropertyValue("MP_DANGER_CATEGORY", out int val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("MP_DANGER_CATEGORY", value);
			}
		}
		public virtual string MP_DELIVERY_NUMBER
		{
			get
			{
				if (TryGetPropertyValue("MP_DELIVERY_NUMBER", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_DELIVERY_NUMBER", value);
			}
		}
		public virtual int MP_DELIVERY_TYPE
		{
			get
			{
				if (TryGetPropertyValue("MP_DELIVERY_TYPE", out int val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("MP_DELIVERY_TYPE", value);
			}
		}
		public virtual string MP_TARGET_ADRESS
		{
			get
			{
				if (TryGetPropertyValue("MP_TARGET_ADRESS", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_TARGET_ADRESS", value);
			}
		}
		public virtual string MP_NUMBER_PLATE_TRUCK
		{
			get
			{
				if (TryGetPropertyValue("MP_NUMBER_PLATE_TRUCK", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_NUMBER_PLATE_TRUCK", value);
			}
		}
		public virtual string MP_DELIVERY_MEDIUM
		{
			get
			{
				if (TryGetPropertyValue("MP_DELIVERY_MEDIUM", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_DELIVERY_MEDIUM", value);
			}
		}
		public virtual string LK_TRANSPORT_STATION
		{
			get
			{
				if (TryGetPropertyValue("LK_TRANSPORT_STATION", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("LK_TRANSPORT_STATION", value);
			}
		}
		public virtual string MP_TRANSPORT_CONTACT
		{
			get
			{
				if (TryGetPropertyValue("MP_TRANSPORT_CONTACT", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_TRANSPORT_CONTACT", value);
			}
		}
		public virtual string MP_TRANSPORT_NUMBER
		{
			get
			{
				if (TryGetPropertyValue("MP_TRANSPORT_NUMBER", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_TRANSPORT_NUMBER", value);
			}
		}
		#endregion
	}
}
