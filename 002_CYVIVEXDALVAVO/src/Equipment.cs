/*
 * Equipment record built on DynamicObject. Most members read and write the inherited property
 * store by their own name, returning 0 or null when nothing usable is stored, and link members
 * keep BaseClass values that are cast back to the expected class. MP_SORTFIELD defers to the
 * linked functional location, and PopulateKeyValue derives KEY from the project name and
 * MP_EQUIPMENT_NUMBER. DisplayStringItem combines sort field and equipment number for the main
 * label and otherwise falls back to the base class. Project links and AssignProject come from
 * DynamicObject.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[Export(typeof(Equipment))]
	[CyvivexSystemType("DalvavoEquipment")]
	public class Equipment : DynamicObject
	{
		#region Export/SystemFactory

		/// <summary>
		/// Returns null for a null environment; otherwise it returns the data factory's metaclass
		/// for the equipment UID.
		/// </summary>
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_UID);
		}

		/// <summary>
		/// A null metaclass gives false instead of throwing.
		/// </summary>
		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_UID) ?? false;
		}
		#endregion

    	#region Properties
		/// <summary>
		/// Plain string property: a missing or unreadable entry reads as null, and the setter
		/// ignores whether the store accepted the value.
		/// </summary>
		public virtual string MP_SYSTEM_KEY
		{
			get
			{
				if (TryGetPropertyValue("MP_SYSTEM_KEY", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_SYSTEM_KEY", value);
			}
		}
		/// <summary>
		/// GEO is stored as a GeoInformation object directly, not as a BaseClass link.
		/// </summary>
		public virtual GeoInformation GEO
		{
			get
			{
				if (TryGetPropertyValue("GEO", out GeoInformation val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("GEO", value);
			}
		}
		/// <summary>
		/// The three medium links LK_MEDIUM_1 to LK_MEDIUM_3 are separate stored entries of the
		/// same Medium type. Each reads as null when unset or when the stored object is not a
		/// Medium.
		/// </summary>
		public virtual Medium LK_MEDIUM_2
		{
			get
			{
				if (TryGetPropertyValue("LK_MEDIUM_2", out BaseClass val)) { return val as Medium; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_MEDIUM_2", value);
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
		public virtual string MP_EQUIPMENT_NUMBER
		{
			get
			{
				if (TryGetPropertyValue("MP_EQUIPMENT_NUMBER", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_EQUIPMENT_NUMBER", value);
			}
		}
		/// <summary>
		/// Typed link: stored as BaseClass and cast back with as, so a linked object of another
		/// class reads as null.
		/// </summary>
		public virtual Plant LK_PLANT_SECTION
		{
			get
			{
				if (TryGetPropertyValue("LK_PLANT_SECTION", out BaseClass val)) { return val as Plant; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_PLANT_SECTION", value);
			}
		}
		public virtual string MP_GRID_CODE
		{
			get
			{
				if (TryGetPropertyValue("MP_GRID_CODE", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_GRID_CODE", value);
			}
		}
		/// <summary>
		/// Stored separately from LK_SUBSYSTEM and from the plain key strings MP_SYSTEM_KEY and
		/// MP_SUBSYSTEM_KEY; setting one does not change the others.
		/// </summary>
		public virtual MainSystem LK_SYSTEM
		{
			get
			{
				if (TryGetPropertyValue("LK_SYSTEM", out BaseClass val)) { return val as MainSystem; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_SYSTEM", value);
			}
		}
		public virtual string MP_EQUIPMENT_DESCRIPTION
		{
			get
			{
				if (TryGetPropertyValue("MP_EQUIPMENT_DESCRIPTION", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_EQUIPMENT_DESCRIPTION", value);
			}
		}
		/// <summary>
		/// The sort field follows the functional location. While LK_FUNCTIONAL_LOCATION is set,
		/// reads return that location's MP_SORTFIELD and writes are dropped, so the local value is
		/// only seen and only changed when no location is linked. For example, with a location
		/// whose sort field is "A1", setting "B2" still leaves the getter returning "A1".
		/// </summary>
		public virtual string MP_SORTFIELD
		{
			get
			{
                if (LK_FUNCTIONAL_LOCATION is FunctionalLocation functionalLocation) return functionalLocation.MP_SORTFIELD;
                if (TryGetPropertyValue("MP_SORTFIELD", out string val)) { return val; }
				return null;
			}
			set
			{
                // A value written before a location was linked stays stored and reappears if the
                // link is later cleared.
                if (LK_FUNCTIONAL_LOCATION == null)
                {
				    TrySetPropertyValue("MP_SORTFIELD", value);
                }
			}
		}
		public virtual Medium LK_MEDIUM_1
		{
			get
			{
				if (TryGetPropertyValue("LK_MEDIUM_1", out BaseClass val)) { return val as Medium; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_MEDIUM_1", value);
			}
		}
		public virtual string MP_DRAINLIST_DOCUMENT
		{
			get
			{
				if (TryGetPropertyValue("MP_DRAINLIST_DOCUMENT", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_DRAINLIST_DOCUMENT", value);
			}
		}
		public virtual EquipmentType LK_EQUIPMENT_TYPE
		{
			get
			{
				if (TryGetPropertyValue("LK_EQUIPMENT_TYPE", out BaseClass val)) { return val as EquipmentType; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_TYPE", value);
			}
		}
		/// <summary>
		/// Integer properties default to 0 when no int is stored, so 0 cannot be told apart from
		/// unset.
		/// </summary>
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
		/// <summary>
		/// Despite the LK_ prefix, this entry is stored and read as a plain string rather than as a
		/// linked object.
		/// </summary>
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
		/// This link drives MP_SORTFIELD, so setting or clearing it changes what that property
		/// returns.
		/// </summary>
		public virtual FunctionalLocation LK_FUNCTIONAL_LOCATION
		{
			get
			{
				if (TryGetPropertyValue("LK_FUNCTIONAL_LOCATION", out BaseClass val)) { return val as FunctionalLocation; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_FUNCTIONAL_LOCATION", value);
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
		public virtual string MP_PLANT_KEY
		{
			get
			{
				if (TryGetPropertyValue("MP_PLANT_KEY", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_PLANT_KEY", value);
			}
		}
		public virtual string MP_SUBSYSTEM_KEY
		{
			get
			{
				if (TryGetPropertyValue("MP_SUBSYSTEM_KEY", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_SUBSYSTEM_KEY", value);
			}
		}
		public virtual Zone LK_ZONE
		{
			get
			{
				if (TryGetPropertyValue("LK_ZONE", out BaseClass val)) { return val as Zone; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_ZONE", value);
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
		public virtual string MP_LOCATION_HEIGHT
		{
			get
			{
				if (TryGetPropertyValue("MP_LOCATION_HEIGHT", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_LOCATION_HEIGHT", value);
			}
		}
		public virtual string MP_LOCATION_STAGE
		{
			get
			{
				if (TryGetPropertyValue("MP_LOCATION_STAGE", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_LOCATION_STAGE", value);
			}
		}
		/// <summary>
		/// Untyped link: any BaseClass object is returned as stored, with no cast.
		/// </summary>
		public virtual BaseClass LK_PLOT_PLANT_NUMBER
		{
			get
			{
				if (TryGetPropertyValue("LK_PLOT_PLANT_NUMBER", out BaseClass val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("LK_PLOT_PLANT_NUMBER", value);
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
		public virtual SubSystem LK_SUBSYSTEM
		{
			get
			{
				if (TryGetPropertyValue("LK_SUBSYSTEM", out BaseClass val)) { return val as SubSystem; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_SUBSYSTEM", value);
			}
		}
		public virtual Medium LK_MEDIUM_3
		{
			get
			{
				if (TryGetPropertyValue("LK_MEDIUM_3", out BaseClass val)) { return val as Medium; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_MEDIUM_3", value);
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
		public virtual string MP_MAINT_PLANT
		{
			get
			{
				if (TryGetPropertyValue("MP_MAINT_PLANT", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_MAINT_PLANT", value);
			}
		}
		public virtual int MP_DELAY_STATUS
		{
			get
			{
				if (TryGetPropertyValue("MP_DELAY_STATUS", out int val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("MP_DELAY_STATUS", value);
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
		/// <summary>
		/// Like LK_TRANSPORT_STATION, stored as a string rather than as a linked object.
		/// </summary>
		public virtual string LK_DELIVERY
		{
			get
			{
				if (TryGetPropertyValue("LK_DELIVERY", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("LK_DELIVERY", value);
			}
		}
		public virtual string MP_PRIORITY_SAP
		{
			get
			{
				if (TryGetPropertyValue("MP_PRIORITY_SAP", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_PRIORITY_SAP", value);
			}
		}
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
		public virtual string MP_LOCATION
		{
			get
			{
				if (TryGetPropertyValue("MP_LOCATION", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_LOCATION", value);
			}
		}
		/// <summary>
		/// Cast back to EquipmentGroup, so it reads as null when unset or when another class is
		/// stored.
		/// </summary>
		public virtual EquipmentGroup LK_EQUIPMENT_GROUP
		{
			get
			{
				if (TryGetPropertyValue("LK_EQUIPMENT_GROUP", out BaseClass val)) { return val as EquipmentGroup; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_GROUP", value);
			}
		}
		public virtual string MP_PID
		{
			get
			{
				if (TryGetPropertyValue("MP_PID", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_PID", value);
			}
		}
		#endregion

		/// <summary>
		/// The turnaround project takes precedence: KEY is built from its name and
		/// MP_EQUIPMENT_NUMBER through the proxy helper. The engineering project is consulted only
		/// when no turnaround link is set, and with neither link set KEY is left as it was.
		/// </summary>
		protected override void PopulateKeyValue()
		{
			// TurnaroundProject reads the inherited LK_PROJECT_TURNAROUND link, so the key depends
			// on AssignProject or a direct link having been set first.
			if (this.TurnaroundProject is TurnaroundProject turnaroundProject)
			{
				KEY = Interface.DalvavoBaseProxy.CreateTurnaroundKey(turnaroundProject.Name, MP_EQUIPMENT_NUMBER);
			}
			else if (this.EngineeringProject is EngineeringProject engineeringProject)
			{
				KEY = Interface.DalvavoBaseProxy.CreateEngineeringKey(engineeringProject.Name, MP_EQUIPMENT_NUMBER);
			}
		}

		#region DisplayStringItem
		/// <summary>
		/// Index 0 joins sort field and equipment number with a slash, e.g. "A1" and "P-100" give
		/// "A1/P-100". With only one of them set, that one is returned alone.
		/// </summary>
		public override string DisplayStringItem(int priorityIndex)
		{
			// When both are null or empty, index 0 does not match index 1 and falls through to the
			// base implementation.
			if (priorityIndex == 0)
			{
                if (!String.IsNullOrEmpty(MP_SORTFIELD))
                {
                    if (!String.IsNullOrEmpty(MP_EQUIPMENT_NUMBER))
                    {
                        return MP_SORTFIELD + "/" + MP_EQUIPMENT_NUMBER;
                    }

                    return MP_SORTFIELD;
                }
                else if (!String.IsNullOrEmpty(MP_EQUIPMENT_NUMBER))
                {
                    return MP_EQUIPMENT_NUMBER;
                }
			}
			if (priorityIndex == 1) // short description
			{
				// Returned as stored, so this can be null or empty without falling back to the
				// base class.
				return MP_EQUIPMENT_DESCRIPTION;
			}
			// Every other index, and index 0 with no sort field and no number, is handled by the
			// base class.
			return base.DisplayStringItem(priorityIndex);
		}
		#endregion
	}
}
