/*
 * Defines the MATAP_LOGIN meta class with two project lookup properties and an admin-rights
 * property. It takes no parent. Instead, Inheritance looks up the system login object class from
 * the environment on every read, so it relies on the environment passed in at construction.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class LoginMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "MATAP_LOGIN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "MATAP Login";
        #endregion

        #region CONSTRUCTOR
        public LoginMetaClass( CYVIVEXEnvironment environment ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_LOGIN_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            SetModuleId( DalvaVoPlugin.ID);
            // The admin-rights UID comes from DalvaVoSystemMetaProperties, while the two project
            // lookups come from DalvaVoMetaProperties and are also defined on ProjectMetaClass.
            DefineMetaProperties( new System.Collections.Generic.List<Guid> {
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
DalvaVoSystemMetaProperties.PROPERTY_UID_ADMINRIGHTS
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return this.Environment.GetSystemMetaClass( SystemObjects.System_Base_LoginObject_UID );
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only the class and system-object flags, fewer than the other meta classes here. The
        /// setter drops assigned values.
        /// </summary>
        public override MetaClassTypes ClassType {
            get {
                return MetaClassTypes.MCTYPEENUM_CLASS | MetaClassTypes.MCTYPEENUM_SYSTEMOBJECT;
            }
            set {
                // do nothing
            }
        }
        #endregion
    }
}
