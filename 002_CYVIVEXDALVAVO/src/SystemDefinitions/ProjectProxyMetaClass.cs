/*
 * Declares the intermediate project proxy under RootProxyMetaClass, which the engineering and
 * turnaround proxies take as their parent. It defines a single ID property and sets no target
 * type. Inheritance returns the root given to the constructor and rejects reassignment.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ProjectProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_PROJECT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Operation Proxy";

        private RootProxyMetaClass _parent;

        public ProjectProxyMetaClass(CYVIVEXEnvironment environment, RootProxyMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_PROJECT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            // No SetTargetType call follows, the same as the root and data proxies.
            DefineMetaProxyProperties(environment);
        }

        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // The data-side proxies map ID to the KEY meta property, but the single entry here
            // maps it to the generic name meta property.
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();

            // The ID property for this meta class is: NOT the UID => 'CODE', the corresponding project code is in Matap the FK.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, GuidUtility.NAME_METAPROPERTY_UID, ""));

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
            // The setter ignores the value.
            set {}
        }
    }
}
