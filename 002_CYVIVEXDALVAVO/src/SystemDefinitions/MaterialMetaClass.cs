/*
 * Defines the MATERIAL meta class ("Material / Spare Parts") as a dynamic-object child. The
 * constructor sets identity and module, then lists properties for text, quantity, unit, item and
 * material numbers, plus lookups to an operation number and a work order number. The stored parent
 * is what Inheritance returns.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class MaterialMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MATERIAL";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Material / Spare Parts";
        /// <summary>
        /// Dynamic-object parent, set in the constructor only.
        /// </summary>
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public MaterialMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_MATERIAL_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // The work order number lookup UID is also defined by NotificationMetaClass and
            // OperationMetaClass.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_SHORT_TEXT,
DalvaVoMetaProperties.PROPERTY_UID_REQUIREMENT_QUANTITY,
DalvaVoMetaProperties.PROPERTY_UID_BASE_UNIT_OF_MEASURE,
DalvaVoMetaProperties.PROPERTY_UID_ITEM_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_ITEM_CATEGORY,
DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_MATERIAL_DESCRIPTION
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Assignments throw NotImplementedException.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a fixed OR of five flags; the setter does nothing.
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
