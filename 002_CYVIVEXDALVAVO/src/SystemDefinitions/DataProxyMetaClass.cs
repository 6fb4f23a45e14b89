/*
 * Defines the two top proxies of the Matap import chain. RootProxyMetaClass hangs under the
 * environment's system proxy root class. DataProxyMetaClass hangs under a root instance that the
 * caller passes in. Each constructor sets uid, strings and module id on the SystemDesignMetaProxy
 * base, and the data proxy then hands two project-link property definitions to the base. Neither
 * class sets a target type, and both keep their parent for good because the Inheritance setter
 * throws.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class DataProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_MATAP_DATA";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Data Proxy for Matap";
        
        /// <summary>
        /// Returned by Inheritance. It is assigned only after DefineMetaProxyProperties has run, so
        /// it is still null while those properties are being built.
        /// </summary>
        private RootProxyMetaClass m_parent;

    
        public DataProxyMetaClass(CYVIVEXEnvironment environment, RootProxyMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_DALVAVO_DATA_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            // Runs before m_parent is set, unlike the child proxies, which store their parent
            // first.
            DefineMetaProxyProperties(environment);

            m_parent = parent;
        }

        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();

            // These two entries are the only ones in these proxy files with a non-empty final
            // string. Their flag is false, and each maps to an LK_ project meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PROJECT_TURNAROUND, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND, "PRJ_TURNAROUND"));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PROJECT_ENGINEERING, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,  "PRJ_ENGINEERING"));
       
      
            base.DefineMetaProxyProperties(proxyProperties);
        }

        public override MetaClass Inheritance
        {
            get { return m_parent; }
            // The hierarchy is fixed at construction, and assigning throws
            // NotImplementedException.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            // The setter drops the value, so the type always reads ProxyMetaClass.
            set {}
        }
    }

    public class RootProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_MATAP_ROOT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Root Proxy for Matap";

        /// <summary>
        /// Defines no proxy properties and sets no target type. It only identifies itself and
        /// serves as parent to the data and project proxies.
        /// </summary>
        public RootProxyMetaClass(CYVIVEXEnvironment environment) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_DALVAVO_ROOT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
        }

        public override MetaClass Inheritance
        {
            // The parent is looked up from the environment on every read rather than stored in a
            // field.
            get { return Environment.GetSystemMetaClass(SystemObjects.ProxyRootClass); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            set {}
        }
    }
}
