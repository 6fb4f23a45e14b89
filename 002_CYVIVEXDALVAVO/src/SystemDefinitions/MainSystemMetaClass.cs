/*
 * Defines the MAIN_SYSTEM meta class, whose description string reads "System", as a static-object
 * child with a single plant-section lookup property. The parent given to the constructor is what
 * Inheritance returns.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class MainSystemMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MAIN_SYSTEM";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "System";
        /// <summary>
        /// Held for Inheritance and never changed after construction.
        /// </summary>
        private StaticObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public MainSystemMetaClass( CYVIVEXEnvironment environment, StaticObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_MAIN_SYSTEM_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // One-entry list; FunctionalLocationMetaClass defines the same plant-section UID.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Throws on any assignment.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fixed five flags; assignments are ignored.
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
