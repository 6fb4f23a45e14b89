/*
 * Defines the FUNCTIONALITY meta class under BaseMetaClass. The constructor declares eighteen
 * property ids: fifteen from DalvaVoMetaProperties and three taken from the offline sync
 * classification types. It then declares five classification ids. Inheritance returns the given
 * parent and ignores writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class FunctionalityMetaClass : SystemDesignMetaClass
    {
        ///<summary>
        ///Constants
        /// </summary>
        private const string NAME = "FUNCTIONALITY";
        private const string NAMESPACE = "System.Matap.Functionality";
        private const string DESCRIPTION = "Functionality";

        /// <summary>
        /// Inheritance returns this field as passed, so a BaseMetaClass has to exist first.
        /// </summary>
        private BaseMetaClass _parent;

        public FunctionalityMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_FUNCTIONALITY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
            // Most link ids here end in _QUERY (company, equipment group, equipment type,
            // subsystem, system, medium, zone and plant). The two project links are the plain ones
            // also used by ActivityCodeMetaClass and AdminToolMetaClass.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_COMPANY_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_DETAIL_INFO,
                DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_FUNCTIONALITY_ID,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_FUNC_VISIBILITY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE_QUERY,
                DalvaVoMetaProperties.PROPERTY_UID_JSON,
                DalvaVoMetaProperties.PROPERTY_UID_FUNCTIONALITY_TYPE,
                OfflineSyncConfigClassification.SUBLEVELS_UID,
                OfflineSyncConfigClassification.CONFIGURATION_UID,
                OfflineSyncLevelClassification.PROPERTY_UID_CHILD_DEPTH
            });

            // These are five system classification ids from GuidUtility. The offline sync
            // configuration and level entries pair with the three OfflineSync property ids at the
            // end of the list above, so removing one side leaves the other in place. This call
            // runs after DefineMetaProperties, as it does in CommissioningTaskInspectionMetaClass.
            this.DefineClassifications(new List<Guid>
            {
                GuidUtility.SYSCLS_SORTEDITEM_UID,
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID,
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID,
                GuidUtility.SYSCLS_OFFLINE_SYNC_CONFIGURATION_UID,
                GuidUtility.SYSCLS_OFFLINE_SYNC_LEVEL_UID
            });
        }

        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
