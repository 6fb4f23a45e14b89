/*
 * Describes how imported activity-code rows map onto the activity-code meta class. The constructor
 * sets identity and strings, records the parent proxy class, builds the property mapping list and
 * only then sets the target type. The parent is exposed through Inheritance, and the class always
 * reports itself as a design proxy meta class.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.Interface;
using CYVIVEX.DALVAVO;

using CYVIVEX.Data.SystemDefinitions;


namespace CYVIVEX.DALVAVO.SystemDefinitions
    {
    public class ActivityCodeProxyMetaClass : SystemDesignMetaProxy
        {
        #region CONSTANTS

        private const String NAME = "PX_ACTIVITY_CODE";
        private const String NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Activity Code Proxy";
        #endregion

        #region Fields

        /// <summary>
        /// Parent proxy meta class given to the constructor; it is returned by Inheritance and not
        /// reassigned afterwards.
        /// </summary>
        private DataProxyMetaClass _parent;

        #endregion

        #region Constructors

        public ActivityCodeProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, ActivityCodeMetaClass target)
            {
            InitUidAndEnvironment(GuidUtility.PX_ACTIVITY_CODE_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            


            // This virtual call runs from the constructor, so an override in a derived class
            // executes before that derived class's own constructor body has set its fields.
            DefineMetaProxyProperties(environment);

            SetTargetType(target);
            }

        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
            {

            List<MetaProxyPropertyInfo> initProperty = new List<MetaProxyPropertyInfo>();

            // The ID entry is the only one here with true as its third argument, and it maps onto
            // the key meta property.
            initProperty.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            initProperty.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ACTIVITYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.GridImport, GuidUtility.NAME_METAPROPERTY_UID, ""));
            // This is the only entry in these proxies with 1 instead of
            // NO_ASSOCIATED_SYSTEM_ATTRIBUT as its fourth argument. It maps onto the system
            // description property.
            initProperty.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1, ProxyUpdateModes.GridImport, MainSystemMetaProperties.PROPERTY_UID_DESCR, ""));

            DefineMetaProxyProperties(initProperty);


            }
        #endregion

        #region Properties

        public override MetaClass Inheritance
            {
            // Assignments are discarded; the getter always returns the parent passed to the
            // constructor.
            set
                {
                }
            get
                {
                return _parent;
                }
            }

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
