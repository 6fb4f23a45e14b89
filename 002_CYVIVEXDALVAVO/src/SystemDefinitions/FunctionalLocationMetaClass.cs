/*
 * Describes the FUNCTIONAL_LOCATION meta class for the DalvaVo plugin. The constructor fills in
 * its UID, environment, name strings, module and property list, and stores a static-object parent
 * that Inheritance then returns. The class holds no other state: every member reads a constant,
 * the stored parent or a fixed flag set.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class FunctionalLocationMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "FUNCTIONAL_LOCATION";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Functional Location";
        /// <summary>
        /// Parent handed in by the caller. It is set once in the constructor and never reassigned,
        /// because the Inheritance setter throws.
        /// </summary>
        private StaticObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public FunctionalLocationMetaClass( CYVIVEXEnvironment environment, StaticObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_FUNCTIONAL_LOCATION_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID );
            // Passes this class's property UIDs to the base in one list.
            // PROPERTY_UID_MP_MAINT_PLANT is also defined by PlantMetaClass, and
            // PROPERTY_UID_LK_PLANT_SECTION by MainSystemMetaClass.
            DefineMetaProperties( new System.Collections.Generic.List<Guid> {
                DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
DalvaVoMetaProperties.PROPERTY_UID_FL_DESCRIPTION,
DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
DalvaVoMetaProperties.PROPERTY_UID_PID_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_FL_NAME,
DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Any assignment throws NotImplementedException, so the parent can only be chosen
            // through the constructor.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Combines five flags with bitwise OR. The setter discards any assigned value, so reads
        /// always return this fixed combination.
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
