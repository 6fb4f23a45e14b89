/*
 * Defines the PLANT meta class as a static-object child with two properties, a maintenance plant
 * value and a WBS code. The constructor stores the parent that Inheritance returns.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class PlantMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "PLANT";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Plant";
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private StaticObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public PlantMetaClass( CYVIVEXEnvironment environment, StaticObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_PLANT_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // The maintenance plant UID is also in FunctionalLocationMetaClass's list.
            DefineMetaProperties( new System.Collections.Generic.List<Guid> {
                DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
DalvaVoMetaProperties.PROPERTY_UID_WBS_CODE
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
        /// Always the same five flags OR-ed together; the setter is empty.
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
