/*
 * Exposes a job item record as typed properties over the named slots of a DynamicObject, returning
 * null or 0 when a slot cannot be read. A static pair resolves and recognises the metaclass with
 * UID GuidUtility.DALVAVO_JOB_ITEM_UID. Reference slots are written as BaseClass and cast back on
 * read, while GEO, MP_COLOR and the text fields are stored under their own types.
 */
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO
{
    public class JobItem : DynamicObject
    {
        /// <summary>
        /// A null environment returns null; otherwise the environment's data factory resolves the
        /// metaclass registered under the job-item UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment == null)
                return null;
            return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_JOB_ITEM_UID);
        }
        /// <summary>
        /// Compares UIDs only, so any MetaClass carrying the job-item UID matches; null gives
        /// false.
        /// </summary>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc == null)
                return false;
            return (mc.UID.Equals(GuidUtility.DALVAVO_JOB_ITEM_UID));
        }

        /// <summary>
        /// Returned as a plain BaseClass, so whatever object is linked comes back with no type
        /// check.
        /// </summary>
        public virtual BaseClass PARENT_POI_GROUP_ID
        {
            set { TrySetPropertyValue<BaseClass>("PARENT_POI_GROUP_ID", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("PARENT_POI_GROUP_ID", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// Stored as BaseClass and read back as Company, so a linked object of another class reads
        /// as null.
        /// </summary>
        public virtual Company LK_CONTRACTOR
        {
            set { TrySetPropertyValue<BaseClass>("LK_CONTRACTOR", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_CONTRACTOR", out val))
                {
                    return val as Company;
                }
                return null;
            }
        }
        public virtual JobType LK_JOB_TYPE
        {
            set { TrySetPropertyValue<BaseClass>("LK_JOB_TYPE", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_JOB_TYPE", out val))
                {
                    return val as JobType;
                }
                return null;
            }
        }
        /// <summary>
        /// Unlike the link slots, GEO is written and read with GeoInformation itself as the type
        /// parameter rather than BaseClass.
        /// </summary>
        public virtual GeoInformation GEO
        {
            set { TrySetPropertyValue<GeoInformation>("GEO", value); }
            get
            {
                GeoInformation val = null;
                if (TryGetPropertyValue<GeoInformation>("GEO", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// Reads 0 when the slot is unset or unreadable, so an unset colour and a stored 0 look the
        /// same to callers.
        /// </summary>
        public virtual int MP_COLOR
        {
            set { TrySetPropertyValue<int>("MP_COLOR", value); }
            get
            {
                int val = 0;
                if (TryGetPropertyValue<int>("MP_COLOR", out val))
                {
                    return val;
                }
                return 0;
            }
        }
        public virtual string FREETEXT
        {
            set { TrySetPropertyValue<string>("FREETEXT", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("FREETEXT", out val))
                {
                    return val;
                }
                return null;
            }
        }
        /// <summary>
        /// This query link and LK_JOB_TYPE_QUERY are separate slots from LK_CONTRACTOR and
        /// LK_JOB_TYPE, so setting a query never changes the linked object.
        /// </summary>
        public virtual Query LK_COMPANY_QUERY
        {
            set { TrySetPropertyValue<BaseClass>("LK_COMPANY_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_COMPANY_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual Query LK_JOB_TYPE_QUERY
        {
            set { TrySetPropertyValue<BaseClass>("LK_JOB_TYPE_QUERY", value); }
            get
            {
                BaseClass val = null;
                if (TryGetPropertyValue<BaseClass>("LK_JOB_TYPE_QUERY", out val))
                {
                    return val as Query;
                }
                return null;
            }
        }
        public virtual string MP_DESCRIPTION
        {
            set { TrySetPropertyValue<string>("MP_DESCRIPTION", value); }
            get
            {
                string val = null;
                if (TryGetPropertyValue<string>("MP_DESCRIPTION", out val))
                {
                    return val;
                }
                return null;
            }
        }
    }
}
