/*
 * Models a punch point whose own fields are kept in the dynamic property bag through
 * TryGetPropertyValue and TrySetPropertyValue, while most location fields (system, equipment,
 * zone, plant section, sort field) are read through the linked work order and not stored. A stored
 * integer status drives the ISSUED, RESOLVED and ACCEPTED flags. Those flags decide, in
 * CustomPropertyGroupRights, which user groups of the turnaround project may write which
 * properties. When the point is saved, OnPrepareForSave assigns a number and order id from a
 * project sequence if it has none. OnSaved then refreshes the linked work order's status after the
 * first version, clones the point into the subclass that matches its priority letter, and hands it
 * to PushManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Collections;
using System.Security.Permissions;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.ServiceTask;
using CYVIVEX.Kernel.Utility;
namespace CYVIVEX.DALVAVO
{
    public class PunchPoint : DynamicObject
    {   
        /// <summary>
        /// Returned by the CHILDITEMTEMPLATE_NAME override; the area name below is returned by
        /// CHILDAREATEMPLATE_NAME.
        /// </summary>
        public const string PP_CHILDITEM_TEMPLATE_NAME = "PP_ITEM";
        public const string PP_CHILDAREA_TEMPLATE_NAME = "PP_AREA";

        /// <summary>
        /// Looks up the punch point meta class by its fixed UID through the environment's data
        /// factory; a null environment yields null instead of throwing.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_UID);
            }
            return null;
        }
        /// <summary>
        /// True only for a non-null meta class whose UID equals the punch point UID; null gives
        /// false.
        /// </summary>
        public static Boolean IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_UID);
            }
            return false;
        }

        /// <summary>
        /// Same test as the ACCEPTED getter: only the Accepted status counts as finished, so
        /// Resolved or Declined points are still open.
        /// </summary>
        public Boolean Finished()
        {
            return (PunchPointStatus == PunchPointStatus.Accepted);
        }

        /// <summary>
        /// Setting true moves the status straight to Accepted from any other status, including
        /// Created. Setting false, or true when the point is already accepted, leaves the status
        /// unchanged, so this property can't clear the flag.
        /// </summary>
        public virtual Boolean ACCEPTED
        {
            get
            {
                return (PunchPointStatus == PunchPointStatus.Accepted);
            }
            set
            {
                if (value && !ACCEPTED) MP_PP_STATUS = (Int32)PunchPointStatus.Accepted;
            }
        }

        /// <summary>
        /// Derived along work order, then equipment, then system. It is null when the punch point
        /// has no work order or the work order has no equipment, and nothing is stored here.
        /// </summary>
        public virtual MainSystem LK_SYSTEM
        {
            get
            {
                if (LK_EQUIPMENT_NUMBER != null)
                {
                    return LK_EQUIPMENT_NUMBER.LK_SYSTEM;
                }
                return null;
            }
        }

        public virtual String MP_CONTRACTORS
        {
            get
            {
                String tmpValue;
                if (TryGetPropertyValue<String>("MP_CONTRACTORS", out tmpValue))
                {
                    return tmpValue;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<String>("MP_CONTRACTORS", value);
            }
        }

        /// <summary>
        /// Equipment of the linked work order, not the separately stored LK_EQUIPMENT link; several
        /// location getters below build on this one.
        /// </summary>
        public virtual Equipment LK_EQUIPMENT_NUMBER
        {
            get
            {
                if (LK_WORKORDER != null)
                {
                    return LK_WORKORDER.LK_EQUIPMENT_NUMBER;
                }
                return null;
            }
        }

        /// <summary>
        /// Prefers the equipment's sort field and falls back to the work order's functional
        /// location; the punch point's own stored LK_FUNCTIONAL_LOCATION is not consulted. Example:
        /// a work order with no equipment but with a functional location returns that location's
        /// sort field.
        /// </summary>
        public virtual String MP_SORTFIELD
        {
            get
            {
                if (LK_EQUIPMENT_NUMBER != null)
                {
                    return LK_EQUIPMENT_NUMBER.MP_SORTFIELD;
                }
                else if (LK_WORKORDER != null && LK_WORKORDER.LK_FUNCTIONAL_LOCATION != null)
                {
                    return LK_WORKORDER.LK_FUNCTIONAL_LOCATION.MP_SORTFIELD;
                }
                return null;
            }
        }

        public virtual String MP_WO_DESCRIPTION
        {
            get
            {
                if (LK_WORKORDER != null)
                {
                    return LK_WORKORDER.MP_WO_DESCRIPTION;
                }
                return null;
            }
        }

        /// <summary>
        /// Stored link held on the punch point itself; the `as` cast turns a stored object of
        /// another type into null.
        /// </summary>
        public virtual FunctionalLocation LK_FUNCTIONAL_LOCATION
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_FUNCTIONAL_LOCATION", out tmpValue))
                {
                    return tmpValue as FunctionalLocation;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_FUNCTIONAL_LOCATION", value);
            }
        }

        /// <summary>
        /// The responsible company; besides supplying ICONID, it selects the resolve group through
        /// GetPPResolveGroup in CustomPropertyGroupRights.
        /// </summary>
        public virtual Company LK_RESPONSIBILITY
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_RESPONSIBILITY", out tmpValue))
                {
                    return tmpValue as Company;
                }

                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_RESPONSIBILITY", value);
            }
        }

        /// <summary>
        /// Icon of the responsible company, or null when no company is set.
        /// </summary>
        public virtual BaseClass ICONID
        {
            get
            {
                if (LK_RESPONSIBILITY != null)
                {
                    return LK_RESPONSIBILITY.ICONID;
                }
                return null;
            }
        }

        public virtual String MP_COMMENT
        {
            get
            {
                String tmpValue;
                if (TryGetPropertyValue<String>("MP_COMMENT", out tmpValue))
                {
                    return tmpValue;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<String>("MP_COMMENT", value);
            }
        }

        /// <summary>
        /// Follows the same path as LK_EQUIPMENT_NUMBER, written out directly against the work
        /// order.
        /// </summary>
        public virtual String MP_EQUIPMENT_DESCRIPTION
        {
            get
            {
                if (LK_WORKORDER != null && LK_WORKORDER.LK_EQUIPMENT_NUMBER != null)
                {
                    return LK_WORKORDER.LK_EQUIPMENT_NUMBER.MP_EQUIPMENT_DESCRIPTION;
                }
                return null;
            }
        }

        public virtual String MP_WORKORDER_NUMBER
        {
            get
            {
                if (LK_WORKORDER != null)
                {
                    return LK_WORKORDER.MP_WORKORDER_NUMBER;
                }
                return null;
            }
        }

        public virtual CYVIVEX.Kernel.Query LK_COMPANY_QUERY
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_COMPANY_QUERY", out tmpValue))
                {
                    return tmpValue as CYVIVEX.Kernel.Query;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_COMPANY_QUERY", value);
            }
        }

        /// <summary>
        /// Raw stored status, or 0 when the property can't be read. Writes go straight through
        /// without checking the value against PunchPointStatus.
        /// </summary>
        public virtual Int32 MP_PP_STATUS
        {
            get
            {
                Int32 tmpVal;
                if (TryGetPropertyValue<Int32>("MP_PP_STATUS", out tmpVal))
                {
                    return tmpVal;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue<Int32>("MP_PP_STATUS", value);
            }
        }

        /// <summary>
        /// Any stored number that isn't a defined PunchPointStatus member is reported as Created.
        /// An unknown status therefore behaves like a fresh point for ISSUED, RESOLVED and ACCEPTED
        /// and for the rights checks.
        /// </summary>
        public virtual PunchPointStatus PunchPointStatus
        {
            get
            {
                if(Enum.IsDefined(typeof(PunchPointStatus), this.MP_PP_STATUS)){
                    return (PunchPointStatus)this.MP_PP_STATUS;
                }
                return (PunchPointStatus.Created);
            }
        }

        /// <summary>
        /// Tries the work order's equipment first, then its functional location; null when there is
        /// no work order or it has neither.
        /// </summary>
        public virtual Plant LK_PLANT_SECTION
        {
            get
            {
                if (this.LK_WORKORDER != null)
                {
                    if (this.LK_WORKORDER.LK_EQUIPMENT_NUMBER != null)
                    {
                        return this.LK_WORKORDER.LK_EQUIPMENT_NUMBER.LK_PLANT_SECTION;
                    }
                    else if (this.LK_WORKORDER.LK_FUNCTIONAL_LOCATION != null)
                    {
                        return this.LK_WORKORDER.LK_FUNCTIONAL_LOCATION.LK_PLANT_SECTION;
                    }
                }
                return null;
            }
        }

        public virtual Boolean ISSUED
        {
            get
            {
                // ISSUED, RESOLVED and ACCEPTED read from the status, and setting one of them moves
                // the status on to that step.
                return (this.PunchPointStatus != PunchPointStatus.Created);
            }
            set
            {
                // Only advances from Created. Once the point is issued, setting true again does
                // not pull a Resolved or Accepted point back to Issued, and setting false never
                // reverts the status.
                if (value && !ISSUED) MP_PP_STATUS = (Int32)PunchPointStatus.Issued;
            }
        }

        public virtual BaseClass LK_OWNER
        {
            get
            {
                BaseClass tmpVal;
                if (TryGetPropertyValue<BaseClass>("LK_OWNER", out tmpVal))
                {
                    return tmpVal;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_OWNER", value);
            }
        }

        public virtual Boolean RESOLVED
        {
            get
            {
                // Accepted implies resolved, so accepting a point keeps RESOLVED true.
                return this.PunchPointStatus == PunchPointStatus.Resolved || this.PunchPointStatus == PunchPointStatus.Accepted;
            }
            set
            {
                // Setting true on a Created point jumps straight to Resolved and skips Issued.
                if (value && !RESOLVED) MP_PP_STATUS = (Int32)PunchPointStatus.Resolved;
            }
        }

        /// <summary>
        /// Priority letters are compared exactly by STATUSCOLOR and ChangeTypeIfNeeded, so a
        /// lowercase letter matches none of them.
        /// </summary>
        public const String PP_PRIORITY_A = "A";
        public const String PP_PRIORITY_B = "B";
        public const String PP_PRIORITY_C = "C";
        public const String PP_PRIORITY_D = "D";

        public virtual String MP_PRIORITY
        {
            get
            {
                String tmpValue;
                if (TryGetPropertyValue<String>("MP_PRIORITY", out tmpValue))
                {
                    return tmpValue;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<String>("MP_PRIORITY", value);
            }
        }

        /// <summary>
        /// When the value is unset it returns default(DateTime), which is DateTime.MinValue, not
        /// null.
        /// </summary>
        public virtual System.DateTime MP_PP_DUEDATE
        {
            get
            {
                System.DateTime tmpValue;
                if (TryGetPropertyValue<System.DateTime>("MP_PP_DUEDATE", out tmpValue))
                {
                    return tmpValue;
                }
                return default(System.DateTime);
            }
            set
            {
                TrySetPropertyValue<System.DateTime>("MP_PP_DUEDATE", value);
            }
        }

        /// <summary>
        /// Stored equipment link, independent of the work order's equipment that the derived
        /// getters use.
        /// </summary>
        public virtual Equipment LK_EQUIPMENT
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_EQUIPMENT", out tmpValue))
                {
                    return tmpValue as Equipment;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_EQUIPMENT", value);
            }
        }

        public virtual String MP_PP_DESCRIPTION
        {
            get
            {
                String tmpValue;
                if (TryGetPropertyValue<String>("MP_PP_DESCRIPTION", out tmpValue))
                {
                    return tmpValue;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<String>("MP_PP_DESCRIPTION", value);
            }
        }

        public virtual Operation LK_ACTIVITY
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_ACTIVITY", out tmpValue))
                {
                    return tmpValue as Operation;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_ACTIVITY", value);
            }
        }

        /// <summary>
        /// The central link: the derived location getters, ManageProjectRelatedLinks and
        /// UpdateStatusJSONOnLinkedWorkorders all start from it. When it is null they return null
        /// or do nothing.
        /// </summary>
        public virtual WorkOrder LK_WORKORDER
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_WORKORDER", out tmpValue))
                {
                    return tmpValue as WorkOrder;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_WORKORDER", value);
            }
        }

        /// <summary>
        /// The zone comes only from the work order's equipment, with no functional-location
        /// fallback.
        /// </summary>
        public virtual Zone LK_ZONE
        {
            get
            {
                if (LK_WORKORDER != null && LK_WORKORDER.LK_EQUIPMENT_NUMBER != null)
                {
                    return LK_WORKORDER.LK_EQUIPMENT_NUMBER.LK_ZONE;
                }
                return null;
            }
        }

        public virtual EquipmentType LK_EQUIPMENT_TYPE
        {
            get
            {
                if (LK_WORKORDER != null)
                {
                    return LK_WORKORDER.LK_EQUIPMENT_TYPE;
                }
                return null;
            }
        }

        public virtual String MP_PP_NUMBER
        {
            get
            {
                String tmpValue;
                if (TryGetPropertyValue<String>("MP_PP_NUMBER", out tmpValue))
                {
                    return tmpValue;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<String>("MP_PP_NUMBER", value);
            }
        }

        /// <summary>
        /// Stored link; ManageProjectRelatedLinks fills it from the work order's equipment only
        /// while it is still null.
        /// </summary>
        public virtual SubSystem LK_SUBSYSTEM
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_SUBSYSTEM", out tmpValue))
                {
                    return tmpValue as SubSystem;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_SUBSYSTEM", value);
            }
        }

        public virtual EquipmentGroup LK_EQUIPMENT_GROUP
        {
            get
            {
                if (LK_WORKORDER != null)
                {
                    return LK_WORKORDER.LK_EQUIPMENT_GROUP;
                }
                return null;
            }
        }

        /// <summary>
        /// Set by ManageProjectRelatedLinks to the project's punch-point functionality.
        /// </summary>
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
                return PP_CHILDITEM_TEMPLATE_NAME;
            }
        }

        public override String CHILDAREATEMPLATE_NAME
        {
            get
            {
                return PP_CHILDAREA_TEMPLATE_NAME;
            }
        }

        public override Int32 STATUSCOLOR
        {
            get
            {
                // A null priority matches no case label in a C# string switch, so it falls to the
                // default.
                switch(this.MP_PRIORITY)
                {
                    case PP_PRIORITY_A:
                        // Unknown or empty priorities get Black.
                        return (int)StatusColor.Red;
                    case PP_PRIORITY_B:
                        return (int)StatusColor.Orange;
                    case PP_PRIORITY_C:
                        return (int)StatusColor.Yellow;
                    case PP_PRIORITY_D:
                        return (int)StatusColor.LightGreen;
                    default:
                        return (int)StatusColor.Black;
                }
            }
        }

        /// <summary>
        /// 0 means no sequence number has been drawn yet; CreatePunchpointAndOrderNumber asks the
        /// generator only while it is 0.
        /// </summary>
        public virtual Int32 SEQUENCE
        {
            get
            {
                Int32 tmpVal;
                if (TryGetPropertyValue<Int32>("SEQUENCE", out tmpVal))
                {
                    return tmpVal;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue<Int32>("SEQUENCE", value);
            }
        }

        /// <summary>
        /// Runs the base link handling first, then copies both project links from the work order,
        /// overwriting existing values even with null. The functionality comes from the turnaround
        /// project when one is present, otherwise from the engineering one.
        /// </summary>
        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();
            WorkOrder workOrder = this.LK_WORKORDER;
            if(workOrder != null)
            {
                LK_PROJECT_TURNAROUND = workOrder.TurnaroundProject;
                LK_PROJECT_ENGINEERING = workOrder.EngineeringProject;
                // Reads the links just copied, so the turnaround project wins when the work order
                // has both.
                if(this.TurnaroundProject != null)
                {
                    LK_FUNCTIONALITY = this.TurnaroundProject.GetFunctionality(FunctionalityType.PunchPoints);
                }
                else if(this.EngineeringProject != null)
                {
                    LK_FUNCTIONALITY = this.EngineeringProject.GetFunctionality(FunctionalityType.PunchPoints);
                }

                // Fills the subsystem only when it is empty, so a subsystem chosen by hand is
                // kept.
                if(LK_SUBSYSTEM == null && workOrder.LK_EQUIPMENT_NUMBER != null)
                {
                    LK_SUBSYSTEM = workOrder.LK_EQUIPMENT_NUMBER.LK_SUBSYSTEM;
                }
            }
        }

        /// <summary>
        /// Does nothing without a turnaround project, because the sequence is drawn per turnaround
        /// project ID.
        /// </summary>
        public void CreatePunchpointAndOrderNumber()
        {
            if (this.LK_PROJECT_TURNAROUND != null)
            {
                Int32 currentSequenceNumber = -1;
                if (SEQUENCE == 0)
                {
                    // The out value is stored in SEQUENCE as it comes back; a negative value
                    // leaves the number and order id unset below.
                    new SequenceGenerator(Environment, LK_PROJECT_TURNAROUND.ID).TryCreateNewSequentialID(this, out currentSequenceNumber);
                    SEQUENCE = currentSequenceNumber;
                }
                // Zero also passes this test and gives the suffix _00000 and ORDERID 9999999.
                if(SEQUENCE >= 0)
                {
                    // Example: sequence 42 gives "PP", then the current four-digit year, then
                    // "_00042". The year is read from the clock when this runs. Sequences above
                    // 99999 simply print more digits.
                    MP_PP_NUMBER = String.Format("PP{0:yyyy}_{1:00000}", System.DateTime.Now, SEQUENCE);
                    // Inverting the sequence gives later punch points smaller order ids: sequence
                    // 42 gives 9999957 and sequence 43 gives 9999956.
                    ORDERID = ORDERID_MAX - SEQUENCE;
                }
            }
        }
        /// <summary>
        /// Upper bound from which the sequence is subtracted to form the order id.
        /// </summary>
        public  const Int32 ORDERID_MAX = 9999999;

        /// <summary>
        /// Overrides rights only while a turnaround project is linked. With none it returns null
        /// rather than the defaults, and for property names not listed below it defers to the base
        /// implementation. Because the resolve group depends on LK_RESPONSIBILITY, changing the
        /// company changes who may resolve.
        /// </summary>
        public override IEnumerable<GroupRight> CustomPropertyGroupRights(String metaPropertyName, IEnumerable<GroupRight> defaultRights)
        {
            TurnaroundProject project = TurnaroundProject;

            if (project != null)
            {
                UserGroup ReadGroup = project.GetUserGroup(UserGroupType.GlobalRead);
                UserGroup WriteGroup = project.GetUserGroup(UserGroupType.WallpaperWrite);
                UserGroup CreatePPGroup = project.GetUserGroup(UserGroupType.CreatePunchPoint);
                UserGroup IssueGroup = project.GetUserGroup(UserGroupType.IssuePunchPoint);
                UserGroup AcceptGroup = project.GetUserGroup(UserGroupType.AcceptPunchPoint);
                UserGroup ResolveGroup = project.GetPPResolveGroup(LK_RESPONSIBILITY);
                UserGroup SuperUser = project.GetUserGroup(UserGroupType.SuperUser);

                // Content fields: the create, issue and resolve groups may edit them until the
                // point is issued, and the accept group and super users until it is accepted.
                // Example: a Resolved point is issued but not accepted, so write rights go only to
                // the wallpaper write, accept and super user groups.
                if (metaPropertyName == "MP_PP_DESCRIPTION" || metaPropertyName == "MP_PRIORITY" || metaPropertyName == "LK_RESPONSIBILITY")
                {
                    List<GroupRight> GroupRights = new List<GroupRight>();
                    AddUserRights(GroupRights, ReadGroup, UserRights.CanRead);
                    AddUserRights(GroupRights, WriteGroup, UserRights.CanWrite);
                    AddUserRights(GroupRights, CreatePPGroup, ISSUED ? UserRights.CanRead : UserRights.CanWrite);
                    AddUserRights(GroupRights, IssueGroup, ISSUED ? UserRights.CanRead : UserRights.CanWrite);
                    AddUserRights(GroupRights, ResolveGroup, ISSUED ? UserRights.CanRead : UserRights.CanWrite);
                    AddUserRights(GroupRights, AcceptGroup, ACCEPTED ? UserRights.CanRead : UserRights.CanWrite);
                    AddUserRights(GroupRights, SuperUser, ACCEPTED ? UserRights.CanRead : UserRights.CanWrite);
                    return GroupRights.ToArray();
                }
                else if (metaPropertyName == "ISSUED")
                {
                    List<GroupRight> GroupRights = new List<GroupRight>();
                    AddUserRights(GroupRights, ReadGroup, UserRights.CanRead);
                    AddUserRights(GroupRights, WriteGroup, UserRights.CanWrite);
                    // Once the point is issued, the issue and resolve groups get no entry at all,
                    // not even read; only the global read and wallpaper write groups remain.
                    if (!ISSUED)
                    {
                        AddUserRights(GroupRights, IssueGroup, UserRights.CanWrite);
                        AddUserRights(GroupRights, ResolveGroup, UserRights.CanWrite);
                    }
                    return GroupRights.ToArray();
                }
                else if (metaPropertyName == "RESOLVED")
                {
                    List<GroupRight> GroupRights = new List<GroupRight>();
                    AddUserRights(GroupRights, ReadGroup, UserRights.CanRead);
                    AddUserRights(GroupRights, WriteGroup, UserRights.CanWrite);
                    // Because RESOLVED being false already excludes Accepted, the resolve group
                    // and super users get write exactly when the point is issued and neither
                    // Resolved nor Accepted, for example Issued or Declined.
                    if (ISSUED && !RESOLVED)
                    {
                        if (!ACCEPTED || this.PunchPointStatus == PunchPointStatus.Declined)
                        {
                            AddUserRights(GroupRights, ResolveGroup, UserRights.CanWrite);
                            AddUserRights(GroupRights, SuperUser, UserRights.CanWrite);
                        }                        
                    }
                    return GroupRights.ToArray();
                }
                else if (metaPropertyName == "ACCEPTED")
                {
                    List<GroupRight> GroupRights = new List<GroupRight>();
                    AddUserRights(GroupRights, ReadGroup, UserRights.CanRead);
                    AddUserRights(GroupRights, WriteGroup, UserRights.CanWrite);
                    // RESOLVED without ACCEPTED leaves only the Resolved status, so the accept
                    // group can write only while the status is exactly Resolved.
                    if (ISSUED && RESOLVED && !ACCEPTED && this.PunchPointStatus != PunchPointStatus.Declined)
                    {
                        AddUserRights(GroupRights, AcceptGroup, UserRights.CanWrite);
                    }
                    return GroupRights.ToArray();                    
                }
            }
            else
            {
                return null;
            }
            return base.CustomPropertyGroupRights(metaPropertyName, defaultRights);
        }

        /// <summary>
        /// Numbers a point only while MP_PP_NUMBER is empty, so later saves keep the number and
        /// order id drawn on the first save.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareForSave(e);
            if(String.IsNullOrEmpty(this.MP_PP_NUMBER))
            {
                this.CreatePunchpointAndOrderNumber();
            }
        }

        protected override void OnSaved()
        {
            base.OnSaved();
            // Skipped while Version is 1 or less, so the linked work order's status is refreshed
            // only on later saves.
            if (this.Version > 1)
            {
                this.UpdateStatusJSONOnLinkedWorkorders();
            }
            // Runs on every save, after the work order update and before the push.
            this.ChangeTypeIfNeeded();
            PushManager.Instance.Add(this);
        }

        /// <summary>
        /// Clones this point into the PunchPoint subclass that matches its priority letter and
        /// saves the clone; this object itself is left as it is. When the clone is of that
        /// subclass, its own save reaches this method again and the type test prevents another
        /// clone. A null priority, or one other than A to D, does nothing.
        /// </summary>
        protected virtual void ChangeTypeIfNeeded()
        {
            if (MP_PRIORITY == PP_PRIORITY_A && !(this is PunchPointA))
            {
                BaseClass ppA = PunchPointA.SystemMetaClass(Environment).CloneSpecializedInstance(this) as BaseClass;
                if (ppA != null)
                {
                    ppA.Save();
                }
            }
            else if (MP_PRIORITY == PP_PRIORITY_B && !(this is PunchPointB))
            {
                BaseClass ppB = PunchPointB.SystemMetaClass(Environment).CloneSpecializedInstance(this) as BaseClass;
                if (ppB != null)
                {
                    ppB.Save();
                }
            }
            else if (MP_PRIORITY == PP_PRIORITY_C && !(this is PunchPointC))
            {
                BaseClass ppC = PunchPointC.SystemMetaClass(Environment).CloneSpecializedInstance(this) as BaseClass;
                if (ppC != null)
                {
                    ppC.Save();
                }
            }
            else if (MP_PRIORITY == PP_PRIORITY_D && !(this is PunchPointD))
            {
                BaseClass ppD = PunchPointD.SystemMetaClass(Environment).CloneSpecializedInstance(this) as BaseClass;
                if (ppD != null)
                {
                    ppD.Save();
                }
            }
        }

        /// <summary>
        /// Recomputes the status JSON on the linked work order and saves that work order, so its
        /// stored status reflects this point; without a work order nothing happens.
        /// </summary>
        protected void UpdateStatusJSONOnLinkedWorkorders()
        {
            WorkOrder workOrder = this.LK_WORKORDER;
            if (workOrder != null)
            {
                workOrder.UpdateStatusJSON();
                workOrder.Save();
            }
        }
    }
}
