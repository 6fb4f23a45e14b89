/*
 * Exposes a notification's values as typed properties over a dynamic object, reading and writing
 * each by its own name through TryGetPropertyValue and TrySetPropertyValue, and ties the type to
 * its system meta class by a fixed UID.
 */
using System;
using System.ComponentModel.Composition;
using System.Dynamic;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// DalvaVo.Notification
	/// </summary>
	public class Notification : DynamicObject
	{
		#region SYSTEM

		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			// A null environment yields null; otherwise the data factory looks up the meta class
			// by the notification UID.
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_NOTIFICATION_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			// A null meta class gives false instead of throwing.
			return mc?.UID.Equals(GuidUtility.DALVAVO_NOTIFICATION_UID) ?? false;
		}

		#endregion

		#region PROPS

		/// <summary>
		/// The getter returns null whenever the read fails, so an unset value and a failed read
		/// look alike.
		/// </summary>
		public virtual string MP_NOTIFICATION_SHORT_TEXT { get => TryGetPropertyValue(nameof(MP_NOTIFICATION_SHORT_TEXT), out string temp) ? temp : null; set => TrySetPropertyValue(nameof(MP_NOTIFICATION_SHORT_TEXT), value); }

		#endregion

		#region REF

		/// <summary>
		/// Will return the related LK_WORKORDER_NUMBER to this instance.
		/// </summary>
		public virtual WorkOrder LK_WORKORDER_NUMBER { get => TryGetPropertyValue(nameof(LK_WORKORDER_NUMBER), out BaseClass temp) ? temp as WorkOrder : null; set => TrySetPropertyValue<BaseClass>(nameof(LK_WORKORDER_NUMBER), value); }

		/// <summary>
		/// Like the other getters, this returns null when no value can be read.
		/// </summary>
		public virtual string MP_NOTIFICATION_NUMBER { get => TryGetPropertyValue(nameof(MP_NOTIFICATION_NUMBER), out string temp) ? temp : null; set => TrySetPropertyValue(nameof(MP_NOTIFICATION_NUMBER), value); }
		#endregion
	}
}
