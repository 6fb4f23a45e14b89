/*
 * Defines the LOCATION meta class under a static-object parent. The constructor sets only its UID,
 * environment, strings and module. No properties or classifications are defined in this class, and
 * the stored parent is what Inheritance returns.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class LocationMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "LOCATION";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Location";
        /// <summary>
        /// Static-object parent, stored once and returned by Inheritance.
        /// </summary>
        private StaticObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public LocationMetaClass( CYVIVEXEnvironment environment, StaticObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_LOCATION_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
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
        /// Fixed five-flag combination; the setter is a no-op.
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
