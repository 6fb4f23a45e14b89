using CYVIVEX.Kernel;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Base-class for Administration tools
    /// </summary>
    public abstract class DalvavoAdminTool : DalvavoBase
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // Yields null when no environment is supplied.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_ADMINTOOL_UID);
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
                return mc.UID.Equals(GuidUtility.DALVAVO_ADMINTOOL_UID);
            }

            return false;
        }
		/// <summary>
        /// Represents the property with the metaname 'LK_PROJECT_TURNAROUND'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual TurnaroundProject LK_PROJECT_TURNAROUND
		{
			get
			{
				BaseClass lK_PROJECT_TURNAROUNDValue = default(BaseClass);
				// The link is kept as a BaseClass and cast on read, so an object of another type
				// comes back as null.
				if (this.TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out lK_PROJECT_TURNAROUNDValue))
					return lK_PROJECT_TURNAROUNDValue as TurnaroundProject;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'LK_PROJECT_ENGINEERING'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual EngineeringProject LK_PROJECT_ENGINEERING
		{
			get
			{
				BaseClass lK_PROJECT_ENGINEERINGValue = default(BaseClass);
				// Reads follow the same rule: a link whose target is not an EngineeringProject
				// reads as null.
				if (this.TryGetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", out lK_PROJECT_ENGINEERINGValue))
					return lK_PROJECT_ENGINEERINGValue as EngineeringProject;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value); }
		}
    }
}
