/*
 * Defines the JOB_ITEM meta class under a dynamic-object parent. The constructor sets its identity
 * strings and module, then passes the property UIDs and three classification UIDs to the base, and
 * keeps the parent for Inheritance. Unlike the static-object classes in this folder, it also takes
 * classifications.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class JobItemMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "JOB_ITEM";
        private const string NAMESPACE = "System.Matap.MRO";
        private const string DESCRIPTION = "Job Item";
        /// <summary>
        /// Dynamic-object parent returned by Inheritance. It is fixed after construction because
        /// the setter throws.
        /// </summary>
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public JobItemMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_JOB_ITEM_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_PARENT_POI_GROUP_ID,
DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
DalvaVoMetaProperties.PROPERTY_UID_LK_JOB_TYPE,
DalvaVoMetaProperties.PROPERTY_UID_GEO,
DalvaVoMetaProperties.PROPERTY_UID_COLOR,
DalvaVoMetaProperties.PROPERTY_UID_FREETEXT,
DalvaVoMetaProperties.PROPERTY_UID_LK_COMPANY_QUERY_JOB_ITEM,
DalvaVoMetaProperties.PROPERTY_UID_LK_JOB_TYPE_QUERY,
DalvaVoMetaProperties.PROPERTY_UID_DESCRIPTION
 } );
            // Classifications go in a second call after the property list. The object-with-icon
            // classification is also given to OperationMetaClass and ProjectMetaClass.
            DefineClassifications( new System.Collections.Generic.List<Guid> {
                GuidUtility.SYSCLS_GEO_UID,
GuidUtility.SYSCLS_POIGROUPITEM_UID,
GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID
            } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Assigning a parent throws NotImplementedException.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same fixed flag combination as the static-object classes. Assigned values are dropped by
        /// the empty setter.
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
