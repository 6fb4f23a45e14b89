/*
 * Exposes the transport-station metaclass, found by a fixed UID through the environment's data
 * factory, and a typed string accessor for the MP_TARGET_ADRESS property stored on the object.
 */
using System;
using System.Dynamic;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO
{
    public class TransportStation : DynamicObject
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_TRANSPORT_STATION_UID);
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_TRANSPORT_STATION_UID) == true;
        }


        #region MP_TARGET_ADRESS

        public virtual string MP_TARGET_ADRESS
        {
            // Reading yields null when the property is absent or cannot be read as a string.
            get { return TryGetPropertyValue("MP_TARGET_ADRESS", out string result) ? result : null; }
            set { TrySetPropertyValue("MP_TARGET_ADRESS", value); }
        }
        #endregion

    }
}
