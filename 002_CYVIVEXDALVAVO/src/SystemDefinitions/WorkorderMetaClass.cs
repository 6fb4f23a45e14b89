/*
 * Defines the WORKORDER system metaclass as a child of a dynamic object metaclass supplied by the
 * caller. The constructor sets the identifier, environment, strings and module id and stores the
 * parent. It then attaches forty meta properties and four classifications, the classifications
 * taken from GuidUtility. Inheritance returns the stored parent, and ClassType returns a fixed
 * combination of Dynamic, Type2, TranslationDummy and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class WorkorderMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "WORKORDER";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Workorder";

        /// <summary>
        /// Parent received by the constructor; stored as given and returned by Inheritance.
        /// </summary>
        private DynamicObjectMetaClass _parent;

        public WorkorderMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_WORKORDER_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // All forty identifiers come from DalvaVoMetaProperties, and no name appears twice in
            // the list. Names such as EQUIPMENT_NUMBER and LK_EQUIPMENT_NUMBER, or OP_STATUS and
            // OP_STATUS_XML, are listed as separate entries. PROPERTY_UID_GEO here is the
            // DalvaVoMetaProperties member, while the plot plan class uses the one declared on
            // DalvaVoSystemMetaProperties. Adding or removing an entry changes only this class's
            // own list, not the parent's.
            DefineMetaProperties(new List<Guid>()
            {
                 DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                 DalvaVoMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                 DalvaVoMetaProperties.PROPERTY_UID_PP_CREATE,
                 DalvaVoMetaProperties.PROPERTY_UID_PID,
                 DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                 DalvaVoMetaProperties.PROPERTY_UID_GEO,
                 DalvaVoMetaProperties.PROPERTY_UID_GRID_CODE,
                 DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                 DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_NUMBER,
                 DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
                 DalvaVoMetaProperties.PROPERTY_UID_DELAY_STATUS,
                 DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                 DalvaVoMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                 DalvaVoMetaProperties.PROPERTY_UID_JSON,
                 DalvaVoMetaProperties.PROPERTY_UID_RESOLVE_ALL_PRECOM,
                 DalvaVoMetaProperties.PROPERTY_UID_OP_STATUS,
                 DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                 DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                 DalvaVoMetaProperties.PROPERTY_UID_OP_STATUS_XML,
                 DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER,
                 DalvaVoMetaProperties.PROPERTY_UID_WBS_ELEMENT,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                 DalvaVoMetaProperties.PROPERTY_UID_MILESTONE_STATUS,
                 DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                 DalvaVoMetaProperties.PROPERTY_UID_REVISION_CODE,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                 DalvaVoMetaProperties.PROPERTY_UID_WO_DESCRIPTION,
                 DalvaVoMetaProperties.PROPERTY_UID_PRECOM_STATUS,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                 DalvaVoMetaProperties.PROPERTY_UID_CRITICAL,
                 DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY
            });
            // Four classifications given as GuidUtility constants: child area template, object
            // with ID marker, child item template and status color. The file document class
            // instead passes its two template identifiers through DefineMetaProperties, using
            // ChildAreaTemplateClassification.TEMPLATE_UID and
            // ChildItemTemplateClassification.TEMPLATE_UID.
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
                return _parent;
            }
            // Assigning throws NotImplementedException, so code cannot give a work order metaclass
            // a new parent after construction.
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same flag combination as the other Dynamic View classes here; the setter discards any
        /// value.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
    }
}
