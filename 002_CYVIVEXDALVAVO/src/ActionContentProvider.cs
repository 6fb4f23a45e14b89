/*
 * Defines a fixed set of job actions in the environment and attaches them to the metaclasses they
 * run on. CreateActionContent fetches or creates each action by a hard-coded Guid. It then
 * overwrites the action's name, namespace, run-on-instances flag and the job class and method it
 * invokes, saves it, and sorts it into per-target lists. AddActionsToMetaClass finally links those
 * lists to the TurnaroundProject and WorkOrder metaclasses through the system Action relation.
 * Each run passes the same Guids, so every action keeps its identity from one run to the next.
 */
using System;

using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Actions;
using CYVIVEX.DALVAVO.Service;

namespace CYVIVEX.DALVAVO 
{
    /// <summary>
    /// Holds only static members, so it is used without an instance; CreateActionContent is its
    /// single public entry point.
    /// </summary>
    public class ActionContentProvider
    {
        /// <summary>
        /// These Guids are the identities handed to GetOrCreateInstance, one per action; each Guid
        /// belongs to exactly one NAME/METHODOWNER pair below.
        /// </summary>
        public static Guid TURNAROUND_PROJECT_CREATION_UID = Guid.Parse("6e5446ee-b3c0-449e-a360-814d089f5bbe");
        public static Guid RECALCULATE_PROJECT_UID = Guid.Parse("c1746949-11ed-4df1-bbbb-8dbb1cdd0600");
        public static Guid RECALCULATE_COMMISSIONING_TASKS_UID = Guid.Parse("f67515a0-bafc-4a7c-a5b9-4d8cec98f595");
        public static Guid RECALCULATE_WORKORDER_UID = Guid.Parse("a133b5c9-66e3-4f21-a16a-fae6e902c48e");
        public static Guid APPLY_IMPORTED_DATA_UID = Guid.Parse("81771708-3f7c-42a1-9b80-ae67dc64e84d");
        /// <summary>
        /// Guid.Parse accepts upper- and lowercase hex alike, so this Guid is read the same way as
        /// the lowercase ones around it.
        /// </summary>
        public static Guid RECYCLE_APP_POOL_JOB_UID = Guid.Parse("7C446771-734D-4A40-832F-663E6EC7ABDE");
        public static Guid IMPORT_EQUIPMENT_UID = Guid.Parse("cf6d8796-e3e9-4fcd-9ce4-9b3f4f6c552f");
        public static Guid IMPORT_WORKORDER_UID = Guid.Parse("fec308f4-a573-4975-a7ff-ea6c2333380a");
        public static Guid IMPORT_OPERATION_UID = Guid.Parse("b3138e65-67c2-420d-a63a-ed8873c9f98b");
        public static Guid IMPORT_SCHEDULING_UID = Guid.Parse("e857c0c6-45c6-4e8c-9211-8e057349f20f");
        public static Guid IMPORT_CONTRACTOR_UID = Guid.Parse("a27a208c-78a2-4622-bd50-1af56a287984");
        public static Guid IMPORT_PREPARATION_DOCUMENT_UID = Guid.Parse("19c9572b-1b71-496b-ae98-2045ce012f66");
        public static Guid IMPORT_MATERIAL_UID = Guid.Parse("110fe362-1443-4f51-9aa1-f8ecf5783bd7");
        public static Guid IMPORT_USER_UID = Guid.Parse("1f6d3271-89ef-4599-bd52-306bf24633f7");

        /// <summary>
        /// Written to the Namespace of every action, standard and import alike.
        /// </summary>
        private const string NAMESPACE = "System.Matap.Action";
        /// <summary>
        /// Every action is bound to this method name except the app pool recycle action, which
        /// alone uses METHODNAME_EXECUTE.
        /// </summary>
        private const string METHODNAME_SCHEDULE = "Schedule";
        private const string METHODNAME_EXECUTE = "Execute";

        /// <summary>
        /// Names carry a two-digit prefix followed by a space. Both project creation and workorder
        /// recalculation use "00", and the other standard actions use 02 to 05.
        /// </summary>
        public const string TURNAROUND_PROJECT_CREATION_NAME = "00 Turnaround Project Creation";
        /// <summary>
        /// METHODOWNER values are plain strings holding full type names in CYVIVEX.DALVAVO.Service.
        /// Renaming or moving a job class does not change them, so they have to be edited along
        /// with the class.
        /// </summary>
        public const string TURNAROUND_PROJECT_CREATION_METHODOWNER = "CYVIVEX.DALVAVO.Service.TurnaroundProjectCreationJob";

        public const string RECALCULATE_PROJECT_NAME = "03 Recalculate Project";
        public const string RECALCULATE_PROJECT_DESCR = "(Recalculates Filter, WorkOrders, Operations and Commissioning Tasks)";
        public const string RECALCULATE_PROJECT_METHODOWNER = "CYVIVEX.DALVAVO.Service.RecalculateProjectJob";

        public const string RECALCULATE_COMMISSIONING_TASKS_NAME = "04 Recalculate Commissioning Tasks";
        public const string RECALCULATE_COMMISSIONING_TASKS_METHODOWNER = "CYVIVEX.DALVAVO.Service.RecalculateCommissioningTasksJob";

        public const string RECALCULATE_WORKORDER_NAME = "00 Recalculate WorkOrder";
        public const string RECALCULATE_WORKORDER_DESCR = "(Recalculates WorkOrders and Operations)";
        public const string RECALCULATE_WORKORDER_METHODOWNER = "CYVIVEX.DALVAVO.Service.RecalculateWorkorderJob";

        public const string APPLY_IMPORTED_DATA_NAME = "02 Apply Imported Data";
        public const string APPLY_IMPORTED_DATA_METHODOWNER = "CYVIVEX.DALVAVO.Service.ApplyImportedDataJob";

        public const string RECYCLE_APP_POOL_JOB_NAME = "05 Recycle App Pool";
        public const string RECYCLE_APP_POOL_JOB_METHODOWNER = "CYVIVEX.DALVAVO.Service.RecycleAppPoolJob";

        /// <summary>
        /// All eight IMPORT_*_NAME values below begin with exactly these three characters, digits
        /// and trailing space included.
        /// </summary>
        public const string IMPORT_ACTION_IDENTIFIER = "01 ";

        public const string IMPORT_EQUIPMENT_NAME = "01 Import Equipment";
        public const string IMPORT_EQUIPMENT_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportEquipmentJob";

        public const string IMPORT_WORKORDER_NAME = "01 Import WorkOrder";
        public const string IMPORT_WORKORDER_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportWorkorderJob";

        public const string IMPORT_OPERATION_NAME = "01 Import Operation";
        public const string IMPORT_OPERATION_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportOperationJob";

        public const string IMPORT_SCHEDULING_NAME = "01 Import Scheduling";
        public const string IMPORT_SCHEDULING_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportSchedulingJob";

        public const string IMPORT_CONTRACTOR_NAME = "01 Import Contractor";
        public const string IMPORT_CONTRACTOR_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportContractorJob";

        public const string IMPORT_PREPARATION_DOCUMENT_NAME = "01 Import Preparation Document";
        public const string IMPORT_PREPARATION_DOCUMENT_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportPreparationDocumentJob";

        public const string IMPORT_MATERIAL_NAME = "01 Import Material";
        public const string IMPORT_MATERIAL_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportMaterialJob";

        public const string IMPORT_USER_NAME = "01 Import User";
        public const string IMPORT_USER_METHODOWNER = "CYVIVEX.DALVAVO.Service.ImportUserJob";

        /// <summary>
        /// Builds and saves every action, then returns them all in creation order. The result
        /// always comes back as a list, never null, and is empty when neither action metaclass is
        /// found. If both metaclasses exist and every cast succeeds, content holds 14 actions.
        /// Thirteen of them go into projectActions and one, the workorder recalculation, goes into
        /// workorderActions. An item whose lookup or cast fails is simply missing from all three
        /// lists.
        /// </summary>
        public static CYVIVEXClassList<BaseAction> CreateActionContent(CYVIVEXEnvironment environment)
        {
            // content collects every action. The two lists after it only decide which metaclass
            // each action is related to, and each action lands in exactly one of them.
            CYVIVEXClassList<BaseAction> content = new CYVIVEXClassList<BaseAction>();
            CYVIVEXClassList<BaseAction> projectActions = new CYVIVEXClassList<BaseAction>();
            CYVIVEXClassList<BaseAction> workorderActions = new CYVIVEXClassList<BaseAction>();

            // Either metaclass may come back null; its whole group of actions is then skipped
            // without any error.
            MetaClass standardActionMC = StandardAction.SystemMetaClass(environment);
            MetaClass importActionMC = ImportAction.SystemMetaClass(environment);

            if (standardActionMC != null)
            {
                // The "as" cast yields null when the instance is not a StandardAction. The item is
                // then neither configured, saved nor listed, and the method carries on with the
                // next one.
                StandardAction contentItem1 = standardActionMC.GetOrCreateInstance(TURNAROUND_PROJECT_CREATION_UID) as StandardAction;
                if (contentItem1 != null)
                {
                    // The properties are assigned on every run, not just on creation, so any
                    // values edited elsewhere for these fields are replaced by the constants here.
                    contentItem1.Name = TURNAROUND_PROJECT_CREATION_NAME;
                    contentItem1.Namespace = NAMESPACE;
                    contentItem1.RunOnInstances = true;
                    contentItem1.METHODOWNER = TURNAROUND_PROJECT_CREATION_METHODOWNER;
                    contentItem1.METHODNAME = METHODNAME_SCHEDULE;
                    // Save runs before the action is added to any list, so the actions later
                    // related to metaclasses have already been stored.
                    contentItem1.Save();

                    content.Add(contentItem1);
                    projectActions.Add(contentItem1);
                }

                StandardAction contentItem2 = standardActionMC.GetOrCreateInstance(RECALCULATE_PROJECT_UID) as StandardAction;
                if (contentItem2 != null)
                {
                    contentItem2.Name = RECALCULATE_PROJECT_NAME;
                    contentItem2.Description = RECALCULATE_PROJECT_DESCR;
                    contentItem2.Namespace = NAMESPACE;
                    contentItem2.RunOnInstances = true;
                    contentItem2.METHODOWNER = RECALCULATE_PROJECT_METHODOWNER;
                    contentItem2.METHODNAME = METHODNAME_SCHEDULE;
                    contentItem2.Save();

                    content.Add(contentItem2);
                    projectActions.Add(contentItem2);
                }

                StandardAction contentItem3 = standardActionMC.GetOrCreateInstance(RECALCULATE_COMMISSIONING_TASKS_UID) as StandardAction;
                if (contentItem3 != null)
                {
                    contentItem3.Name = RECALCULATE_COMMISSIONING_TASKS_NAME;
                    contentItem3.Namespace = NAMESPACE;
                    contentItem3.RunOnInstances = true;
                    contentItem3.METHODOWNER = RECALCULATE_COMMISSIONING_TASKS_METHODOWNER;
                    contentItem3.METHODNAME = METHODNAME_SCHEDULE;
                    contentItem3.Save();

                    content.Add(contentItem3);
                    projectActions.Add(contentItem3);
                }

                // This is the only action placed in workorderActions rather than projectActions,
                // so it ends up related to WorkOrder instead of TurnaroundProject.
                StandardAction contentItem4 = standardActionMC.GetOrCreateInstance(RECALCULATE_WORKORDER_UID) as StandardAction;
                if (contentItem4 != null)
                {
                    contentItem4.Name = RECALCULATE_WORKORDER_NAME;
                    contentItem4.Description = RECALCULATE_WORKORDER_DESCR;
                    contentItem4.Namespace = NAMESPACE;
                    contentItem4.RunOnInstances = true;
                    contentItem4.METHODOWNER = RECALCULATE_WORKORDER_METHODOWNER;
                    contentItem4.METHODNAME = METHODNAME_SCHEDULE;
                    contentItem4.Save();

                    content.Add(contentItem4);
                    workorderActions.Add(contentItem4);
                }

                StandardAction contentItem5 = standardActionMC.GetOrCreateInstance(APPLY_IMPORTED_DATA_UID) as StandardAction;
                if (contentItem5 != null)
                {
                    contentItem5.Name = APPLY_IMPORTED_DATA_NAME;
                    contentItem5.Namespace = NAMESPACE;
                    contentItem5.RunOnInstances = true;
                    contentItem5.METHODOWNER = APPLY_IMPORTED_DATA_METHODOWNER;
                    contentItem5.METHODNAME = METHODNAME_SCHEDULE;
                    contentItem5.Save();

                    content.Add(contentItem5);
                    projectActions.Add(contentItem5);
                }

                // Still added to projectActions, but it is the only action whose METHODNAME is
                // Execute rather than Schedule.
                StandardAction contentItem6 = standardActionMC.GetOrCreateInstance(RECYCLE_APP_POOL_JOB_UID) as StandardAction;
                if (contentItem6 != null)
                {
                    contentItem6.Name = RECYCLE_APP_POOL_JOB_NAME;
                    contentItem6.Namespace = NAMESPACE;
                    contentItem6.RunOnInstances = true;
                    contentItem6.METHODOWNER = RECYCLE_APP_POOL_JOB_METHODOWNER;
                    contentItem6.METHODNAME = METHODNAME_EXECUTE;
                    contentItem6.Save();

                    content.Add(contentItem6);
                    projectActions.Add(contentItem6);
                }
            }

            // Import actions follow the same get, configure, save and add pattern as the standard
            // ones, with the ImportAction metaclass and cast. All eight are bound to Schedule and
            // added to projectActions.
            if (importActionMC != null)
            {
                ImportAction contentItemI1 = importActionMC.GetOrCreateInstance(IMPORT_EQUIPMENT_UID) as ImportAction;
                if (contentItemI1 != null)
                {
                    contentItemI1.Name = IMPORT_EQUIPMENT_NAME;
                    contentItemI1.Namespace = NAMESPACE;
                    contentItemI1.RunOnInstances = true;
                    contentItemI1.METHODOWNER = IMPORT_EQUIPMENT_METHODOWNER;
                    contentItemI1.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI1.Save();

                    content.Add(contentItemI1);
                    projectActions.Add(contentItemI1);
                }

                ImportAction contentItemI2 = importActionMC.GetOrCreateInstance(IMPORT_WORKORDER_UID) as ImportAction;
                if (contentItemI2 != null)
                {
                    contentItemI2.Name = IMPORT_WORKORDER_NAME;
                    contentItemI2.Namespace = NAMESPACE;
                    contentItemI2.RunOnInstances = true;
                    contentItemI2.METHODOWNER = IMPORT_WORKORDER_METHODOWNER;
                    contentItemI2.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI2.Save();

                    content.Add(contentItemI2);
                    projectActions.Add(contentItemI2);
                }

                ImportAction contentItemI3 = importActionMC.GetOrCreateInstance(IMPORT_OPERATION_UID) as ImportAction;
                if (contentItemI3 != null)
                {
                    contentItemI3.Name = IMPORT_OPERATION_NAME;
                    contentItemI3.Namespace = NAMESPACE;
                    contentItemI3.RunOnInstances = true;
                    contentItemI3.METHODOWNER = IMPORT_OPERATION_METHODOWNER;
                    contentItemI3.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI3.Save();

                    content.Add(contentItemI3);
                    projectActions.Add(contentItemI3);
                }

                ImportAction contentItemI4 = importActionMC.GetOrCreateInstance(IMPORT_SCHEDULING_UID) as ImportAction;
                if (contentItemI4 != null)
                {
                    contentItemI4.Name = IMPORT_SCHEDULING_NAME;
                    contentItemI4.Namespace = NAMESPACE;
                    contentItemI4.RunOnInstances = true;
                    contentItemI4.METHODOWNER = IMPORT_SCHEDULING_METHODOWNER;
                    contentItemI4.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI4.Save();

                    content.Add(contentItemI4);
                    projectActions.Add(contentItemI4);
                }

                ImportAction contentItemI5 = importActionMC.GetOrCreateInstance(IMPORT_CONTRACTOR_UID) as ImportAction;
                if (contentItemI5 != null)
                {
                    contentItemI5.Name = IMPORT_CONTRACTOR_NAME;
                    contentItemI5.Namespace = NAMESPACE;
                    contentItemI5.RunOnInstances = true;
                    contentItemI5.METHODOWNER = IMPORT_CONTRACTOR_METHODOWNER;
                    contentItemI5.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI5.Save();

                    content.Add(contentItemI5);
                    projectActions.Add(contentItemI5);
                }

                ImportAction contentItemI6 = importActionMC.GetOrCreateInstance(IMPORT_PREPARATION_DOCUMENT_UID) as ImportAction;
                if (contentItemI6 != null)
                {
                    contentItemI6.Name = IMPORT_PREPARATION_DOCUMENT_NAME;
                    contentItemI6.Namespace = NAMESPACE;
                    contentItemI6.RunOnInstances = true;
                    contentItemI6.METHODOWNER = IMPORT_PREPARATION_DOCUMENT_METHODOWNER;
                    contentItemI6.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI6.Save();

                    content.Add(contentItemI6);
                    projectActions.Add(contentItemI6);
                }

                ImportAction contentItemI7 = importActionMC.GetOrCreateInstance(IMPORT_MATERIAL_UID) as ImportAction;
                if (contentItemI7 != null)
                {
                    contentItemI7.Name = IMPORT_MATERIAL_NAME;
                    contentItemI7.Namespace = NAMESPACE;
                    contentItemI7.RunOnInstances = true;
                    contentItemI7.METHODOWNER = IMPORT_MATERIAL_METHODOWNER;
                    contentItemI7.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI7.Save();

                    content.Add(contentItemI7);
                    projectActions.Add(contentItemI7);
                }

                ImportAction contentItemI8 = importActionMC.GetOrCreateInstance(IMPORT_USER_UID) as ImportAction;
                if (contentItemI8 != null)
                {
                    contentItemI8.Name = IMPORT_USER_NAME;
                    contentItemI8.Namespace = NAMESPACE;
                    contentItemI8.RunOnInstances = true;
                    contentItemI8.METHODOWNER = IMPORT_USER_METHODOWNER;
                    contentItemI8.METHODNAME = METHODNAME_SCHEDULE;
                    contentItemI8.Save();

                    content.Add(contentItemI8);
                    projectActions.Add(contentItemI8);
                }
            }

            // Both calls are made even when a list is empty or a metaclass is missing;
            // AddActionsToMetaClass absorbs those cases itself.
            AddActionsToMetaClass(TurnaroundProject.SystemMetaClass(environment), projectActions);
            AddActionsToMetaClass(WorkOrder.SystemMetaClass(environment), workorderActions);

            return content;
        }

        /// <summary>
        /// Relates each action in the list to mc through the environment's system Action relation.
        /// It does nothing when mc or actions is null, or when that relation cannot be found. An
        /// empty list adds no relations, but the save check at the end still runs.
        /// </summary>
        private static void AddActionsToMetaClass(MetaClass mc, CYVIVEXClassList<BaseAction> actions)
        {
            if (mc != null && actions != null)
            {
                // The relation is looked up from mc's own Environment, not from the environment
                // that CreateActionContent received.
                Relationship actionRelation = mc.Environment.GetSystemRelation(SystemObjects.Action);
                if (actionRelation != null)
                {
                    foreach (BaseAction action in actions)
                    {
                        // The method adds one relation per action and does not check whether it
                        // already exists; AddRelation handles any repeat from an earlier run.
                        mc.AddRelation(actionRelation, action);
                    }

                    // The metaclass is saved here only when IsSaved returns false. Otherwise this
                    // method does no saving after adding the relations.
                    if (!mc.IsSaved())
                        mc.Save();
                }
            }
        }
    }
}
