/*
 * Models a subsystem linked to a plant section, a main system and a pre-commissioning
 * functionality. It finds the objects that point to it through their LK_SUBSYSTEM property:
 * commissioning work packages and work orders. From the first work package it fetches a task by
 * code. The pre-commissioning status of the work orders decides SHOW_ON_PRECOM.
 * ManageProjectRelatedLinks sets the functionality from the linked project after the base hook
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Security.Permissions;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.ServiceTask;
using CYVIVEX.Kernel.Utility;
namespace CYVIVEX.DALVAVO
{
    public class SubSystem : StaticObject
    {
        /// <summary>
        /// Template names returned by the CHILDITEMTEMPLATE_NAME and CHILDAREATEMPLATE_NAME
        /// overrides.
        /// </summary>
        public const string SS_CHILDITEM_TEMPLATE_NAME = "CIT_SUBSYSTEM";
        public const string SS_CHILDAREA_TEMPLATE_NAME = "CAT_SUBSYSTEM";

        /// <summary>
        /// Returns null for a null environment; otherwise asks the data factory for the meta class
        /// with the subsystem UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_SUBSYSTEM_UID);
            }
            return null;
        }
        /// <summary>
        /// True only when the meta class is non-null and its UID equals the subsystem UID.
        /// </summary>
        public static Boolean IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_SUBSYSTEM_UID);
            }
            return false;
        }

        /// <summary>
        /// Stored flag that UpdateShowOnPrecom recomputes; false when unset.
        /// </summary>
        public virtual Boolean SHOW_ON_PRECOM
        {
            get
            {
                Boolean tmpValue;
                if (TryGetPropertyValue<Boolean>("SHOW_ON_PRECOM", out tmpValue))
                {
                    return tmpValue;
                }
                return false;
            }
            set
            {
                TrySetPropertyValue<Boolean>("SHOW_ON_PRECOM", value);
            }
        }

        /// <summary>
        /// The `as` cast yields null if the stored link is not a Plant; the same holds for the
        /// system and functionality links below.
        /// </summary>
        public virtual Plant LK_PLANT_SECTION
        {
            get
            {
                BaseClass tmpVal;
                if (TryGetPropertyValue<BaseClass>("LK_PLANT_SECTION", out tmpVal))
                {
                    return tmpVal as Plant;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_PLANT_SECTION", value);
            }
        }

        public virtual MainSystem LK_SYSTEM
        {
            get
            {
                BaseClass tmpVal;
                if (TryGetPropertyValue<BaseClass>("LK_SYSTEM", out tmpVal))
                {
                    return tmpVal as MainSystem;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_SYSTEM", value);
            }
        }

        public virtual Functionality LK_FUNCTIONALITY
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_FUNCTIONALITY", out tmpValue))
                {
                    return tmpValue as Functionality;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_FUNCTIONALITY", value);
            }
        }

        public override String CHILDITEMTEMPLATE_NAME
        {
            get
            {
                return SS_CHILDITEM_TEMPLATE_NAME;
            }
        }

        public override String CHILDAREATEMPLATE_NAME
        {
            get
            {
                return SS_CHILDAREA_TEMPLATE_NAME;
            }
        }

        /// <summary>
        /// Returns the first commissioning work package whose LK_SUBSYSTEM points here, in whatever
        /// order ReferencedByObjects yields them. Any others are ignored, and null means no work
        /// package refers to this subsystem.
        /// </summary>
        public virtual CommissioningWorkpackage GetCommissiongWorkPackage()
        {
            foreach (CommissioningWorkpackage cwp in ReferencedByObjects(CommissioningWorkpackage.SystemMetaClass(Environment), "LK_SUBSYSTEM").OfType<CommissioningWorkpackage>())
            {
                return cwp;
            }
            return null;
        }

        /// <summary>
        /// A null or empty code returns null without any lookup. Otherwise only the first work
        /// package is searched, and the first of its tasks matching the code is returned.
        /// </summary>
        public virtual CommissioningTaskInspection GetCommissiongTask(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                CommissioningWorkpackage cwp = GetCommissiongWorkPackage();
                if (cwp != null)
                {
                    CYVIVEXClassList<CommissioningTaskInspection> tasks = cwp.GetCommissiongTasks(code);
                    if (tasks != null && tasks.Count > 0)
                    {
                        return tasks[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on each call from the work orders whose LK_SUBSYSTEM refers to this
        /// subsystem, so every call queries again.
        /// </summary>
        public virtual CYVIVEXClassList<WorkOrder> WorkOrders()
        {
            CYVIVEXClassList<WorkOrder> wos = new CYVIVEXClassList<WorkOrder>();
            wos.AddRange(ReferencedByObjects(WorkOrder.SystemMetaClass(Environment), "LK_SUBSYSTEM").OfType<WorkOrder>());
            return wos;
        }

        /// <summary>
        /// Becomes true if at least one work order has a pre-commissioning status other than NONE,
        /// and false when there are no work orders. It only sets the property and does not save.
        /// </summary>
        public virtual void UpdateShowOnPrecom()
        {
            Boolean showOnPreCom = false;
            foreach (WorkOrder item in WorkOrders())
            {
                // The OR keeps the result true once any work order has matched, but the loop still
                // visits the rest.
                showOnPreCom |= item.PRECOM_STATUS != PreCommissioningStatus.NONE;
            }
            SHOW_ON_PRECOM = showOnPreCom;
        }

        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();
            // The turnaround project wins over the engineering one; with neither linked,
            // LK_FUNCTIONALITY is left unchanged.
            if (this.TurnaroundProject != null)
            {
                LK_FUNCTIONALITY = TurnaroundProject.GetFunctionality(FunctionalityType.PreCom);
            }
            else if (this.EngineeringProject != null)
            {
                LK_FUNCTIONALITY = EngineeringProject.GetFunctionality(FunctionalityType.PreCom);
            }
        }
    }
}
