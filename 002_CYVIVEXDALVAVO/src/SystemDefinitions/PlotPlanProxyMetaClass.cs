/*
 * Declares the plot plan import proxy, a child of DataProxyMetaClass that targets
 * PlotPlanMetaClass. The constructor sets up the base, stores the parent, defines two proxy
 * properties and then sets the target type. Inheritance returns the stored parent and rejects
 * reassignment, and ClassType always reports ProxyMetaClass.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class PlotPlanProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_PLOT_PLAN";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Plot Plan Proxy";

        private DataProxyMetaClass _parent;

        public PlotPlanProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, PlotPlanMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_PLOT_PLAN_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            DefineMetaProxyProperties(environment);

            SetTargetType(target);
        }

        /// <summary>
        /// Called from the constructor, so an override runs before a subclass's constructor body.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();
            
            // ID is the only flagged entry here and maps to the KEY meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            // The plan number maps to the generic name meta property. There is no description
            // entry, unlike the plant and zone proxies.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANNUMBER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, GuidUtility.NAME_METAPROPERTY_UID, ""));
          
            base.DefineMetaProxyProperties(proxyProperties);
        }

        public override MetaClass Inheritance
        {
            get { return _parent; }
            // Assigning throws.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            set {}
        }
    }
}
