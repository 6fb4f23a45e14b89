/*
 * Defines the NOTIFICATION meta class as a dynamic-object child with three properties: a short
 * text, a notification number and a work order number lookup. The constructor sets identity and
 * module before defining them and stores the parent for Inheritance.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class NotificationMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "NOTIFICATION";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Notification";
        /// <summary>
        /// Fixed at construction; Inheritance returns it.
        /// </summary>
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public NotificationMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_NOTIFICATION_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // Shares the work order number lookup UID with MaterialMetaClass and
            // OperationMetaClass.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_NOTIFICATION_SHORT_TEXT,
DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_NOTIFICATION_NUMBER
 } );
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Throws NotImplementedException on assignment.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same five-flag value every time; the setter discards its input.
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
