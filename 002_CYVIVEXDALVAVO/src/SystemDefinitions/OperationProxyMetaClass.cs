/*
 * Describes how imported operation rows map onto the operation meta class. The constructor fixes
 * the proxy's uid, strings and module, stores the parent proxy class, builds one mapping entry per
 * imported column and then sets the target type. Inheritance hands back the stored parent and
 * ClassType is fixed, so neither can be changed through its setter.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.Interface;
using CYVIVEX.DALVAVO;


namespace CYVIVEX.DALVAVO.SystemDefinitions
    {
    public class OperationProxyMetaClass : SystemDesignMetaProxy
        {
        #region CONSTANTS
        /// <summary>
        /// Public, unlike NAMESPACE and DESCRIPTION, so code outside this class can refer to the
        /// proxy by this name.
        /// </summary>
        public const String NAME = "PX_OPERATION";
        private const String NAMESPACE = "System.Matap.Import";
        private const String DESCRIPTION = "Operation Proxy";
        #endregion

        #region Fields

        private DataProxyMetaClass _parent;

        #endregion

        #region Constructors

        /// <summary>
        /// The environment is used both for the uid setup and for every MetaProxyPropertyInfo built
        /// in DefineMetaProxyProperties; target only reaches SetTargetType, after the mapping list
        /// is in place.
        /// </summary>
        public OperationProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, OperationMetaClass target)
            {
            InitUidAndEnvironment(GuidUtility.PX_OPERATION_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;

           

            // Virtual call from the constructor: an override in a subclass runs before that
            // subclass's constructor body, so it cannot rely on fields the subclass sets there.
            DefineMetaProxyProperties(environment);

            SetTargetType(target);
            }

        /// <summary>
        /// Builds every mapping entry into a local list and passes the finished list in one call to
        /// the list overload. All entries use ProxyUpdateModes.GridImport,
        /// NO_ASSOCIATED_SYSTEM_ATTRIBUT and an empty last argument, so they differ only in the
        /// proxy property uid, the flag and the target meta property uid.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
            {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();


            // Only this entry passes true as the third argument; it maps the imported ID onto the
            // key meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_OPERATIONID, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_OPERATION_NUMBER, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_OPERATION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SUBOPERATION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_SUBOPERATION, ""));
            // WORKORDER has Guid.Empty as its target, so it names no meta property; the following
            // LK_WORKORDER entry is the one mapped onto a workorder number property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WORKORDER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_WORKORDER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER, ""));
            // Same pattern as the workorder pair: ACTIVITYCODE has no target meta property and
            // LK_ACTIVITYCODE carries the mapping to the activity code.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ACTIVITYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_ACTIVITYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY_CODE, ""));
            // COMPANYCODE likewise has Guid.Empty as its target, while LK_COMPANY maps onto the
            // contractor meta property rather than a company one.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMPANYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_COMPANY, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR, ""));
            // NUMBER maps onto the number of resources, not onto the operation number, which
            // OPERATIONID already covers.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_NUMBER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES, ""));
            // Duration and its unit are kept as two separate entries, each with its own target
            // meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_NORMALDURATION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_DURATION, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_NORMALDURATIONUNIT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_DURATION_UNIT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WORKUNIT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_WORK_UNIT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WORKCENTER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_WORKCENTER, ""));
            // The four early and late start and finish columns map onto the meta properties whose
            // names end in _DALVAVO.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ESTART, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_DALVAVO, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EFINISH, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_DALVAVO, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LSTART, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LATE_START_DALVAVO, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LFINISH, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_DALVAVO, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANNER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_PLANNER, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PERMITCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_PERMIT_CODE, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMMENT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_COMMENT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LONGTEXT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT, ""));
            // SHORTTEXT targets the operation description property, while COMMENT and LONGTEXT
            // keep targets of the same name.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SHORTTEXT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION, ""));



            DefineMetaProxyProperties(proxyProperties);
            }
        #endregion

        #region Properties

        /// <summary>
        /// The setter discards any value; the getter returns the parent passed to the constructor,
        /// which is null if the caller passed null.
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
        /// Always reports UTECH_DESIGN_PROXY_META_CLASS; assigning a value has no effect.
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
