using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Class representing a DALVAVO plant.
    /// </summary>
    public class Plant : StaticObject
    {
        #region icon
        /// <summary>
        /// Helper method to get the system meta class for plant.
        /// </summary>
        /// <returns>Meta class or null.</returns>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // Without an environment there is no data factory to ask, so the lookup yields null
            // instead of throwing. Callers that pass the result on as a query filter must expect
            // null.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_PLANT_UID);
            }

            return null;
        }

        /// <summary>
        /// Check if given meta class is the system meta class for plant.
        /// </summary>
        /// <param name="mc">Meta class.</param>
        /// <returns>True if system meta class for plant, otherwise false</returns>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                // Identity is decided by the meta class UID alone. Name and other attributes of
                // the meta class play no part in the check.
                return mc.UID.Equals(GuidUtility.DALVAVO_PLANT_UID);
            }

            return false;
        }
        #endregion

        #region properties
        /// <summary>
        /// Defines the maintenance plant.
        /// </summary>
        public virtual string MP_MAINT_PLANT
        {
            get
            {
                string value;

                // A missing property yields null, not an empty string. The same applies to the
                // other string properties of this class.
                if (TryGetPropertyValue("MP_MAINT_PLANT", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_MAINT_PLANT", value);
            }
        }

        /// <summary>
        /// Defines the wbs code.
        /// </summary>
        public virtual string MP_WBS_CODE
        {
            get
            {
                string value;

                if (TryGetPropertyValue("MP_WBS_CODE", out value))
                {
                    return value;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue("MP_WBS_CODE", value);
            }
        }

        #endregion
        #region methods
        /// <summary>
        /// Get all systems which link to this plant.
        /// </summary>
        /// <returns></returns>
        public virtual List<MainSystem> Systems()
        {
            List<MainSystem> result = new List<MainSystem>();
            // Systems and sub systems both point at their plant through the same LK_PLANT_SECTION
            // property. The meta class argument is the only thing that keeps sub systems out of
            // this list. The foreach casts each result to MainSystem, so an object of another type
            // in the result throws an InvalidCastException.
            foreach (MainSystem sys in ReferencedByObjects(MainSystem.SystemMetaClass(Environment), "LK_PLANT_SECTION"))
            {
                result.Add(sys);
            }

            return result;
        }

        /// <summary>
        /// Get all sub systems which link to this plant.
        /// </summary>
        /// <returns></returns>
        public virtual List<SubSystem> SubSystems()
        {
            List<SubSystem> result = new List<SubSystem>();
            // This uses the same LK_PLANT_SECTION link as Systems and differs only in the sub
            // system meta class filter. Each result is cast to SubSystem.
            foreach (SubSystem sys in ReferencedByObjects(SubSystem.SystemMetaClass(Environment), "LK_PLANT_SECTION"))
            {
                result.Add(sys);
            }

            return result;
        }
        #endregion
    }
}
