/*
 * Declares three import proxies that sit under a DataProxyMetaClass and target the plant,
 * equipment and company meta classes. Each constructor sets uid, strings and module id, stores the
 * parent, builds a MetaProxyPropertyInfo list for the base, and only then calls SetTargetType with
 * the target meta class. Each entry pairs a DalvaVoMetaProxyProperties uid with a target meta
 * property uid, and every entry uses UsingIdentificationKey. Inheritance returns the stored parent
 * and cannot be reassigned. ClassType always reports ProxyMetaClass.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Data;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Plant proxy with three entries. ID maps to the KEY meta property, the description maps to
    /// DESCR with the system NAME attribute associated, and the plant property maps to the generic
    /// name meta property.
    /// </summary>
    public class PlantProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_PLANT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Plant Proxy";

        /// <summary>
        /// Parent returned by Inheritance. A null argument is stored as is and comes back from
        /// Inheritance as null.
        /// </summary>
        private DataProxyMetaClass _parent;

        /// <summary>
        /// The target type is applied last, after the property list has gone to the base.
        /// </summary>
        public PlantProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, PlantMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_PLANT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            // The parent is already stored here, so Inheritance is usable while the properties are
            // defined.
            DefineMetaProxyProperties(environment);

            // Binds the proxy to the plant meta class passed in by the caller.
            SetTargetType(target);
        }

        /// <summary>
        /// Called from the constructor, so an override in a subclass runs before that subclass's
        /// constructor body and sees its fields unset. It builds a fresh list on every call and
        /// passes it to the base overload that takes the list.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();
            
            // The boolean is true only for this ID entry in the plant proxy. ID maps to the KEY
            // meta property, as in the equipment, company, plot plan and zone proxies.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            // One of the few entries with an associated system attribute, the system NAME
            // attribute, while its value targets the DESCR meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, MainSystemObjectMetaClass.PROPERTY_UID_NAME, ProxyUpdateModes.UsingIdentificationKey, MainSystemMetaProperties.PROPERTY_UID_DESCR, ""));
            // The plant entry targets the generic name meta property from GuidUtility rather than
            // a DalvaVo one.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, GuidUtility.NAME_METAPROPERTY_UID, ""));

            base.DefineMetaProxyProperties(proxyProperties);
        }

        public override MetaClass Inheritance
        {
            get { return _parent; }
            // The parent is fixed at construction, and assigning throws.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            // The setter ignores the value, so the getter keeps reporting ProxyMetaClass.
            set {}
        }
    }


    /// <summary>
    /// Equipment proxy with by far the largest list: ID, descriptive and coordinate fields,
    /// location and identification fields, then plain and LK_ pairs for eight related values.
    /// </summary>
    public class EquipmentProxyMetaClass : SystemDesignMetaProxy 
    {
        /// <summary>
        /// Public, as in the company proxy, while the other proxies keep NAME private.
        /// </summary>
        public const string NAME       = "PX_EQUIPMENT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Equipment Proxy";

        /// <summary>
        /// Parent returned by Inheritance. It is set before the properties are defined.
        /// </summary>
        private DataProxyMetaClass _parent;

        /// <summary>
        /// Follows the same order as the other child proxies: base set-up, parent, property list,
        /// then target type.
        /// </summary>
        public EquipmentProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, EquipmentMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_EQUIPMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            DefineMetaProxyProperties(environment);

            // Binds the proxy to the equipment meta class passed in.
            SetTargetType(target);
        }

        /// <summary>
        /// Called from the constructor, so an override runs before a subclass's constructor body.
        /// Adding, removing or reordering entries changes only this list and the one handed to the
        /// base.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();

            // ID is flagged true and maps to KEY. In the equipment proxy a second entry is flagged
            // too, the equipment number below.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));

            // These seven entries, the two assisting systems, the system and subsystem
            // descriptions and the three coordinates, pass Guid.Empty as the target meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ASSISTINGSYSTEM1, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ASSISTINGSYSTEM2, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SYSTEMDESCRIPTION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SUBSYSTEMDESCRIPTION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));

            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COORDINATELONG, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COORDINATELAT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COORDINATEALTITUDE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty, ""));

            // From here to the equipment number, each entry maps to a DalvaVoMetaProperties target
            // whose name does not always match the proxy uid.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MAINT_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENTDESCRIPTION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION, ""));
            // TAG_NR maps to the SORTFIELD meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_TAG_NR, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD, ""));
            // PRIORITYSAP maps to PRIORITY_SAP.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PRIORITYSAP, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LOCATIONHEIGHT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LOCATION_HEIGHT, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LOCATIONSTAGE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LOCATION_STAGE, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LOCATION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LOCATION, ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_GRIDCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_GRID_CODE, ""));
            // PIDNUMBER maps to the PID meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PIDNUMBER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_PID, ""));
            // The second entry flagged true in this proxy, mapped to the equipment number meta
            // property. No other proxy here has two flagged entries.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENTID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER, ""));

            // Pairs follow for type, group, plant, zone, plan number, subsystem, system and
            // medium. Each plain entry passes Guid.Empty as its target, and the LK_ entry right
            // after it carries the matching DalvaVoMetaProperties LK_ target.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_TYPE               , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE            , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_GROUP              , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP           , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP, ""));           
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANT                       , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            // LK_PLANT maps to the LK_PLANT_SECTION meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_PLANT                    , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION, ""));      
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ZONE                        , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_ZONE                     , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANNUMBER                 , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            // LK_PLANNUMBER maps to the LK_PLOT_PLANT_NUMBER meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_PLANNUMBER              , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER, ""));     
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SUBSYSTEM                  , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_SUBSYSTEM               , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM   , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SYSTEM                     , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_SYSTEM                  , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM     , ""));
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MEDIUM                     , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, Guid.Empty                                         , ""));
            // LK_MEDIUM maps to the LK_MEDIUM_1 meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_MEDIUM                  , false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1   , ""));

            // The base receives 34 entries here: 1 ID, 7 Guid.Empty fields, 10 mapped fields and
            // 16 pair entries.
            base.DefineMetaProxyProperties(proxyProperties);
        }

        public override MetaClass Inheritance
        {
            get { return _parent; }
            // Assigning throws, so the parent stays the one passed to the constructor.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            // The setter discards the value.
            set {}
        }
    }

    /// <summary>
    /// Company proxy with the same three-entry shape as the plant proxy. ID maps to KEY, the
    /// company entry maps to DESCR with the system NAME attribute, and the company code maps to the
    /// generic name meta property.
    /// </summary>
    public class CompanyProxyMetaClass : SystemDesignMetaProxy 
    {
        /// <summary>
        /// Public, like the equipment proxy's NAME.
        /// </summary>
        public const string NAME       = "PX_COMPANY";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Company Proxy";

        /// <summary>
        /// Parent returned by Inheritance. It is stored before DefineMetaProxyProperties runs.
        /// </summary>
        private DataProxyMetaClass _parent;

        public CompanyProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, CompanyMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_COMPANY_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            DefineMetaProxyProperties(environment);

            // Binds the proxy to the company meta class passed in, after the properties are
            // defined.
            SetTargetType(target);
        }

        /// <summary>
        /// Called from the constructor. It builds a fresh list of three entries for the base.
        /// </summary>
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            List<MetaProxyPropertyInfo> proxyProperties = new List<MetaProxyPropertyInfo>();

            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""));
            // The value lands in DESCR while the associated system attribute is NAME, the same
            // split as the plant and zone description entries.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMPANY, false, MainSystemObjectMetaClass.PROPERTY_UID_NAME, ProxyUpdateModes.UsingIdentificationKey, MainSystemMetaProperties.PROPERTY_UID_DESCR, ""));
            // The company code, not the company entry, targets the generic name meta property.
            proxyProperties.Add(new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMPANYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.UsingIdentificationKey, GuidUtility.NAME_METAPROPERTY_UID, ""));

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
