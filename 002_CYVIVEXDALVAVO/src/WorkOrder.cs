/*
 * Models a work order whose fields live in named dynamic properties, read and written with a type
 * default when a property is absent. Many location fields are not stored but derived from the
 * linked equipment, falling back to the functional location. Operations, punch points and
 * notifications are found as objects that link to this order. Recalculation and status updates run
 * only when the turnaround project reports status information as online. Every save queues the
 * order with the push manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using CYVIVEX.Kernel;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.DALVAVO.Service;

namespace CYVIVEX.DALVAVO
{
    public class WorkOrder : DynamicObject
    {
        public const string LEAF_LOG = "LEAF_LOG";
        public const string PRECOM = "PRECOM";
        /// <summary>
        /// Matches the four indices, 0 to 3, that DisplayStringItem resolves itself.
        /// </summary>
        public const int NUMBER_OF_DISPLAY_STRINGS = 4;

        /// <summary>
        /// Returns null for a null environment instead of throwing.
        /// </summary>
        public static new MetaClass SystemMetaClass( CYVIVEXEnvironment environment )
		{
            if(environment != null) return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_WORKORDER_UID);
            return null;
		}

        /// <summary>
        /// Matches by UID alone; a null meta class gives false.
        /// </summary>
        public static new bool IsSystemMetaClass( MetaClass mc )
		{
            if(mc != null) return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_WORKORDER_UID);
            return false;
		}
		
		/// <summary>
		/// Derives a milestone from operations, ignoring any with HasNoCodeAC. The checks run in
		/// priority order. Completed when no counted operation is unfinished, which includes an
		/// empty list. PrecomDone when no open operation is before precom, some precom operation is
		/// finished or not applicable, and none is still open. ReadyForPrecom when only the first
		/// of those holds. Ongoing when any counted operation started; otherwise NotStarted.
		/// Example: a before-precom op finished, a precom op finished and a later op open gives
		/// PrecomDone; reopen the precom op and it gives ReadyForPrecom. The list must not be null.
		/// </summary>
		public static MilestoneStatus GetWOMilestoneStatus(List<Operation> operations)
		{
			bool allFinished = true;
			bool anyStarted = false;
			// Turns false only when an unfinished operation is before precom, so finished
			// operations never affect it.
			bool allBeforePrecom = true;
			bool anyPrecom = false;
			// Stays true until an unfinished precom operation is seen. Together with anyPrecom, it
			// means precom work exists and all of it is done.
			bool noPrecom = true;
		
			foreach(Operation op in operations)
			{
				if(!op.HasNoCodeAC)
				{
					if(op.IsStarted) anyStarted = true;
					
					if(op.IsFinishedOrNa)
					{
						if(op.IsPrecom) anyPrecom = true;
					}
					else
					{
						allFinished = false;
						if(op.IsBeforePrecom) allBeforePrecom = false;
						if(op.IsPrecom) noPrecom = false;
					}
				}
			}
			
			if(allFinished) return MilestoneStatus.Completed;
			if(allBeforePrecom && anyPrecom && noPrecom) return MilestoneStatus.PrecomDone;
			if(allBeforePrecom) return MilestoneStatus.ReadyForPrecom;
			if(anyStarted) return MilestoneStatus.Ongoing;
			
			return MilestoneStatus.NotStarted;
		}
        
        /// <summary>
        /// Collects punch points that reference this order through LK_WORKORDER. Returns null, not
        /// an empty list, when the punch point meta class is unavailable, so callers must check for
        /// null.
        /// </summary>
        public virtual List<PunchPoint> PunchPoints()
        {
            MetaClass pointMC = PunchPoint.SystemMetaClass(Environment);
            if(pointMC != null)
            {
                List<PunchPoint> result = new List<PunchPoint>();
                result.AddRange(ReferencedByObjects(pointMC, new string[] { "LK_WORKORDER" }).OfType<PunchPoint>());
                return result;
            }
            
            return null;
        }

        /// <summary>
        /// Returns the short text of the first referencing notification that has non-empty text, in
        /// the order ReferencedByObjects yields them. Returns an empty string when there is none or
        /// the meta class is missing.
        /// </summary>
        public string NotificationInfo()
        {
            MetaClass notificationMC = Notification.SystemMetaClass(Environment);
            if(notificationMC != null)
            {
                foreach(BaseClass candidate in ReferencedByObjects(notificationMC, new string[] { "LK_WORKORDER_NUMBER" }))
                {
                    Notification notification = candidate as Notification;
                    if(notification != null && !string.IsNullOrEmpty(notification.MP_NOTIFICATION_SHORT_TEXT)) return notification.MP_NOTIFICATION_SHORT_TEXT;
                }
            }
            
            return "";
        }

        /// <summary>
        /// Alias of LK_FUNCTIONAL_LOCATION, which the derived getters below use as the fallback
        /// source.
        /// </summary>
        public FunctionalLocation FunctionalLocation
        {
            get { return LK_FUNCTIONAL_LOCATION; }
            set { LK_FUNCTIONAL_LOCATION = value; }
        }
        
        public Equipment Equipment
        {
            get { return LK_EQUIPMENT_NUMBER; }
            set { LK_EQUIPMENT_NUMBER = value; }
        }

        /// <summary>
        /// Read-only: delegates to LK_SYSTEM, which is derived from equipment or functional
        /// location.
        /// </summary>
        public MainSystem System
        {
            get { return LK_SYSTEM; }
        }

        public SubSystem SubSystem
        {
            get { return LK_SUBSYSTEM; }
        }
        
        /// <summary>
        /// Maps the stored MILESTONE_STATUS integer to the enum; any integer that is not a defined
        /// member reads as Undefined.
        /// </summary>
        public MilestoneStatus MilestoneStatus
        {
            get 
			{
				return Enum.IsDefined(typeof(MilestoneStatus), MILESTONE_STATUS) ? (MilestoneStatus)MILESTONE_STATUS : MilestoneStatus.Undefined;
			}
        }
        
        /// <summary>
        /// With a turnaround project, PP_CREATE becomes editable for the project's CreatePunchPoint
        /// group and MP_UDF_009 for its CreateScopeChange group, replacing the default rights.
        /// Other property names go to the base implementation. Without a turnaround project, null
        /// is returned for every property and the base is not consulted.
        /// </summary>
        public override IEnumerable<GroupRight> CustomPropertyGroupRights(string metaPropertyName, IEnumerable<GroupRight> defaultRights)
        {
            TurnaroundProject turnaroundProject = LK_PROJECT_TURNAROUND;
            if(turnaroundProject != null)
            {
                UserGroup createPunchPoint = turnaroundProject.GetUserGroup(UserGroupType.CreatePunchPoint);
                List<GroupRight> result = new List<GroupRight>();

                if(metaPropertyName == "PP_CREATE")
                {
                    DalvavoBase.AddUserRights(result, createPunchPoint, UserRights.Edit);
                    return result.ToArray();
                }
                else if(metaPropertyName == "MP_UDF_009")
                {
                    UserGroup createScopeChange = turnaroundProject.GetUserGroup(UserGroupType.CreateScopeChange);
                    DalvavoBase.AddUserRights(result, createScopeChange, UserRights.Edit);
                    return result.ToArray();
                }
            }
            else return null;

            return base.CustomPropertyGroupRights(metaPropertyName, defaultRights);
        }

        /// <summary>
        /// True while Recalculate is looping over the operations, and reset to false once the bulk
        /// save has run.
        /// </summary>
        public bool DoingRecalculation { get; protected set; } = false;

        /// <summary>
        /// Builds a new list on each call, holding the operations that reference this order through
        /// LK_WORKORDER_NUMBER.
        /// </summary>
        public virtual CYVIVEXClassList<Operation> Operations()
        {
            CYVIVEXClassList<Operation> result = new CYVIVEXClassList<Operation>();
            result.AddRange(ReferencedByObjects(Operation.SystemMetaClass(Environment), new string[] {"LK_WORKORDER_NUMBER"}).OfType<Operation>());
            return result;
        }

        /// <summary>
        /// Recalculates each operation and bulk-saves, in one call, only those that report not
        /// being saved afterwards. Nothing happens unless status updates are online for the
        /// project.
        /// </summary>
        public virtual void Recalculate()
        {
            if(UpdateStatusInformationIsOnline())
            {
                DoingRecalculation = true;
                
                CYVIVEXClassList<BaseClass> saveList = new CYVIVEXClassList<BaseClass>();
                
                foreach(Operation op in Operations())
                {
                    op.Recalculate();
                    if(!op.IsSaved()) saveList.Add(op);
                }
                
                if(saveList.Count > 0) Environment.BulkSave(saveList);
                
                DoingRecalculation = false;
            }
        }
		
		/// <summary>
		/// Executes the recalculate job for this order only when status updates are online. The job
		/// comes from the virtual factory below, so subclasses can substitute it.
		/// </summary>
		public void UpdateStatusJSON()
		{
			if(UpdateStatusInformationIsOnline()) GetRecalculateWorkorderJob().Execute();
		}
		
		protected virtual RecalculateWorkorderJob GetRecalculateWorkorderJob()
		{
			return new RecalculateWorkorderJob(this);
		}
        
        public override int NumberOfDisplayStrings()
        {
            return NUMBER_OF_DISPLAY_STRINGS;
        }
        
        /// <summary>
        /// Indices 0 and 1 come from the order itself. Indices 2 and 3 come from the equipment when
        /// one is linked, otherwise from the functional location, and index 3 reads
        /// MP_EQUIPMENT_DESCRIPTION in both cases. Any other index, or 2 and 3 with neither link,
        /// falls through to the base.
        /// </summary>
        public override string DisplayStringItem( int priorityIndex)
        {
            if(priorityIndex == 0) return MP_WORKORDER_NUMBER;
            else if(priorityIndex == 1) return MP_WO_DESCRIPTION;
            
            Equipment eqp = Equipment;
            if(eqp != null)
            {
                if(priorityIndex == 2) return eqp.MP_SORTFIELD;
                else if(priorityIndex == 3) return eqp.MP_EQUIPMENT_DESCRIPTION;
            }
            else
            {
                FunctionalLocation location = FunctionalLocation;
                if(location != null)
                {
                    if(priorityIndex == 2) return location.MP_SORTFIELD;
                    else if(priorityIndex == 3 ) return location.MP_EQUIPMENT_DESCRIPTION;
                }
            }
            
            return base.DisplayStringItem(priorityIndex);
        }

        /// <summary>
        /// Delegates to the turnaround project, and an order without one counts as not online,
        /// which blocks Recalculate and UpdateStatusJSON.
        /// </summary>
        public override bool UpdateStatusInformationIsOnline()
        {
            TurnaroundProject project = TurnaroundProject;
            return project != null && project.UpdateStatusInformationIsOnline();
        }

        /// <summary>
        /// For each precom operation that has a VALUE property, stamps its validation time with
        /// local time, sets progress to 100 percent and queues it as an unsaved child. Nothing is
        /// saved here. RESOLVE_ALL_PRECOM is then cleared, even when no operation matched.
        /// </summary>
        public virtual void ResolveAllPrecom()
        {
			foreach(Operation op in Operations())
			{
				BaseProperty prop;
				if(op.IsPrecom && op.TryGetProperty("VALUE", out prop))
				{
					prop.SetValidationTimestamp(DateTime.Now, null);
					op.VALUE = (int)ProgressReporting.Progress_100;
					AddToUnsavedChildren(op);
				}
			}
			   
			RESOLVE_ALL_PRECOM = false;
        }

        #region Property implementations
        /// <summary>
        /// Stored properties share one pattern: the getter returns the type default (null, 0 or
        /// false) when the property cannot be read, and the setter ignores whether
        /// TrySetPropertyValue succeeded.
        /// </summary>
        public virtual string MP_WORKORDER_NUMBER
        {
            get { return TryGetPropertyValue<string>("MP_WORKORDER_NUMBER", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_WORKORDER_NUMBER", value); }
        }
        
        /// <summary>
        /// The values are the ARGB colours of ColorUtility. The default branch covers Undefined.
        /// </summary>
        public override int STATUSCOLOR
        {
            get 
			{ 
				switch(MilestoneStatus)
				{
					case MilestoneStatus.NotStarted: return ColorUtility.WHITE;
					case MilestoneStatus.Ongoing: return ColorUtility.YELLOW2;
					case MilestoneStatus.ReadyForPrecom: return ColorUtility.BLUE2;
					case MilestoneStatus.PrecomDone: return ColorUtility.LIGHTGREEN2;
					case MilestoneStatus.Completed: return ColorUtility.DARKGREEN;
					default: return ColorUtility.BLACK;
				}			
			}
        }
        
        /// <summary>
        /// Child area and child item templates use the fixed LEAF_LOG and PRECOM names declared at
        /// the top of the class.
        /// </summary>
        public override string CHILDAREATEMPLATE_NAME
        {
            get { return LEAF_LOG; }
        }
        
        public override string CHILDITEMTEMPLATE_NAME
        {
            get { return PRECOM; }
        }
        
        public virtual EquipmentGroup LK_EQUIPMENT_GROUP
        {
            get { return TryGetPropertyValue<BaseClass>("LK_EQUIPMENT_GROUP", out BaseClass __result) ? __result as EquipmentGroup :  null; }
            set { TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_GROUP", value); }
        }
        
        /// <summary>
        /// Read-only and taken from the linked equipment only. It is null when no equipment is
        /// linked, even if a functional location is.
        /// </summary>
        public virtual string MP_LOCATION_HEIGHT
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_LOCATION_HEIGHT : null; 
			}
        }
        
        public virtual bool PP_CREATE
        {
            get { return TryGetPropertyValue<bool>("PP_CREATE", out bool __result) ? __result :  false; }
            set { TrySetPropertyValue<bool>("PP_CREATE", value); }
        }
        
        public virtual string MP_PID
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_PID : null; 
			}
        }
        
        public virtual string MP_MAINT_PLANT
        {
            get { return TryGetPropertyValue<string>("MP_MAINT_PLANT", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_MAINT_PLANT", value); }
        }
        
        public virtual GeoInformation GEO
        {
            get { return TryGetPropertyValue<GeoInformation>("GEO", out GeoInformation __result) ? __result :  null; }
            set { TrySetPropertyValue<GeoInformation>("GEO", value); }
        }
        
        public virtual string MP_GRID_CODE
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_GRID_CODE : null; 
			}
        }
        
        public virtual string MP_LONGTEXT
        {
            get { return TryGetPropertyValue<string>("MP_LONGTEXT", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_LONGTEXT", value); }
        }
        
        /// <summary>
        /// Equipment takes precedence, and the functional location is used only when no equipment
        /// is linked. LK_SUBSYSTEM, LK_SYSTEM, LK_MEDIUM_1 to 3 and LK_PLANT_SECTION use the same
        /// fallback.
        /// </summary>
        public virtual Zone LK_ZONE
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_ZONE : (loc != null ? loc.LK_ZONE : null);
				
			}
        }
        
        public virtual string MP_LOCATION
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_LOCATION : null; 
			}
        }
        
        public virtual int MP_DELAY_STATUS
        {
            get { return TryGetPropertyValue<int>("MP_DELAY_STATUS", out int __result) ? __result :  0; }
            set { TrySetPropertyValue<int>("MP_DELAY_STATUS", value); }
        }
        
        public virtual string MP_COMMENT
        {
            get { return TryGetPropertyValue<string>("MP_COMMENT", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_COMMENT", value); }
        }
        
        public virtual string MP_LOCATION_STAGE
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_LOCATION_STAGE : null; 
			}
        }

        public virtual string JSON
        {
            get { return TryGetPropertyValue<string>("JSON", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("JSON", value); }
        }

        public virtual bool RESOLVE_ALL_PRECOM
        {
            get { return TryGetPropertyValue<bool>("RESOLVE_ALL_PRECOM", out bool __result) ? __result :  false; }
            set { TrySetPropertyValue<bool>("RESOLVE_ALL_PRECOM", value); }
        }

        public virtual int MP_OP_STATUS
        {
            get { return TryGetPropertyValue<int>("MP_OP_STATUS", out int __result) ? __result :  0; }
            set { TrySetPropertyValue<int>("MP_OP_STATUS", value); }
        }
        
        public virtual string MP_EQUIPMENT_DESCRIPTION
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_EQUIPMENT_DESCRIPTION : null; 
			}
        }
        
        public virtual SubSystem LK_SUBSYSTEM
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_SUBSYSTEM : (loc != null ? loc.LK_SUBSYSTEM : null);
				
			}
        }
        
        public virtual string MP_PRIORITY_SAP
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.MP_PRIORITY_SAP : null; 
			}
        }
        
        public virtual string OP_STATUS_XML
        {
            get { return TryGetPropertyValue<string>("OP_STATUS_XML", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("OP_STATUS_XML", value); }
        }
        
        public virtual string MP_EQUIPMENT_NUMBER
        {
            get { return TryGetPropertyValue<string>("MP_EQUIPMENT_NUMBER", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_EQUIPMENT_NUMBER", value); }
        }
        
        public virtual string MP_WBS_ELEMENT
        {
            get { return TryGetPropertyValue<string>("MP_WBS_ELEMENT", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_WBS_ELEMENT", value); }
        }
        
        public virtual FunctionalLocation LK_FUNCTIONAL_LOCATION
        {
            // Stored as BaseClass and cast on read, so a linked object of another type reads back
            // as null. The other LK_ links stored on the order work the same way.
            get { return TryGetPropertyValue<BaseClass>("LK_FUNCTIONAL_LOCATION", out BaseClass __result) ? __result as FunctionalLocation :  null; }
            set { TrySetPropertyValue<BaseClass>("LK_FUNCTIONAL_LOCATION", value); }
        }
        
        public virtual Equipment LK_EQUIPMENT_NUMBER
        {
            get { return TryGetPropertyValue<BaseClass>("LK_EQUIPMENT_NUMBER", out BaseClass __result) ? __result as Equipment :  null; }
            set { TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_NUMBER", value); }
        }
        
        /// <summary>
        /// Raw integer behind MilestoneStatus and STATUSCOLOR; it reads 0 when unset.
        /// </summary>
        public virtual int MILESTONE_STATUS
        {
            get { return TryGetPropertyValue<int>("MILESTONE_STATUS", out int __result) ? __result :  0; }
            set { TrySetPropertyValue<int>("MILESTONE_STATUS", value); }
        }
        
        public virtual string MP_DRAINLIST_DOCUMENT
        {
            get { return TryGetPropertyValue<string>("MP_DRAINLIST_DOCUMENT", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_DRAINLIST_DOCUMENT", value); }
        }
        
        public virtual EquipmentType LK_EQUIPMENT_TYPE
        {
            get { return TryGetPropertyValue<BaseClass>("LK_EQUIPMENT_TYPE", out BaseClass __result) ? __result as EquipmentType :  null; }
            set { TrySetPropertyValue<BaseClass>("LK_EQUIPMENT_TYPE", value); }
        }
        
        public virtual string MP_REVISION_CODE
        {
            get { return TryGetPropertyValue<string>("MP_REVISION_CODE", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_REVISION_CODE", value); }
        }
        
        public virtual BaseClass LK_PLOT_PLANT_NUMBER
        {
            get 
			{ 
				Equipment eq = Equipment;
				return eq != null ? eq.LK_PLOT_PLANT_NUMBER : null;				
			}
        }
        
        public virtual MainSystem LK_SYSTEM
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_SYSTEM : (loc != null ? loc.LK_SYSTEM : null);
				
			}
        }
        
        public virtual BaseClass LK_MEDIUM_1
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_MEDIUM_1 : (loc != null ? loc.LK_MEDIUM_1 : null);
				
			}
        }
        
        public virtual BaseClass LK_MEDIUM_2
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_MEDIUM_2 : (loc != null ? loc.LK_MEDIUM_2 : null);
				
			}
        }
        
        public virtual BaseClass LK_MEDIUM_3
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_MEDIUM_3 : (loc != null ? loc.LK_MEDIUM_3 : null);
				
			}
        }
        
        public virtual string MP_WO_DESCRIPTION
        {
            get { return TryGetPropertyValue<string>("MP_WO_DESCRIPTION", out string __result) ? __result :  null; }
            set { TrySetPropertyValue<string>("MP_WO_DESCRIPTION", value); }
        }
        
        public virtual int PRECOM_STATUS
        {
            get { return TryGetPropertyValue<int>("PRECOM_STATUS", out int __result) ? __result :  0; }
            // After storing the value, asks the derived subsystem to refresh its precom display
            // flag, and queues it for saving with this order if it is not yet saved. With no
            // subsystem, only the value is stored.
            set 
			{ 
				TrySetPropertyValue<int>("PRECOM_STATUS", value);
                
                SubSystem subSystem = LK_SUBSYSTEM;
                if(subSystem != null)
                {
                    subSystem.UpdateShowOnPrecom();
                    if(!SubSystem.IsSaved()) AddToUnsavedChildren(subSystem);
                }
			}
        }
        
        public virtual Plant LK_PLANT_SECTION
        {
            get 
			{ 
				Equipment eq = Equipment;
				FunctionalLocation loc = FunctionalLocation;
				return eq != null ? eq.LK_PLANT_SECTION : (loc != null ? loc.LK_PLANT_SECTION : null);
				
			}
        }
        
        public virtual bool MP_CRITICAL
        {
            get { return TryGetPropertyValue<bool>("MP_CRITICAL", out bool __result) ? __result :  false; }
            set { TrySetPropertyValue<bool>("MP_CRITICAL", value); }
        }
        
        /// <summary>
        /// Here the functional location wins over the equipment. The stored value is read only when
        /// neither is linked, and the setter writes only in that case, so other assignments have no
        /// effect.
        /// </summary>
        public virtual string MP_SORTFIELD
        {
            get 
			{ 
				FunctionalLocation loc = FunctionalLocation;
				Equipment equipment = Equipment;
				
				if(loc != null) return loc.MP_SORTFIELD;
				else if(equipment != null) return equipment.MP_SORTFIELD;
				
				return TryGetPropertyValue<string>("MP_SORTFIELD", out string __result) ? __result : null;				
			}
            set 
			{ 
				if(LK_FUNCTIONAL_LOCATION == null && Equipment == null) TrySetPropertyValue<string>("MP_SORTFIELD", value);
			}
        }
        
        public virtual Functionality LK_FUNCTIONALITY
        {
            get { return TryGetPropertyValue<BaseClass>("LK_FUNCTIONALITY", out BaseClass __result) ? __result as Functionality :  null; }
            set { TrySetPropertyValue<BaseClass>("LK_FUNCTIONALITY", value); }
        }          
        #endregion
        
        /// <summary>
        /// Builds KEY from the project name and the order number, preferring the turnaround project
        /// over the engineering project. With neither project, KEY is left unchanged.
        /// </summary>
        protected override void PopulateKeyValue()
        {
            if(TurnaroundProject != null)
            {
                KEY = Interface.DalvavoBaseProxy.CreateTurnaroundKey(TurnaroundProject.Name, MP_WORKORDER_NUMBER);
            }
            else if(EngineeringProject != null)
            {
                KEY = Interface.DalvavoBaseProxy.CreateEngineeringKey(EngineeringProject.Name, MP_WORKORDER_NUMBER);
            }
        }
        
        /// <summary>
        /// Runs the base link handling first, then sets LK_FUNCTIONALITY from the project,
        /// turnaround project first. Both project kinds are asked for the TurnaroundWallpaper
        /// functionality type.
        /// </summary>
        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();
            
            if(TurnaroundProject != null)
            {
                LK_FUNCTIONALITY = TurnaroundProject.GetFunctionality(FunctionalityType.TurnaroundWallpaper);
            }
            else if(EngineeringProject != null)
            {
                LK_FUNCTIONALITY = EngineeringProject.GetFunctionality(FunctionalityType.TurnaroundWallpaper);
            }
        }
        
        /// <summary>
        /// After the base save handling, queues the order with the push manager, which the plugin
        /// starts in Initialize and stops in Terminate.
        /// </summary>
        protected override void OnSaved()
        {
            base.OnSaved();
            PushManager.Instance.Add(this);
        }
    }
}
