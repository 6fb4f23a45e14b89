using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// System component
    /// </summary>
    public class MainSystem : StaticObject
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                // Returns null instead of throwing when no environment is given.
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_MAIN_SYSTEM_UID);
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
                return mc.UID.Equals(GuidUtility.DALVAVO_MAIN_SYSTEM_UID);
            }

            return false;
        }

        public virtual List<SubSystem> SubSystems()
        {
            var ret = new List<SubSystem>();

            // Sub-systems are found in reverse, as objects whose LK_SYSTEM link points at this
            // one. If SubSystem.SystemMetaClass gets a null environment, the metaclass passed here
            // is null.
            foreach (SubSystem subsystem in this.ReferencedByObjects(SubSystem.SystemMetaClass(this.Environment), "LK_SYSTEM"))
            {
                // The copy into a new list means callers can change the result without touching
                // the reference query.
                ret.Add(subsystem);
            }

            return ret;
        }

        /// <summary>
        /// This base implementation always returns null, so subclasses that support commissioning
        /// tasks must override it.
        /// </summary>
        public virtual CommissioningTaskInspection GetCommissiongTask(string code)
        {
            return null;
        }

		/// <summary>
        /// Represents the property with the metaname 'LK_PLANT_SECTION'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual Plant LK_PLANT_SECTION
		{
			get
			{
				BaseClass lK_PLANT_SECTIONValue = default(BaseClass);
				// A stored link to an object that is not a Plant reads back as null, just as a
				// missing link does.
				if (this.TryGetPropertyValue<BaseClass>("LK_PLANT_SECTION", out lK_PLANT_SECTIONValue))
					return lK_PLANT_SECTIONValue as Plant;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PLANT_SECTION", value); }
		}

        
    }
}
