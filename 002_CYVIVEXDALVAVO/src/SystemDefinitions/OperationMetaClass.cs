using CYVIVEX.Kernel;
using System;

namespace CYVIVEX.DALVAVO.SystemDefinitions {
    /// <summary>
    /// Meta class for operations, the largest type in the module. It holds scheduling dates from
    /// several sources, scope-change approval data, costs and progress.
    /// </summary>
    public class OperationMetaClass : SystemDesignMetaClass {
        #region CONSTS
        private const string NAME = "OPERATION";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Operation";
        private DynamicObjectMetaClass _parent;
        #endregion

        #region CONSTRUCTOR
        public OperationMetaClass( CYVIVEXEnvironment environment, DynamicObjectMetaClass parent ) {
            this.InitUidAndEnvironment( GuidUtility.MATAP_OPERATION_UID, environment );
            this.InitStrings( NAME, NAMESPACE, DESCRIPTION );
            _parent = parent;
            SetModuleId( MaTaPPlugin.ID);
            // Dates are kept in separate SAP, MATAP and Primavera variants, so one schedule source
            // never overwrites another.
            DefineMetaProperties( new System.Collections.Generic.List<Guid>{
                MaTaPMetaProperties.PROPERTY_UID_EARLY_START_SAP,
MaTaPMetaProperties.PROPERTY_UID_PREVIOUSVALUE,
MaTaPMetaProperties.PROPERTY_UID_CRITICAL,
MaTaPMetaProperties.PROPERTY_UID_COMMENT,
MaTaPMetaProperties.PROPERTY_UID_EARLY_START_MATAP,
MaTaPMetaProperties.PROPERTY_UID_OPERATION_NUMBER,
MaTaPMetaProperties.PROPERTY_UID_ACTIVITY,
MaTaPMetaProperties.PROPERTY_UID_SUBOPERATION,
MaTaPMetaProperties.PROPERTY_UID_LATE_FINISH_SAP,
MaTaPMetaProperties.PROPERTY_UID_FINISHED,
MaTaPMetaProperties.PROPERTY_UID_LK_BUDGETARY_USER,
MaTaPMetaProperties.PROPERTY_UID_SC_NUMBER,
MaTaPMetaProperties.PROPERTY_UID_SCOPECHANGE,
MaTaPMetaProperties.PROPERTY_UID_SC_TECHNICAL_COMPANY,
MaTaPMetaProperties.PROPERTY_UID_SC_FLAG,
MaTaPMetaProperties.PROPERTY_UID_DUPLICATE_AS_SCOPECHANGE,
MaTaPMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
MaTaPMetaProperties.PROPERTY_UID_LONGTEXT,
MaTaPMetaProperties.PROPERTY_UID_ACTIVITY_CODE,
MaTaPMetaProperties.PROPERTY_UID_SC_FINANCIAL_DATE,
MaTaPMetaProperties.PROPERTY_UID_EXCEEDING_DECINED,
MaTaPMetaProperties.PROPERTY_UID_LATE_FINISH_MATAP,
MaTaPMetaProperties.PROPERTY_UID_WORKCENTER,
MaTaPMetaProperties.PROPERTY_UID_PLANNER,
MaTaPMetaProperties.PROPERTY_UID_PLANNED_END,
MaTaPMetaProperties.PROPERTY_UID_SC_100_SPENT,
MaTaPMetaProperties.PROPERTY_UID_DELAYED,
MaTaPMetaProperties.PROPERTY_UID_WORK,
MaTaPMetaProperties.PROPERTY_UID_LK_PREDECESSOR,
MaTaPMetaProperties.PROPERTY_UID_SC_FINANCIAL_USER,
MaTaPMetaProperties.PROPERTY_UID_PERMIT_CODE,
MaTaPMetaProperties.PROPERTY_UID_PRICE_TYPE,
MaTaPMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES,
MaTaPMetaProperties.PROPERTY_UID_SC_TECHNICAL_DECLINED,
MaTaPMetaProperties.PROPERTY_UID_DETAIL_INFO,
MaTaPMetaProperties.PROPERTY_UID_STARTED,
MaTaPMetaProperties.PROPERTY_UID_TYPE_OF_RELATIONSHIP,
MaTaPMetaProperties.PROPERTY_UID_SUM_OF_TIMESHEETS,
MaTaPMetaProperties.PROPERTY_UID_SC_ISSUED_USER,
MaTaPMetaProperties.PROPERTY_UID_EARLY_START_PRIMAVERA,
MaTaPMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION,
MaTaPMetaProperties.PROPERTY_UID_ICONID,
MaTaPMetaProperties.PROPERTY_UID_AFFECTS_SCHEDULE,
MaTaPMetaProperties.PROPERTY_UID_OP_STATUS,
MaTaPMetaProperties.PROPERTY_UID_SC_80_SPENT,
MaTaPMetaProperties.PROPERTY_UID_LK_CONTRACTOR,
MaTaPMetaProperties.PROPERTY_UID_PLANNED_START,
MaTaPMetaProperties.PROPERTY_UID_LK_COMMISSIONING_TASK,
MaTaPMetaProperties.PROPERTY_UID_LK_FEEDBACK_LOGIN,
MaTaPMetaProperties.PROPERTY_UID_DURATION_UNIT,
MaTaPMetaProperties.PROPERTY_UID_DURATION,
MaTaPMetaProperties.PROPERTY_UID_CURRENCY_UNIT,
MaTaPMetaProperties.PROPERTY_UID_PRIMAVERA_EXPORT,
MaTaPMetaProperties.PROPERTY_UID_SC_FINANCIAL_COMPANY,
MaTaPMetaProperties.PROPERTY_UID_LATE_START_SAP,
MaTaPMetaProperties.PROPERTY_UID_SC_DESCRIPTION,
MaTaPMetaProperties.PROPERTY_UID_SC_TECHNICAL_USER,
MaTaPMetaProperties.PROPERTY_UID_RESPONSIBLE_MATAP,
MaTaPMetaProperties.PROPERTY_UID_SC_FINANCIAL_APPROVED,
MaTaPMetaProperties.PROPERTY_UID_SC_STATUS,
MaTaPMetaProperties.PROPERTY_UID_WORK_PERCENTAGE,
MaTaPMetaProperties.PROPERTY_UID_SC_ISSUED,
MaTaPMetaProperties.PROPERTY_UID_ACTUAL_PRICE,
MaTaPMetaProperties.PROPERTY_UID_LATE_START_PRIMAVERA,
MaTaPMetaProperties.PROPERTY_UID_SC_ISSUED_DATE,
MaTaPMetaProperties.PROPERTY_UID_SC_PERCENTAGE_SPENT,
MaTaPMetaProperties.PROPERTY_UID_EARLY_FINISH_PRIMAVERA,
MaTaPMetaProperties.PROPERTY_UID_EARLY_FINISH_SAP,
MaTaPMetaProperties.PROPERTY_UID_PRICE,
MaTaPMetaProperties.PROPERTY_UID_VALUE,
MaTaPMetaProperties.PROPERTY_UID_LATE_START_MATAP,
MaTaPMetaProperties.PROPERTY_UID_EARLY_FINISH_MATAP,
MaTaPMetaProperties.PROPERTY_UID_SC_ISSUED_COMPANY,
MaTaPMetaProperties.PROPERTY_UID_SC_FINANCIAL_DECLINED,
MaTaPMetaProperties.PROPERTY_UID_SC_TECHNICAL_APPROVED,
MaTaPMetaProperties.PROPERTY_UID_FEEDBACK_TS,
MaTaPMetaProperties.PROPERTY_UID_LATE_FINISH_PRIMAVERA,
MaTaPMetaProperties.PROPERTY_UID_WORK_UNIT,
MaTaPMetaProperties.PROPERTY_UID_SC_TECHNICAL_DATE,
MaTaPMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
MaTaPMetaProperties.PROPERTY_UID_SEQUENCE,
MaTaPMetaProperties.PROPERTY_UID_IS_DUPLICATED_SCOPECHANGE
 } );
            // Classifications add task, progress-task, status-colour and project-information
            // behaviour on top of the module's own operation classification.
            DefineClassifications( new System.Collections.Generic.List<Guid> {
                GuidUtility.MROCLS_MRO_TASK_UID,
GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
GuidUtility.MROCLS_MRO_PROGRESS_TASK_UID,
GuidUtility.SYSCLS_STATUSCOLOR_UID,
GuidUtility.MROCLS_PROJECTINFORMATION_UID,
GuidUtility.MATAP_OPERATION_CLASSIFICATION_UID
            } );
            // VALUE and SC_STATUS get the Maximum_Multiplicity relation flag. Both properties also
            // get a change log in DetermineValueChangeLogActive below, so when adding a similar
            // property, update both places.
            base.SetRelationPropertyValue(MaTaPMetaProperties.PROPERTY_UID_VALUE, Kernel.SystemStrings.Maximum_Multiplicity_UID, true);
            base.SetRelationPropertyValue(MaTaPMetaProperties.PROPERTY_UID_SC_STATUS, Kernel.SystemStrings.Maximum_Multiplicity_UID, true);
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Returns the parent passed in; the setter throws.
        /// </summary>
        public override MetaClass Inheritance {
            get {
                return _parent;
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Constant flags; writes are ignored.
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
        /// Forces change logging for VALUE and SC_STATUS no matter what the base decides. Every
        /// other property falls back to the base rule.
        /// </summary>
        protected override bool DetermineValueChangeLogActive(MetaProperty mProperty) {
            if(mProperty.UID == MaTaPMetaProperties.PROPERTY_UID_VALUE || mProperty.UID == MaTaPMetaProperties.PROPERTY_UID_SC_STATUS) {
                return true;
            }
            return base.DetermineValueChangeLogActive(mProperty);
        }
        #endregion
    }
}
