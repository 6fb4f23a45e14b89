/*
 * Defines the JOB_TYPE meta class, a small dynamic-object class. Its constructor sets its identity
 * and module, defines two properties (colour and description), and stores the parent that
 * Inheritance returns.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class JobTypeMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "JOB_TYPE";
        private const string NAMESPACE = "System.Matap.MRO";
        private const string DESCRIPTION = "Job Typ";
        /// <summary>
        /// Set only in the constructor; Inheritance hands it back unchanged.
        /// </summary>
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public JobTypeMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_JOB_TYPE_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // Only two property UIDs, and both are also in JobItemMetaClass's list.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_COLOR,
DalvaVoMetaProperties.PROPERTY_UID_DESCRIPTION
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Throws on any assignment, so the parent comes only from the constructor.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Always reports the same five flags; the setter ignores its value.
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
