using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Statistics;
using CYVIVEX.DALVAVO.Statistic;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Work order type, derived from the dynamic object type that the caller passes in.
    /// </summary>
    public class WorkorderMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "WORKORDER";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Workorder";

        private DynamicObjectMetaClass _parent;

        public WorkorderMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.MATAP_WORKORDER_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;

            this.SetModuleId(MaTaPPlugin.ID);

            // This list fixes which properties a work order carries, from equipment, location and
            // status fields to SAP priority and the revision code. Removing an entry drops that
            // property from the type, so code reading it by its id would no longer find it.
            DefineMetaProperties(new List<Guid>()
            {
                 MaTaPMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                 MaTaPMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                 MaTaPMetaProperties.PROPERTY_UID_PP_CREATE,
                 MaTaPMetaProperties.PROPERTY_UID_PID,
                 MaTaPMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                 MaTaPMetaProperties.PROPERTY_UID_GEO,
                 MaTaPMetaProperties.PROPERTY_UID_GRID_CODE,
                 MaTaPMetaProperties.PROPERTY_UID_LONGTEXT,
                 MaTaPMetaProperties.PROPERTY_UID_LK_ZONE,
                 MaTaPMetaProperties.PROPERTY_UID_WORKORDER_NUMBER,
                 MaTaPMetaProperties.PROPERTY_UID_LOCATION,
                 MaTaPMetaProperties.PROPERTY_UID_DELAY_STATUS,
                 MaTaPMetaProperties.PROPERTY_UID_COMMENT,
                 MaTaPMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                 MaTaPMetaProperties.PROPERTY_UID_JSON,
                 MaTaPMetaProperties.PROPERTY_UID_RESOLVE_ALL_PRECOM,
                 MaTaPMetaProperties.PROPERTY_UID_OP_STATUS,
                 MaTaPMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                 MaTaPMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                 MaTaPMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                 MaTaPMetaProperties.PROPERTY_UID_OP_STATUS_XML,
                 MaTaPMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER,
                 MaTaPMetaProperties.PROPERTY_UID_WBS_ELEMENT,
                 MaTaPMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                 MaTaPMetaProperties.PROPERTY_UID_MILESTONE_STATUS,
                 MaTaPMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                 MaTaPMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                 MaTaPMetaProperties.PROPERTY_UID_REVISION_CODE,
                 MaTaPMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                 MaTaPMetaProperties.PROPERTY_UID_LK_SYSTEM,
                 MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                 MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                 MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                 MaTaPMetaProperties.PROPERTY_UID_WO_DESCRIPTION,
                 MaTaPMetaProperties.PROPERTY_UID_PRECOM_STATUS,
                 MaTaPMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                 MaTaPMetaProperties.PROPERTY_UID_CRITICAL,
                 MaTaPMetaProperties.PROPERTY_UID_SORTFIELD,
                 MaTaPMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                 MaTaPMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY
            });
            // The classifications mark work orders as templates for child areas and child items,
            // give them an id marker and let them show a status colour.
            DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID,
                GuidUtility.SYSCLS_OBJECTWITHIDMARKER_UID,
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID,
                GuidUtility.SYSCLS_STATUSCOLOR_UID
            });



        }

        public override MetaClass Inheritance
        {
            get
            {
                // Hands back the constructor's parent argument unchanged; a null argument is not
                // rejected.
                return _parent;
            }
            set
            {
                // The parent cannot be swapped once the type exists.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            // Ignores assignment, so the class type cannot be changed from outside.
            set { }
        }
    }
}
