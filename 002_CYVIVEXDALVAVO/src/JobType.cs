using System;
using System.Linq;

using CYVIVEX.Kernel;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Job type, quantifying jobs or what sort of jobs.
    /// </summary>
    public class JobType : DynamicObject
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment yields null rather than throwing, so callers must check the
            // result before using it as a metaclass.
            if (environment != null)
            {
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_JOB_TYPE_UID);
			}

            return null;
        }

        /// <summary>
        /// Tests, if the metaclass is the one representing this subclass.
        /// </summary>
        /// <param name="mc">The metaclass to test with.</param>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
				// Matching is by UID only, so a metaclass that was renamed on the server still
				// matches this subclass.
				return mc.UID.Equals(GuidUtility.DALVAVO_JOB_TYPE_UID);
			}
    
            return false;
        }
		/// <summary>
        /// Represents the property with the metaname 'MP_COLOR'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public int MP_COLOR
		{
			get
			{
				int colorValue = default(int);
				// When the property is absent or cannot be read as an int, the getter yields 0, so
				// a stored 0 and a missing colour look the same.
				if (this.TryGetPropertyValue<int>("MP_COLOR", out colorValue))
					return colorValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("MP_COLOR", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_DESCRIPTION'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual string MP_DESCRIPTION
		{
			get
			{
				string mP_DESCRIPTIONValue = default(string);
				// A missing description comes back as null rather than as an empty string.
				if (this.TryGetPropertyValue<string>("MP_DESCRIPTION", out mP_DESCRIPTIONValue))
					return mP_DESCRIPTIONValue;
				return default(string);
			}
			set { this.TrySetPropertyValue<string>("MP_DESCRIPTION", value); }
		}

    }
}
