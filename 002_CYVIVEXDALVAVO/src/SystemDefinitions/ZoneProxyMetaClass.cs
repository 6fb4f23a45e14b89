/*
 * Declares the zone import proxy, a child of DataProxyMetaClass that targets ZoneMetaClass. The
 * constructor sets up the base, stores the parent before defining three proxy properties, and then
 * sets the target type. Inheritance and ClassType behave as in the sibling proxies.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Data;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ZoneProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_ZONE";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Zone Proxy";

        private DataProxyMetaClass _parent;

        public ZoneProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, ZoneMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_ZONE_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            DefineMetaProxyProperties(environment);

            SetTargetType(target);
        }

        /// <summary>
        /// Invoked from the constructor before SetTargetType, so an override would run before a
        /// subclass's constructor body.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();
            
            // ID is the only flagged entry and maps to the KEY meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            // Associates the system NAME attribute while the value targets the DESCR meta
            // property, as the plant proxy does.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, MainSystemObjectMetaClass.PROPERTY_UID_NAME, ProxyUpdateModes.UsingIdentificationKey, MainSystemMetaProperties.PROPERTY_UID_DESCR, ""));
            // The zone entry maps to the generic name meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ZONE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, GuidUtility.NAME_METAPROPERTY_UID, ""));

            base.DefineMetaProxyProperties(proxyProperties);
        }

        public override MetaClass Inheritance
        {
            get { return _parent; }
            // Assigning throws, so the parent stays the one passed in.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            // The setter ignores the value.
            set {}
        }
    }
}
