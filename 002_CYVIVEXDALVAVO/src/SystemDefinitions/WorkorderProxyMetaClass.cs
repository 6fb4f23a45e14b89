/*
 * Describes how imported workorder rows map onto the workorder meta class. The constructor sets
 * the proxy uid, strings and module id, keeps the parent proxy class, registers the column
 * mappings and finally sets the target type. Inheritance and ClassType are read-only in effect,
 * since both setters ignore the assigned value.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.Interface;
using CYVIVEX.DALVAVO;


namespace CYVIVEX.DALVAVO.SystemDefinitions
    {
    public class WorkorderProxyMetaClass : SystemDesignMetaProxy
        {
        #region CONSTANTS
        /// <summary>
        /// Public constant, so other code can refer to this proxy by name without an instance.
        /// </summary>
        public const String NAME = "PX_WORKORDER";
        private const String NAMESPACE = "System.Matap.Import";
        private const String DESCRIPTION = "Workorder Proxy";
        #endregion

        #region Fields

        private DataProxyMetaClass _parent;

        #endregion

        #region Constructors

        /// <summary>
        /// Parent becomes the value of Inheritance; target is applied last, after
        /// DefineMetaProxyProperties has registered the mappings.
        /// </summary>
        public WorkorderProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, WorkorderMetaClass target)
            {
            InitUidAndEnvironment(GuidUtility.PX_WORKORDER_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            

            // Called from the constructor while virtual, so a subclass override executes before
            // the subclass's constructor body.
            DefineMetaProxyProperties(environment);

            SetTargetType(target);
            }

        /// <summary>
        /// Collects thirteen mapping entries, all using GridImport and
        /// NO_ASSOCIATED_SYSTEM_ATTRIBUT, and hands them to the list overload in one call.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
            {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();


            // The ID entry is the only one flagged true in the third argument and targets the key
            // meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            // WORKORDER here has a real target, the workorder number, unlike the WORKORDER entry
            // in the operation proxy, which has Guid.Empty.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WORKORDER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_NUMBER, ""));
            // EQUIPMENTID has no target meta property (Guid.Empty); its LK_EQUIPMENTID companion
            // maps onto the equipment number.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENTID, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_EQUIPMENTID, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER, ""));
            // DESCRIPTION targets the workorder-specific description property rather than the
            // system description used by the activity code proxy.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_DESCRIPTION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_WO_DESCRIPTION, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WBS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_WBS_ELEMENT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_DRAINLIST_DOCUMENT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMMENT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_COMMENT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LONGTEXT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT, ""));
            // Equipment type and group follow the same pair pattern: the plain entry has
            // Guid.Empty and the LK_ entry holds the target meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_TYPE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_GROUP, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP, ""));


            DefineMetaProxyProperties(proxyProperties);
            }
        #endregion

        #region Properties

        /// <summary>
        /// Any assigned value is dropped; reads return the parent given to the constructor.
        /// </summary>
        public override MetaClass Inheritance
            {
            set
                {
                }
            get
                {
                return _parent;
                }
            }

        /// <summary>
        /// The type is fixed to UTECH_DESIGN_PROXY_META_CLASS regardless of any assignment.
        /// </summary>
        public override MetaClassTypes ClassType
            {
            set
                {
                }
            get
                {
                return MetaClassTypes.UTECH_DESIGN_PROXY_META_CLASS;
                }
            }

        #endregion
        }
    }
