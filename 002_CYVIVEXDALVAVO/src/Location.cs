using System;

using CYVIVEX.Kernel;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// DalvaVo locationobjects. A Locationn is used to assign a user group to a plant.
    /// Users belonging to a usergroup are able to view all maintenance projects assigned
    /// to plants with that location tag.
    /// </summary>
    public class Location : StaticObject
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment gives a null metaclass, with no exception.
            if (environment != null)
            {
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_LOCATION_UID);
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
				// Identity is the UID alone, and a null metaclass is simply reported as not
				// matching.
				return mc.UID.Equals(GuidUtility.DALVAVO_LOCATION_UID);
			}
    
            return false;
        }
    }
}
