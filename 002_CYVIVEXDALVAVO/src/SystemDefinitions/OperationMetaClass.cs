/*
 * Defines the OPERATION meta class, the largest dynamic-object class here. The constructor sets
 * identity and module, then defines a long property list: early and late start and finish dates in
 * three variants, scope-change approval fields, pricing, work and duration. It then adds six
 * classifications and marks the VALUE and SC_STATUS properties with the maximum-multiplicity
 * relation value. DetermineValueChangeLogActive turns on change logging for those same two
 * properties and defers to the base for every other one. The two places name the UIDs separately,
 * so adding a property to one does not add it to the other.
 */
using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    public class OperationMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "OPERATION";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Operation";
        /// <summary>
        /// Dynamic-object parent returned by Inheritance; never reassigned.
        /// </summary>
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public OperationMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.DALVAVO_OPERATION_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( DalvaVoPlugin.ID);
            // PROPERTY_UID_VALUE and PROPERTY_UID_SC_STATUS, the two UIDs handled specially below,
            // are in this list before SetRelationPropertyValue is called on them. The list also
            // includes the work order number lookup shared with MaterialMetaClass and
            // NotificationMetaClass.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_SAP,
DalvaVoMetaProperties.PROPERTY_UID_PREVIOUSVALUE,
DalvaVoMetaProperties.PROPERTY_UID_CRITICAL,
DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_DALVAVO,
DalvaVoMetaProperties.PROPERTY_UID_OPERATION_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY,
DalvaVoMetaProperties.PROPERTY_UID_SUBOPERATION,
DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_SAP,
DalvaVoMetaProperties.PROPERTY_UID_FINISHED,
DalvaVoMetaProperties.PROPERTY_UID_LK_BUDGETARY_USER,
DalvaVoMetaProperties.PROPERTY_UID_SC_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_SCOPECHANGE,
DalvaVoMetaProperties.PROPERTY_UID_SC_TECHNICAL_COMPANY,
DalvaVoMetaProperties.PROPERTY_UID_SC_FLAG,
DalvaVoMetaProperties.PROPERTY_UID_DUPLICATE_AS_SCOPECHANGE,
DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT,
DalvaVoMetaProperties.PROPERTY_UID_ACTIVITY_CODE,
DalvaVoMetaProperties.PROPERTY_UID_SC_FINANCIAL_DATE,
DalvaVoMetaProperties.PROPERTY_UID_EXCEEDING_DECINED,
DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_DALVAVO,
DalvaVoMetaProperties.PROPERTY_UID_WORKCENTER,
DalvaVoMetaProperties.PROPERTY_UID_PLANNER,
DalvaVoMetaProperties.PROPERTY_UID_PLANNED_END,
DalvaVoMetaProperties.PROPERTY_UID_SC_100_SPENT,
DalvaVoMetaProperties.PROPERTY_UID_DELAYED,
DalvaVoMetaProperties.PROPERTY_UID_WORK,
DalvaVoMetaProperties.PROPERTY_UID_LK_PREDECESSOR,
DalvaVoMetaProperties.PROPERTY_UID_SC_FINANCIAL_USER,
DalvaVoMetaProperties.PROPERTY_UID_PERMIT_CODE,
DalvaVoMetaProperties.PROPERTY_UID_PRICE_TYPE,
DalvaVoMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES,
DalvaVoMetaProperties.PROPERTY_UID_SC_TECHNICAL_DECLINED,
DalvaVoMetaProperties.PROPERTY_UID_DETAIL_INFO,
DalvaVoMetaProperties.PROPERTY_UID_STARTED,
DalvaVoMetaProperties.PROPERTY_UID_TYPE_OF_RELATIONSHIP,
DalvaVoMetaProperties.PROPERTY_UID_SUM_OF_TIMESHEETS,
DalvaVoMetaProperties.PROPERTY_UID_SC_ISSUED_USER,
DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_PRIMAVERA,
DalvaVoMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION,
DalvaVoMetaProperties.PROPERTY_UID_ICONID,
DalvaVoMetaProperties.PROPERTY_UID_AFFECTS_SCHEDULE,
DalvaVoMetaProperties.PROPERTY_UID_OP_STATUS,
DalvaVoMetaProperties.PROPERTY_UID_SC_80_SPENT,
DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
DalvaVoMetaProperties.PROPERTY_UID_PLANNED_START,
DalvaVoMetaProperties.PROPERTY_UID_LK_COMMISSIONING_TASK,
DalvaVoMetaProperties.PROPERTY_UID_LK_FEEDBACK_LOGIN,
DalvaVoMetaProperties.PROPERTY_UID_DURATION_UNIT,
DalvaVoMetaProperties.PROPERTY_UID_DURATION,
DalvaVoMetaProperties.PROPERTY_UID_CURRENCY_UNIT,
DalvaVoMetaProperties.PROPERTY_UID_PRIMAVERA_EXPORT,
DalvaVoMetaProperties.PROPERTY_UID_SC_FINANCIAL_COMPANY,
DalvaVoMetaProperties.PROPERTY_UID_LATE_START_SAP,
DalvaVoMetaProperties.PROPERTY_UID_SC_DESCRIPTION,
DalvaVoMetaProperties.PROPERTY_UID_SC_TECHNICAL_USER,
DalvaVoMetaProperties.PROPERTY_UID_RESPONSIBLE_DALVAVO,
DalvaVoMetaProperties.PROPERTY_UID_SC_FINANCIAL_APPROVED,
DalvaVoMetaProperties.PROPERTY_UID_SC_STATUS,
DalvaVoMetaProperties.PROPERTY_UID_WORK_PERCENTAGE,
DalvaVoMetaProperties.PROPERTY_UID_SC_ISSUED,
DalvaVoMetaProperties.PROPERTY_UID_ACTUAL_PRICE,
DalvaVoMetaProperties.PROPERTY_UID_LATE_START_PRIMAVERA,
DalvaVoMetaProperties.PROPERTY_UID_SC_ISSUED_DATE,
DalvaVoMetaProperties.PROPERTY_UID_SC_PERCENTAGE_SPENT,
DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_PRIMAVERA,
DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_SAP,
DalvaVoMetaProperties.PROPERTY_UID_PRICE,
DalvaVoMetaProperties.PROPERTY_UID_VALUE,
DalvaVoMetaProperties.PROPERTY_UID_LATE_START_DALVAVO,
DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_DALVAVO,
DalvaVoMetaProperties.PROPERTY_UID_SC_ISSUED_COMPANY,
DalvaVoMetaProperties.PROPERTY_UID_SC_FINANCIAL_DECLINED,
DalvaVoMetaProperties.PROPERTY_UID_SC_TECHNICAL_APPROVED,
DalvaVoMetaProperties.PROPERTY_UID_FEEDBACK_TS,
DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_PRIMAVERA,
DalvaVoMetaProperties.PROPERTY_UID_WORK_UNIT,
DalvaVoMetaProperties.PROPERTY_UID_SC_TECHNICAL_DATE,
DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
DalvaVoMetaProperties.PROPERTY_UID_SEQUENCE,
DalvaVoMetaProperties.PROPERTY_UID_IS_DUPLICATED_SCOPECHANGE
 } );
            // Classifications come after the properties. No other class here combines the MRO
            // task, progress task, status colour and project information classifications with its
            // own operation classification.
            DefineClassifications( new System.Collections.Generic.List<Guid> {
                GuidUtility.MROCLS_MRO_TASK_UID,
GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
GuidUtility.MROCLS_MRO_PROGRESS_TASK_UID,
GuidUtility.SYSCLS_STATUSCOLOR_UID,
GuidUtility.MROCLS_PROJECTINFORMATION_UID,
GuidUtility.DALVAVO_OPERATION_CLASSIFICATION_UID
            } );
            // Sets the Maximum_Multiplicity relation value to true on the VALUE property through
            // an explicit base call, and SC_STATUS gets the same on the next line. These are the
            // same two properties that DetermineValueChangeLogActive singles out.
            base.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_VALUE, Kernel.SystemStrings.Maximum_Multiplicity_UID, true);
            base.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_SC_STATUS, Kernel.SystemStrings.Maximum_Multiplicity_UID, true);
        }
        #endregion

        #region PROPERTIES
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            // Throws on any assignment, so the parent is fixed by the constructor.
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fixed five-flag combination; the setter ignores values.
        /// </summary>
        public override MetaClassTypes ClassType {
            get {
                return MetaClassTypes.MCTYPEENUM_CLASS | MetaClassTypes.MCTYPEENUM_SYSTEMOBJECT | MetaClassTypes.MCTYPEENUM_IREPOSITORY | MetaClassTypes.MCTYPEENUM_IMPORT | MetaClassTypes.MCTYPEENUM_IDCARD;
            }
            set {
                // do nothing
            }
        }
        /// <summary>
        /// Decides per property whether value changes are logged. For example, a property whose UID
        /// is PROPERTY_UID_SC_STATUS gets true without consulting the base. One whose UID is
        /// PROPERTY_UID_COMMENT falls through to base.DetermineValueChangeLogActive and gets
        /// whatever that returns.
        /// </summary>
        protected override bool DetermineValueChangeLogActive(MetaProperty mProperty) {
            // Compares by UID, so any MetaProperty carrying either UID matches, whatever instance
            // it is. A null mProperty throws a NullReferenceException here when .UID is read.
            if(mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_VALUE || mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_SC_STATUS) {
                return true;
            }
            return base.DetermineValueChangeLogActive(mProperty);
        }
        #endregion
    }
}
