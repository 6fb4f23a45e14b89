/*
 * Defines the MEDIUM meta class under a static-object parent. As in LocationMetaClass, the
 * constructor only sets identity, strings and module and stores the parent for Inheritance, with
 * no property list of its own.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class MediumMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MEDIUM";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Medium";
        /// <summary>
        /// Returned as is by Inheritance.
        /// </summary>
        private StaticObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public MediumMetaClass( CYVIVEXEnvironment environment, StaticObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_MEDIUM_UID, environment );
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
            // Any set throws NotImplementedException.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Always the same five flags; a set is ignored.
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
