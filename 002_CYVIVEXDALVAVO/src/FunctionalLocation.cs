/*
 * Wraps a functional-location record as typed C# properties, each reading and writing a named slot
 * through the inherited TryGetPropertyValue and TrySetPropertyValue calls. Link slots are written
 * with BaseClass as the type parameter and read back with an as-cast to the expected entity class.
 * As a result, a missing slot and a slot holding an object of another class both read as null. The
 * static pair resolves and recognises the metaclass whose UID is
 * GuidUtility.DALVAVO_FUNCTIONAL_LOCATION_UID. DisplayStringItem picks the name and description
 * for the first two display priorities.
 */
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Declares no fields of its own, so all state lives in the named slots, and the fallback
    /// DisplayStringItem comes from StaticObject.
    /// </summary>
    public class FunctionalLocation : StaticObject
    {
        #region static
        /// <summary>
        /// Returns null for a null environment instead of throwing; otherwise it asks the
        /// environment's data factory for the metaclass registered under the functional-location
        /// UID, so the result is whatever that factory returns.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment == null)
                return null;
            return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FUNCTIONAL_LOCATION_UID);
        }
        /// <summary>
        /// Matches by UID alone, so any MetaClass instance whose UID equals the functional-location
        /// UID counts, wherever it was obtained; null gives false.
        /// </summary>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc == null)
                return false;
            return (mc.UID.Equals(GuidUtility.DALVAVO_FUNCTIONAL_LOCATION_UID));
        }
        #endregion static

        #region Properties
        /// <summary>
        /// The setter and getter both use BaseClass as the type parameter; the getter returns null
        /// when the slot cannot be read and also when it holds something that is not a MainSystem.
        /// </summary>
        public virtual MainSystem LK_SYSTEM
        {
            set { TrySetPropertyValue<BaseClass>("LK_SYSTEM", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_SYSTEM", out val))
                {
                    return val as MainSystem;
                }
                return null;
            }
        }
        /// <summary>
        /// String slots come back exactly as stored, and as null when the read fails; no
        /// empty-string default is substituted.
        /// </summary>
        public virtual string MP_FL_DESCRIPTION
        {
            set { TrySetPropertyValue<string>("MP_FL_DESCRIPTION", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_FL_DESCRIPTION", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual Zone LK_ZONE
        {
            set { TrySetPropertyValue<BaseClass>("LK_ZONE", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_ZONE", out val))
                {
                    return val as Zone;
                }
                return null;
            }
        }
        public virtual string MP_DRAINLIST_DOCUMENT
        {
            set { TrySetPropertyValue<string>("MP_DRAINLIST_DOCUMENT", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_DRAINLIST_DOCUMENT", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual string MP_SORTFIELD
        {
            set { TrySetPropertyValue<string>("MP_SORTFIELD", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_SORTFIELD", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// Unlike the other links, this one is read back as a plain BaseClass with no cast, so any
        /// object stored in the slot is returned whatever its class.
        /// </summary>
        public virtual BaseClass LK_PLOT_PLANT_NUMBER
        {
            set { TrySetPropertyValue<BaseClass>("LK_PLOT_PLANT_NUMBER", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_PLOT_PLANT_NUMBER", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual string MP_LOCATION
        {
            set { TrySetPropertyValue<string>("MP_LOCATION", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_LOCATION", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// The slot is read back as Plant, so an object of any other class stored here reads as
        /// null.
        /// </summary>
        public virtual Plant LK_PLANT_SECTION
        {
            set { TrySetPropertyValue<BaseClass>("LK_PLANT_SECTION", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_PLANT_SECTION", out val))
                {
                    return val as Plant;
                }
                return null;
            }
        }
        /// <summary>
        /// LK_MEDIUM_1, LK_MEDIUM_2 and LK_MEDIUM_3 are three independent slots of the same Medium
        /// type; setting one leaves the other two untouched.
        /// </summary>
        public virtual Medium LK_MEDIUM_1
        {
            set { TrySetPropertyValue<BaseClass>("LK_MEDIUM_1", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_MEDIUM_1", out val))
                {
                    return val as Medium;
                }
                return null;
            }
        }
        public virtual string MP_MAINT_PLANT
        {
            set { TrySetPropertyValue<string>("MP_MAINT_PLANT", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_MAINT_PLANT", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual string MP_PID_NUMBER
        {
            set { TrySetPropertyValue<string>("MP_PID_NUMBER", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_PID_NUMBER", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// MP_FL_NAME is also what DisplayStringItem returns for priority 0, so changing or
        /// clearing it changes that display string.
        /// </summary>
        public virtual string MP_FL_NAME
        {
            set { TrySetPropertyValue<string>("MP_FL_NAME", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_FL_NAME", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual Medium LK_MEDIUM_2
        {
            set { TrySetPropertyValue<BaseClass>("LK_MEDIUM_2", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_MEDIUM_2", out val))
                {
                    return val as Medium;
                }
                return null;
            }
        }
        public virtual string MP_EQUIPMENT_DESCRIPTION
        {
            set { TrySetPropertyValue<string>("MP_EQUIPMENT_DESCRIPTION", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_EQUIPMENT_DESCRIPTION", out val))
                {
                    return val;
                }
                return null;
            }
        }
        public virtual Medium LK_MEDIUM_3
        {
            set { TrySetPropertyValue<BaseClass>("LK_MEDIUM_3", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_MEDIUM_3", out val))
                {
                    return val as Medium;
                }
                return null;
            }
        }
        public virtual SubSystem LK_SUBSYSTEM
        {
            set { TrySetPropertyValue<BaseClass>("LK_SUBSYSTEM", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_SUBSYSTEM", out val))
                {
                    return val as SubSystem;
                }
                return null;
            }
        }

        #endregion
        /// <summary>
        /// Priority 0 yields MP_FL_NAME and priority 1 MP_FL_DESCRIPTION, either of which may be
        /// null when its slot is unset; every other index, including negatives, falls through to
        /// the base implementation.
        /// </summary>
        public override string DisplayStringItem(int priorityIndex)
        {
            if (priorityIndex == 0)
            {
                return this.MP_FL_NAME;
            }
            if (priorityIndex == 1)
            {
                return this.MP_FL_DESCRIPTION;
            }
            return base.DisplayStringItem(priorityIndex);
        }
    }
}
