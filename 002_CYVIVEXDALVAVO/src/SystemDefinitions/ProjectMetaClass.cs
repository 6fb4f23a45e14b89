using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    /// <summary>
    /// Meta class for module projects. Its parent is the general base meta class rather than a
    /// static or dynamic object class.
    /// </summary>
    public class ProjectMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MATAP_PROJECT";
        private const string NAMESPACE = "System.Matap.Project";
        private const string DESCRIPTION = "Matap Project";
        private BaseMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public ProjectMetaClass( CYVIVEXEnvironment environment, BaseMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.MATAP_PROJECT_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( MaTaPPlugin.ID);
            // Holds the project settings: export paths, SAP import state, code orders, cultural
            // and currency settings, limits and a JSON property. The engineering and turnaround
            // project links are also registered on logins.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                MaTaPMetaProperties.PROPERTY_UID_PLANNED_END,
MaTaPMetaProperties.PROPERTY_UID_PRECOM_COM_CODE_ORDER,
MaTaPMetaProperties.PROPERTY_UID_H2C_COM_CODE,
MaTaPMetaProperties.PROPERTY_UID_SAP_IMPORT_LOG,
MaTaPMetaProperties.PROPERTY_UID_H2C_COM_CODE_ORDER,
MaTaPMetaProperties.PROPERTY_UID_BACKUP_EXPORT_PATH,
MaTaPMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_CURRENCY_SETTING,
MaTaPMetaProperties.PROPERTY_UID_MATAP_PROJECT_ID,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_TYPE,
MaTaPMetaProperties.PROPERTY_UID_PRECOM_COM_CODE,
MaTaPMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
MaTaPMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE_ORDER,
MaTaPMetaProperties.PROPERTY_UID_SCHEDULING_OPTION,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_CREATION,
MaTaPMetaProperties.PROPERTY_UID_PLANNED_START,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_SYSTEM_STATUS,
MaTaPMetaProperties.PROPERTY_UID_PRECOM_ACT_CODE,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_CRITICAL_DELAY,
MaTaPMetaProperties.PROPERTY_UID_DOCUMENT_EXPORT_PATH,
MaTaPMetaProperties.PROPERTY_UID_H2C_ACT_CODE,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_CULTURAL_SETTING,
MaTaPMetaProperties.PROPERTY_UID_PRIMAVERA_EXPORT_PATH,
MaTaPMetaProperties.PROPERTY_UID_ISACTIVE,
MaTaPMetaProperties.PROPERTY_UID_H2C_ACT_CODE_ORDER,
MaTaPMetaProperties.PROPERTY_UID_PROJECT_TIMESHEET_LIMIT,
MaTaPMetaProperties.PROPERTY_UID_PLANNING_PLANT,
MaTaPMetaProperties.PROPERTY_UID_REVISION_CODES,
MaTaPMetaProperties.PROPERTY_UID_ICONID,
MaTaPMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER,
MaTaPMetaProperties.PROPERTY_UID_SAP_SYSTEM,
MaTaPMetaProperties.PROPERTY_UID_SAP_IMPORT_STATUS,
MaTaPMetaProperties.PROPERTY_UID_ARCHIVED,
MaTaPMetaProperties.PROPERTY_UID_JSON,
MaTaPMetaProperties.PROPERTY_UID_CREATION_STATUS
 } );
            // The child-area and child-item template classifications let a project act as a
            // template for child objects. The other classifications tag it as an icon object, a
            // project and a module project.
            DefineClassifications( new System.Collections.Generic.List<Guid> {
                GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID,
GuidUtility.MATAP_PROJECT_CLASSIFICATION_UID,
GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID,
GuidUtility.MROCLS_PROJECT_UID
            } );
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Returns the constructor parent; reassignment throws.
        /// </summary>
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Constant flags for a repository-stored, importable class with an ID card; writes are
        /// ignored.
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
