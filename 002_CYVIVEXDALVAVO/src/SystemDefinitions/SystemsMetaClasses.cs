/*
 * Defines the proxy meta classes for imported records: equipment type and group, document,
 * preparation document, user, material, main system, medium and subsystem. All of them sit in the
 * System.Matap.Import namespace and carry the DalvaVo plugin module id. Each constructor runs the
 * same sequence: fix its UID and environment, set name, namespace and description, stamp the
 * module id, store the parent, build the proxy property list, then bind the target meta class. The
 * document proxy has no target and skips that last step. Each property list pairs proxy property
 * UIDs with target meta property UIDs, all in proxyModeNoUpdate, and passes the list to the base
 * list-taking DefineMetaProxyProperties overload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Proxy for equipment types, fixed to PX_EQUIPMENTTYPE_UID and bound to an
    /// EquipmentTypeMetaClass target. ClassType reports WithoutInstances, so this meta class
    /// describes data rather than producing instances of itself.
    /// </summary>
    public class EquipmentTypeProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        /// <summary>
        /// A public const is embedded into referencing assemblies at compile time, so changing this
        /// string reaches them only once they are rebuilt.
        /// </summary>
        public const string NAME = "PX_EQUIPMENT_TYPE";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Equipment Type Proxy";
        /// <summary>
        /// Assigned only by the constructor and read back through Inheritance. Because the
        /// Inheritance setter throws, construction is the only point where the parent is chosen.
        /// </summary>
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Runs the shared setup sequence. The virtual DefineMetaProxyProperties is called from
        /// this constructor, so an override in a derived class runs before that class's own
        /// constructor body, while its fields are still at their defaults.
        /// </summary>
        public EquipmentTypeProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent,
            EquipmentTypeMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_EQUIPMENTTYPE_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            // The target is bound after the property list has been defined, the same order every
            // targeted proxy in this set uses.
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Builds three proxy entries, each receiving the environment, and hands them to the base
        /// overload.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // The ID entry is the only one flagged true and maps to the key property. The
            // description entry is the only one with 1 in the fourth argument, where the others
            // pass NO_ASSOCIATED_SYSTEM_ATTRIBUT. Every entry uses proxyModeNoUpdate.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_TYPE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, GuidUtility.NAME_METAPROPERTY_UID, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1,
                    ProxyUpdateModes.proxyModeNoUpdate,
                    CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, "")
            };
            // This call goes to the base overload taking the list, not back into this method,
            // because the argument type differs from CYVIVEXEnvironment.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Returns the parent given to the constructor. Assignment throws NotSupportedException, so
        /// the parent chain stays as constructed.
        /// </summary>
        public override MetaClass Inheritance
        {
            // Throwing rather than ignoring makes any attempt to re-parent this proxy fail loudly.
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// The getter always yields WithoutInstances. The empty setter silently discards any
        /// assigned value, unlike Inheritance, which throws.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Proxy for equipment groups, fixed to PX_EQUIPMENTGROUP_UID and bound to an
    /// EquipmentGroupMetaClass target. It mirrors the equipment type proxy, with
    /// PROPERTY_UID_EQUIPMENT_GROUP in place of the equipment type entry.
    /// </summary>
    public class EquipmentGroupProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_EQUIPMENT_GROUP";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Equipment Group Proxy";

        /// <summary>
        /// Holds the DataProxyMetaClass parent for Inheritance. Nothing in this class reassigns it
        /// after construction.
        /// </summary>
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Same sequence as the other targeted proxies. The group target is attached only after the
        /// three property entries exist.
        /// </summary>
        public EquipmentGroupProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent,
            EquipmentGroupMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_EQUIPMENTGROUP_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Forwards the environment into each MetaProxyPropertyInfo. The group entry maps to
        /// NAME_METAPROPERTY_UID, the same name property the equipment type entry uses.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // ID is the single key entry, flagged true. The description carries 1 in the fourth
            // argument where the others carry NO_ASSOCIATED_SYSTEM_ATTRIBUT.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_EQUIPMENT_GROUP, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, GuidUtility.NAME_METAPROPERTY_UID, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1,
                    ProxyUpdateModes.proxyModeNoUpdate,
                    CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, "")
            };
            // Resolves to the base list overload, which receives all three entries at once.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// The parent cannot be replaced after construction; the setter throws
        /// NotSupportedException.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// Reads WithoutInstances regardless of what is assigned.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Matap document proxy. Its name matches
    /// CYVIVEX.Data.SystemDefinitions.DocumentProxyMetaClass, so that type is written fully
    /// qualified wherever it is meant. An unqualified DocumentProxyMetaClass inside this namespace
    /// resolves to this class instead.
    /// </summary>
    public class DocumentProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        /// <summary>
        /// Public const, so callers compile this value into their own code.
        /// </summary>
        public const string NAME = "PX_MATAP_DOCUMENT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Document Proxy for Matap";

        /// <summary>
        /// The parent here is the data-layer document proxy rather than a DataProxyMetaClass.
        /// Inheritance returns it.
        /// </summary>
        private CYVIVEX.Data.SystemDefinitions.DocumentProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Takes no target argument. It runs the usual sequence but never calls SetTargetType, so
        /// no target type is bound by this class.
        /// </summary>
        public DocumentProxyMetaClass(CYVIVEXEnvironment environment, CYVIVEX.Data.SystemDefinitions.DocumentProxyMetaClass parent)
        {
            InitUidAndEnvironment(GuidUtility.PX_DOCUMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
        }

        #endregion constructor

        /// <summary>
        /// Builds the three document entries and passes them to the base overload. The environment
        /// is forwarded into each entry.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // No entry is flagged true, so this list has no key entry, unlike the equipment, user,
            // material, system, medium and subsystem proxies. The two project entries are the only
            // ones in this set with a non-empty last argument, PRJ_TURNAROUND and PRJ_ENGINEERING.
            // The target name entry maps to the main-system description property.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_TARGET_NAME, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate,
                    CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PROJECT_TURNAROUND, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND, "PRJ_TURNAROUND"),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PROJECT_ENGINEERING, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING, "PRJ_ENGINEERING")
            };

            // Hands the list to the base overload; the argument type selects it over this method.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Returns the data-layer document proxy. Assignment throws, so the parent is fixed.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// Always WithoutInstances; assigned values are dropped.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Preparation document proxy bound to a PreparationDocumentMetaClass target. Its parent is the
    /// Matap DocumentProxyMetaClass above, not the data-layer one, so in the Inheritance chain it
    /// sits one step below that document proxy.
    /// </summary>
    public class PreparationDocumentProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_PREPARATION_DOCUMENT";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Preparation Document Proxy";

        /// <summary>
        /// This unqualified type name resolves to the DocumentProxyMetaClass declared in this
        /// namespace.
        /// </summary>
        private DocumentProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// The parent must be the Matap document proxy, so that proxy has to be built before this
        /// one.
        /// </summary>
        public PreparationDocumentProxyMetaClass(CYVIVEXEnvironment environment, DocumentProxyMetaClass parent,
            PreparationDocumentMetaClass target)
        {
            // Uses its own UID, PX_PREPARATION_DOCUMENT_UID, distinct from the document proxy's
            // PX_DOCUMENT_UID.
            InitUidAndEnvironment(GuidUtility.PX_PREPARATION_DOCUMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // Two entries and no key entry. PROPERTY_UID_WORKORDER carries System.Guid.Empty as
            // its target meta property UID, while the LK_WORKORDER entry maps to the work order
            // number property.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_WORKORDER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate,
                    DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_WORKORDER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, "")
            };
            // Passes both entries to the base list overload.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Returns the Matap document proxy given at construction; the setter rejects changes.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// Reports WithoutInstances; the setter ignores input.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// User proxy bound to a UserMetaClass target. Its list is the longest in this set, with
    /// nineteen entries.
    /// </summary>
    public class UserProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_USER";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "User Proxy";
        /// <summary>
        /// The parent for Inheritance, fixed once the constructor has run.
        /// </summary>
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Same sequence as the other targeted proxies: identity, strings, module id, parent,
        /// properties, then the UserMetaClass target.
        /// </summary>
        public UserProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, UserMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_USER_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Builds the nineteen user entries, each in proxyModeNoUpdate, and passes them to the base
        /// overload.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // ID is the only key entry and maps to the key property in DalvaVoMetaProperties. Name
            // and password map to session meta properties, and COMPANYCODE carries
            // System.Guid.Empty. Each remaining entry maps to a DalvaVoSystemMetaProperties UID.
            // No entry here passes 1 in the fourth argument.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_NAME, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, CYVIVEX.Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_DOMAINNAME, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_NFC, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_NFC_ID, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_DESKTOP_LOGIN, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_LOGINNAME, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MOBILE_LOGIN, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MOBILE_LOGINNAME, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PASSWORD, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, CYVIVEX.Data.SystemDefinitions.SessionMetaProperties.PROPERTY_UID_PASSWORD, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMPANYCODE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_COMPANY, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_REPORTING_USERRIGHTS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PUNCHPOINT_USERRIGHTS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_PP, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PPROPERTY_UID_SCOPECHANGE_USERRIGHTS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHT_SC,""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PPROPERTY_UID_SUPERUSER_USERRIGHTS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_USER_RIGHTS_SU, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_COMMENT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_USER_COMMENT, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_POSITION, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSITION, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_AVAILABLITY, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_AVAILABLITY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_ADRESS, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_ADRESS, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_SKYPE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_SKYPE_CONTACT, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_TELEPHONE_NUMBER, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TELEPHONE_NUMER, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MP_EMAIL, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoSystemMetaProperties.PROPERTY_UID_MP_EMAIL, "")

            };

            // Adding a user field means one more MetaProxyPropertyInfo in the list above; nothing
            // else in this class enumerates the fields.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Parent is read-only from outside: getting returns it, setting throws
        /// NotSupportedException.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// WithoutInstances is returned regardless of any assignment.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Material proxy bound to a MaterialMetaClass target. Its ten entries map mostly onto
    /// DalvaVoMetaProperties of matching names.
    /// </summary>
    public class MaterialProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_MATERIAL";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Material Proxy";
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Follows the shared sequence, binding the material target last.
        /// </summary>
        public MaterialProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, MaterialMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_MATERIAL_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Builds the material entries with the environment forwarded into each, then hands them to
        /// the base overload.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // ID is the key. OPERATIONID carries System.Guid.Empty, while
            // PROPERTY_UID_LK_OPERATION_NUMBER maps to the operation number property, the same
            // pairing of a plain entry with an LK_ entry seen in the system proxies. BOMITEMNUMBER
            // maps to PROPERTY_UID_ITEM_NUMBER and SHORTTEXT to PROPERTY_UID_SHORT_TEXT, so proxy
            // and target names differ there.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_OPERATIONID,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_OPERATION_NUMBER, false,
                    MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MATERIAL_NUMBER,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_NUMBER, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MATERIAL_DESCR,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_DESCRIPTION, ""),
                 new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_BOMITEMNUMBER,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_ITEM_NUMBER, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ITEM_CATEGORY,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_ITEM_CATEGORY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_REQUIREMENT_QUANTITY,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_REQUIREMENT_QUANTITY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_BASE_UNIT_OF_MEASURE, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_BASE_UNIT_OF_MEASURE, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SHORTTEXT,
                    false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_SHORT_TEXT, "")
            };
            // Resolved to the base overload by the list argument.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// The parent cannot be swapped; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// Constant WithoutInstances; writes have no effect.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Main system proxy bound to a MainSystemMetaClass target.
    /// </summary>
    public class MainSystemProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_MAIN_SYSTEM";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Main System Proxy";
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Same construction order as the other targeted proxies, with PX_MAIN_SYSTEM_UID as its
        /// identity.
        /// </summary>
        public MainSystemProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent,
            MainSystemMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_MAIN_SYSTEM_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// The SYSTEM entry maps to NAME_METAPROPERTY_UID, the name property that the equipment
        /// type, group, medium and subsystem proxies also use for their own type entry.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // ID is the key, and the description has 1 in the fourth argument where the others
            // have NO_ASSOCIATED_SYSTEM_ATTRIBUT. The plant entry maps to System.Guid.Empty. The
            // plant section link comes from LK_PLANT.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1, ProxyUpdateModes.proxyModeNoUpdate, CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SYSTEM, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, GuidUtility.NAME_METAPROPERTY_UID, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION, "")
            };
            // Passes the five entries to the base list overload.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Returns the constructor's parent; assigning throws NotSupportedException.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// WithoutInstances is returned; the setter does nothing.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Medium proxy bound to a MediumMetaClass target. NAME is private here, while every other
    /// proxy in this set declares it public, so code outside this class cannot refer to
    /// MediumProxyMetaClass.NAME.
    /// </summary>
    public class MediumProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        private const string NAME = "PX_MEDIUM";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Medium Proxy";
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Builds identity, strings, module id and parent before the property list, then binds the
        /// medium target.
        /// </summary>
        public MediumProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, MediumMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_MEDIUM_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Builds the medium entries and passes them to the base overload.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // Three entries: the ID key, the description with 1 in the fourth argument, and
            // PROPERTY_UID_MEDIUM mapped to the name meta property.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1,
                    ProxyUpdateModes.proxyModeNoUpdate,
                    CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_MEDIUM, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, GuidUtility.NAME_METAPROPERTY_UID, "")
            };
            // The list argument selects the base overload rather than this method.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Fixed parent: getting returns it, setting throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// Always WithoutInstances; assignments are ignored.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }

    /// <summary>
    /// Subsystem proxy bound to a SubSystemMetaClass target. Its list repeats the main system
    /// entries, with SUBSYSTEM as the name entry, and adds a system reference.
    /// </summary>
    public class SubsystemProxyMetaClass : SystemDesignMetaProxy
    {
        #region Declarations

        public const string NAME = "PX_SUBSYSTEM";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Subsystem Proxy";
        private DataProxyMetaClass _parent;

        #endregion

        #region constructor

        /// <summary>
        /// Runs the shared sequence with PX_SUBSYSTEM_UID and binds the subsystem target last.
        /// </summary>
        public SubsystemProxyMetaClass(CYVIVEXEnvironment environment, DataProxyMetaClass parent, SubSystemMetaClass target)
        {
            InitUidAndEnvironment(GuidUtility.PX_SUBSYSTEM_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            DefineMetaProxyProperties(environment);
            SetTargetType(target);
        }

        #endregion constructor

        /// <summary>
        /// Builds the seven subsystem entries and hands them to the base overload.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        protected virtual void DefineMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // ID is the key. PLANT and SYSTEM each carry System.Guid.Empty, while their LK_
            // counterparts map to the plant section and system link properties. SUBSYSTEM maps to
            // the name meta property, and the description again carries 1 in the fourth argument.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>
            {
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_ID, true, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT,
                    ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_KEY, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PX_DESCR, false, 1,
                    ProxyUpdateModes.proxyModeNoUpdate,
                    CYVIVEX.Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SUBSYSTEM, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, GuidUtility.NAME_METAPROPERTY_UID, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_PLANT, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_SYSTEM, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, System.Guid.Empty, ""),
                new MetaProxyPropertyInfo(environment, DalvaVoMetaProxyProperties.PROPERTY_UID_LK_SYSTEM, false, MetaProxyPropertyInfo.NO_ASSOCIATED_SYSTEM_ATTRIBUT, ProxyUpdateModes.proxyModeNoUpdate, DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM, "")
            };

            // Resolves to the base overload taking the list.
            DefineMetaProxyProperties(metaProxyProperties);
        }

        #region Properties

        /// <summary>
        /// Returns the parent set at construction; reassignment throws NotSupportedException.
        /// </summary>
        public override MetaClass Inheritance
        {
            set => throw new NotSupportedException();
            get => _parent;
        }

        /// <summary>
        /// WithoutInstances regardless of assignment; the empty setter discards the value.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            set { }
            get => MetaClassTypes.WithoutInstances;
        }

        #endregion Properties
    }
}
