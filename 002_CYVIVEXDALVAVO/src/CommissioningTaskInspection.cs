/*
 * Holds a commissioning task record with links to its commissioning code, workpackage and
 * contractor, plus key strings, an integer VALUE and a JSON text, all stored as named properties.
 * Operations finds the Operation objects that point back to this task through
 * LK_COMMISSIONING_TASK. A task counts as operation based only when its commissioning code is
 * precom, qchook or hatoco, and RecalculateJson runs RecalculateCommissioningTaskJob only for such
 * tasks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CYVIVEX.DALVAVO.Service;

namespace CYVIVEX.DALVAVO
{
    public class CommissioningTaskInspection : DynamicObject
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			if (environment != null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID);
			}
			return null;
		}
		public static bool IsSystemMetaClass(MetaClass mc)
		{
			if (mc != null)
			{
				return mc.UID.Equals(GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID);
			}
			return false;
		}

		/// <summary>
		/// Returns null instead of an empty list when the Operation metaclass is not found;
		/// otherwise a new list, where OfType drops any referrer that is not an Operation.
		/// </summary>
		public virtual List<Operation> Operations()
		{
			MetaClass mc = Operation.SystemMetaClass(Environment);
			if (mc != null)
			{
				List<Operation> operations = new List<Operation>();
				operations.AddRange(ReferencedByObjects(mc, "LK_COMMISSIONING_TASK").OfType<Operation>());
				return operations;
			}
			return null;
		}

		#region BaseClass Interface



		/// <summary>
		/// The value is cast with as, so a linked object of another type reads as null.
		/// </summary>
		public virtual CommissioningCode COMMISSIONING_CODE
		{
			get
			{
				BaseClass obj;
				if (TryGetPropertyValue("COMMISSIONING_CODE", out obj))
				{
					return obj as CommissioningCode;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("COMMISSIONING_CODE", value);
			}
		}

		/// <summary>
		/// The plant, system and subsystem keys are plain strings; nothing in this class derives
		/// them from the workpackage's links.
		/// </summary>
		public virtual string MP_SUBSYSTEM_KEY
		{
			get
			{
				string obj;
				if (TryGetPropertyValue("MP_SUBSYSTEM_KEY", out obj))
				{
					return obj;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_SUBSYSTEM_KEY", value);
			}
		}


		public virtual string MP_SYSTEM_KEY
		{
			get
			{
				string obj;
				if (TryGetPropertyValue("MP_SYSTEM_KEY", out obj))
				{
					return obj;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_SYSTEM_KEY", value);
			}
		}

		public virtual string MP_PLANT_KEY
		{
			get
			{
				string obj;
				if (TryGetPropertyValue("MP_PLANT_KEY", out obj))
				{
					return obj;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_PLANT_KEY", value);
			}
		}

		



		public virtual CommissioningWorkpackage LK_COMMISSIONING_WORKPACKAGE
		{
			get
			{
				BaseClass obj;
				if (TryGetPropertyValue("LK_COMMISSIONING_WORKPACKAGE", out obj))
				{
					return obj as CommissioningWorkpackage;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("LK_COMMISSIONING_WORKPACKAGE", value);
			}
		}

		public virtual string JSON
		{
			get
			{
				string obj;
				if (TryGetPropertyValue("JSON", out obj))
				{
					return obj;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("JSON", value);
			}
		}

		public virtual Company LK_CONTRACTOR
		{
			get
			{
				BaseClass obj;
				if (TryGetPropertyValue("LK_CONTRACTOR", out obj))
				{
					return obj as Company;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue("LK_CONTRACTOR", value);
			}
		}

		/// <summary>
		/// A missing value reads as 0.
		/// </summary>
		public virtual int VALUE
		{
			get
			{
				int obj;
				if (TryGetPropertyValue("VALUE", out obj))
				{
					return obj;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue("VALUE", value);
			}
		}



		#endregion


		/// <summary>
		/// A null code gives false; matching ignores case because it goes through the code's own
		/// predicates.
		/// </summary>
		public virtual bool IsOperationBasedTask()
		{
			return this.COMMISSIONING_CODE != null && (this.COMMISSIONING_CODE.IsPrecom() || this.COMMISSIONING_CODE.IsQCHook() || this.COMMISSIONING_CODE.IsHaToCo());
		}

		/// <summary>
		/// For tasks that are not operation based nothing runs, so any stored JSON stays as it was.
		/// </summary>
		public void RecalculateJson()
		{
			if (IsOperationBasedTask())
			{
				new RecalculateCommissioningTaskJob(this).Execute();
			}
		}

	}
}
