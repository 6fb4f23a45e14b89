/*
 * Defines the MATAP_PROJECT meta class under a BaseMetaClass parent rather than a static- or
 * dynamic-object one. The constructor sets identity and module, then defines project-wide
 * properties. These include planned dates, export paths, currency and cultural settings, import
 * status and log, the PRECOM and H2C code and order pairs, and archive and active flags. It then
 * adds five classifications, two of them child template ones. Inheritance returns the stored
 * parent, and ClassType is fixed.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class ProjectMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MATAP_PROJECT";
        private const string NAMESPACE = "System.Matap.Project";
        private const string DESCRIPTION = "Matap Project";
        /// <summary>
        /// Typed as BaseMetaClass, unlike the static- and dynamic-object parents of the other
        /// classes here; stored once for Inheritance.
        /// </summary>
        private BaseMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public ProjectMetaClass( CYVIVEXEnvironment environment, BaseMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_PROJECT_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // The engineering and turnaround project lookups here are also defined on
            // LoginMetaClass. Several entries come in code and order pairs, for example
            // PRECOM_COM_CODE with PRECOM_COM_CODE_ORDER and H2C_ACT_CODE with H2C_ACT_CODE_ORDER.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_PLANNED_END,
DalvaVoMetaProperties.PROPERTY_UID_PRECOM_COM_CODE_ORDER,
DalvaVoMetaProperties.PROPERTY_UID_H2C_COM_CODE,
DalvaVoMetaProperties.PROPERTY_UID_SAP_IMPORT_LOG,
DalvaVoMetaProperties.PROPERTY_UID_H2C_COM_CODE_ORDER,
DalvaVoMetaProperties.PROPERTY_UID_BACKUP_EXPORT_PATH,
DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CURRENCY_SETTING,
DalvaVoMetaProperties.PROPERTY_UID_DALVAVO_PROJECT_ID,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_TYPE,
DalvaVoMetaProperties.PROPERTY_UID_PRECOM_COM_CODE,
DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
DalvaVoMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE_ORDER,
DalvaVoMetaProperties.PROPERTY_UID_SCHEDULING_OPTION,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CREATION,
DalvaVoMetaProperties.PROPERTY_UID_PLANNED_START,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_SYSTEM_STATUS,
DalvaVoMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CRITICAL_DELAY,
DalvaVoMetaProperties.PROPERTY_UID_DOCUMENT_EXPORT_PATH,
DalvaVoMetaProperties.PROPERTY_UID_H2C_ACT_CODE,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_CULTURAL_SETTING,
DalvaVoMetaProperties.PROPERTY_UID_PRIMAVERA_EXPORT_PATH,
DalvaVoMetaProperties.PROPERTY_UID_ISACTIVE,
DalvaVoMetaProperties.PROPERTY_UID_H2C_ACT_CODE_ORDER,
DalvaVoMetaProperties.PROPERTY_UID_PROJECT_TIMESHEET_LIMIT,
DalvaVoMetaProperties.PROPERTY_UID_PLANNING_PLANT,
DalvaVoMetaProperties.PROPERTY_UID_REVISION_CODES,
DalvaVoMetaProperties.PROPERTY_UID_ICONID,
DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER,
DalvaVoMetaProperties.PROPERTY_UID_SAP_SYSTEM,
DalvaVoMetaProperties.PROPERTY_UID_SAP_IMPORT_STATUS,
DalvaVoMetaProperties.PROPERTY_UID_ARCHIVED,
DalvaVoMetaProperties.PROPERTY_UID_JSON,
DalvaVoMetaProperties.PROPERTY_UID_CREATION_STATUS
 } );
            // Passed after the properties in a separate call. The object-with-icon classification
            // is shared with JobItemMetaClass and OperationMetaClass.
            DefineClassifications( new System.Collections.Generic.List<Guid> {
                GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID,
GuidUtility.DALVAVO_PROJECT_CLASSIFICATION_UID,
GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID,
GuidUtility.MROCLS_PROJECT_UID
            } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Any assignment throws NotImplementedException.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the same five flags as the static- and dynamic-object classes; the setter
        /// ignores values.
        /// </summary>
        public override MetaClassTypes ClassType {
            get {
                return MetaClassTypes.MCTYPEENUM_CLASS | MetaClassTypes.MCTYPEENUM_SYSTEMOBJECT | MetaClassTypes.MCTYPEENUM_IREPOSITORY | MetaClassTypes.MCTYPEENUM_IMPORT | MetaClassTypes.MCTYPEENUM_IDCARD;
            }
            set {
                // do nothing
            }
        }
        #endregion
    }
}
