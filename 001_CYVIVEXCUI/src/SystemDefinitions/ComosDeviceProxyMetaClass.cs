/*
 * Defines the device meta proxy with the uid COMOS_DEVICE_PROXY, owned by CUIPlugin. Its meta-meta
 * class id is COMOS_METAPROXY_UID and it declares no meta properties. Inheritance returns the
 * ComosProxyRootMetaClass given to the constructor.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosDeviceProxyMetaClass : ComosSystemDesignMetaProxy
    {
        const string NAME = "COMOSDEVICEPROXY";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos Device Proxy";


        public static Guid UID = GuidUtility.COMOS_DEVICE_PROXY;

        ComosProxyRootMetaClass m_parent;
        public ComosDeviceProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);
            // This is the same uid that ComosSystemDesignMetaProxy.SystemMetaClass uses to look up
            // the meta-meta class.
            SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            // The parent is assigned last, so Inheritance returns null while the definition calls
            // above run.
            this.m_parent = parent;
        }

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                // Unlike the conflict classes, which report only Class and SystemDesign, this
                // class adds AbstractClass and Root_ObjectMetaLink.
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }
    }
}
