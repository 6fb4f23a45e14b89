/*
 * Typed wrappers give logins, user groups, a query and several file documents named access to
 * fields held in the kernel's generic property store. Every class has a static pair of methods.
 * One resolves its meta class from the environment's data factory by a fixed UID, and the other
 * tests a given meta class against that UID. Most property getters read through
 * TryGetPropertyValue and fall back to null, 0 or false, and setters write through
 * TrySetPropertyValue. Derived links instead follow other objects and have empty or missing
 * setters. Save and create hooks fill in project links, functionality, timestamps, users, sequence
 * numbers and a timesheet's budget status before handing on to the base class.
 */
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Utility;

namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// A login type with no fields of its own; it only adds the meta class lookup and test for its
	/// own UID.
	/// </summary>
	public class MobileLogin : CYVIVEX.Kernel.Login
	{
		/// <summary>
		/// Resolves the meta class registered under this class's UID through the environment's data
		/// factory; a null environment gives null instead of a NullReferenceException on the
		/// factory call.
		/// </summary>
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MOBILE_LOGIN_UID);
			}
			return null;
		}

		/// <summary>
		/// True only when the given meta class carries exactly this class's UID; no base or derived
		/// meta class is considered, and a null argument gives false.
		/// </summary>
		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MOBILE_LOGIN_UID);
			}
			return false;
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// A user group for mobile use that adds a company link and a numeric group type on top of
	/// DalvavoUserGroup.
	/// </summary>
	public class MobileUserGroup : CYVIVEX.DALVAVO.DalvavoUserGroup
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MOBILE_USERGROUPS_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MOBILE_USERGROUPS_UID);
			}
			return false;
		}

		/// <summary>
		/// Company link; because of the as cast, a stored object of another type reads as null, the
		/// same as a missing value.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.Company LK_COMPANY
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_COMPANY",out value))
				{
					return value as CYVIVEX.DALVAVO.Company;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_COMPANY",value);
			}
		}

		/// <summary>
		/// Raw stored group type; 0 when the property is not set.
		/// </summary>
		public virtual int GROUP_TYPE
		{
			get
			{
				int value;
				if(TryGetPropertyValue<int>("GROUP_TYPE",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<int>("GROUP_TYPE",value);
			}
		}

		/// <summary>
		/// Maps GROUP_TYPE onto UserGroupType; any number that is not a declared member reads as
		/// Undefined. There is no setter, so changes must go through GROUP_TYPE.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.UserGroupType GroupType
		{
			get
			{
				if (System.Enum.IsDefined(typeof(UserGroupType), GROUP_TYPE))
				{
					return (UserGroupType)GROUP_TYPE;
				}
				else
				{
					return UserGroupType.Undefined;
				}
			}
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// A query type whose only extra field is SHOW_ON_WALLPAPER.
	/// </summary>
	public class IconQuery : CYVIVEX.Kernel.Query
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.ICON_QUERY_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.ICON_QUERY_UID);
			}
			return false;
		}

		/// <summary>
		/// Kept as an int rather than a bool; 0 when unset.
		/// </summary>
		public virtual int SHOW_ON_WALLPAPER
		{
			get
			{
				int value;
				if(TryGetPropertyValue<int>("SHOW_ON_WALLPAPER",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<int>("SHOW_ON_WALLPAPER",value);
			}
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Abstract login base shared by NfcLogin and ManualLogin, adding two project links and an
	/// admin flag to the kernel login.
	/// </summary>
	public abstract class DalvavoLogin : CYVIVEX.Kernel.Login
	{
		/// <summary>
		/// Resolves the meta class of this abstract type itself, not that of a concrete subclass.
		/// </summary>
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_LOGIN_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_LOGIN_UID);
			}
			return false;
		}

		/// <summary>
		/// Engineering project link; null when unset or when the stored object is not an
		/// EngineeringProject.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.EngineeringProject LK_PROJECT_ENGINEERING
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_ENGINEERING",out value))
				{
					return value as CYVIVEX.DALVAVO.EngineeringProject;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_ENGINEERING",value);
			}
		}

		/// <summary>
		/// Turnaround project link, stored under its own property name and independent of the
		/// engineering link, so both may be set at once.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.TurnaroundProject LK_PROJECT_TURNAROUND
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_TURNAROUND",out value))
				{
					return value as CYVIVEX.DALVAVO.TurnaroundProject;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_TURNAROUND",value);
			}
		}

		/// <summary>
		/// Admin flag; false when the property is absent.
		/// </summary>
		public virtual bool ADMINRIGHTS
		{
			get
			{
				bool value;
				if(TryGetPropertyValue<bool>("ADMINRIGHTS",out value))
				{
					return value;
				}
				return false;
			}
			set
			{
				TrySetPropertyValue<bool>("ADMINRIGHTS",value);
			}
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Concrete login kind that only contributes its own meta class UID.
	/// </summary>
	public class NfcLogin : CYVIVEX.DALVAVO.DalvavoLogin
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.NFC_LOGIN_UID);
			}
			return null;
		}

		/// <summary>
		/// Tests against NFC_LOGIN_UID only, so an NFC login's meta class is not matched by
		/// DalvavoLogin.IsSystemMetaClass unless the two UIDs are equal.
		/// </summary>
		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.NFC_LOGIN_UID);
			}
			return false;
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Concrete login kind like NfcLogin, told apart only by its meta class UID.
	/// </summary>
	public class ManualLogin : CYVIVEX.DALVAVO.DalvavoLogin
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MANUAL_LOGIN_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MANUAL_LOGIN_UID);
			}
			return false;
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// HSE file document whose project link decides its functionality.
	/// </summary>
	public class HseDocument : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.HSE_DOCUMENT_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.HSE_DOCUMENT_UID);
			}
			return false;
		}

		/// <summary>
		/// Runs the base link handling first, then takes the DailyHSEItems functionality from the
		/// turnaround project, or from the engineering project when there is no turnaround project;
		/// with neither, LK_FUNCTIONALITY keeps its current value.
		/// </summary>
		public override void ManageProjectRelatedLinks()
		{
			base.ManageProjectRelatedLinks();

			if(this.TurnaroundProject != null)
			{
				this.LK_FUNCTIONALITY = this.TurnaroundProject.GetFunctionality(FunctionalityType.DailyHSEItems);
			}
			else if(this.EngineeringProject != null)
			{
				this.LK_FUNCTIONALITY = this.EngineeringProject.GetFunctionality(FunctionalityType.DailyHSEItems);
			}
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Timesheet document. It gets an order number on creation. On each save it links itself to the
	/// operation's project and stamps date and user, and it accepts or declines its costs against
	/// the operation's budget once.
	/// </summary>
	public class Timesheet : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.TIMESHEET_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.TIMESHEET_UID);
			}
			return false;
		}

		/// <summary>
		/// Cost of this timesheet, weighed against the operation's price in AddTimesheetAllowed; 0
		/// when unset.
		/// </summary>
		public virtual double MP_COSTS
		{
			get
			{
				double value;
				if(TryGetPropertyValue<double>("MP_COSTS",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<double>("MP_COSTS",value);
			}
		}

		/// <summary>
		/// Name of the timesheet's user; filled on save only while it is still null.
		/// </summary>
		public virtual string MP_TS_USER
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("MP_TS_USER",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("MP_TS_USER",value);
			}
		}

		public virtual string SC_TIMESHEET_DESCRIPTION
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("SC_TIMESHEET_DESCRIPTION",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("SC_TIMESHEET_DESCRIPTION",value);
			}
		}

		/// <summary>
		/// Creation time as text; rewritten on every save from CreationTimeStamp, so a value
		/// assigned here does not survive a save.
		/// </summary>
		public virtual string MP_TS_DATE
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("MP_TS_DATE",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("MP_TS_DATE",value);
			}
		}

		/// <summary>
		/// The operation this timesheet books against; the equipment and work order links are
		/// derived from it, and LinkToProject takes the project from it.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.Operation LK_OPERATION_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_OPERATION_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.Operation;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_OPERATION_NUMBER",value);
			}
		}

		/// <summary>
		/// Follows the operation's WorkOrder to its Equipment and gives null if any step is
		/// missing. The setter ignores the value, so assignments have no effect.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.Equipment LK_EQUIPMENT_NUMBER
		{
			get
			{
				CYVIVEX.DALVAVO.Operation op = this.LK_OPERATION_NUMBER;
				if(op!= null && op.WorkOrder!=null)
				{
					CYVIVEX.DALVAVO.WorkOrder wo = op.WorkOrder;
					if(wo.Equipment!= null)
					{
						return wo.Equipment;
					}
				}
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Taken from the operation's LK_WORKORDER_NUMBER, not from the WorkOrder property used for
		/// equipment; the empty setter discards assignments.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.WorkOrder LK_WORKORDER_NUMBER
		{
			get
			{
				CYVIVEX.DALVAVO.Operation op = this.LK_OPERATION_NUMBER;
				if(op!= null && op.LK_WORKORDER_NUMBER!= null)
				{
					return op.LK_WORKORDER_NUMBER;
				}
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Raw status number behind TimesheetStatus; 0 when unset.
		/// </summary>
		public virtual int MP_TIMESHEET_STATUS
		{
			get
			{
				int value;
				if(TryGetPropertyValue<int>("MP_TIMESHEET_STATUS",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<int>("MP_TIMESHEET_STATUS",value);
			}
		}

		/// <summary>
		/// Currency setting of the linked turnaround project, or null without one; the setter
		/// discards the value, so it cannot be stored here.
		/// </summary>
		public virtual string MP_CURRENCY_UNIT
		{
		  get
			  {
				  if(this.LK_PROJECT_TURNAROUND != null)
			      {
				      return this.LK_PROJECT_TURNAROUND.PROJECT_CURRENCY_SETTING;
			      }
			      return null;
			  }
			set
			{
	        }   
	    }

		/// <summary>
		/// Typed view of MP_TIMESHEET_STATUS. Numbers that are not declared TimesheetStatus members
		/// read as Undefined, which makes OnPrepareForSave treat such a timesheet as still
		/// undecided. Only this class can set it.
		/// </summary>
		public CYVIVEX.DALVAVO.TimesheetStatus TimesheetStatus
		{
			get
			{
				if (System.Enum.IsDefined(typeof(TimesheetStatus), MP_TIMESHEET_STATUS))
				{
					return (TimesheetStatus)MP_TIMESHEET_STATUS;
				}
				else
				{
					return TimesheetStatus.Undefined;
				}
			}
			private set
			{
				MP_TIMESHEET_STATUS = (int)value;
			}
		}

		/// <summary>
		/// Looks up the creating login's name in the turnaround project, by login name or NFC, and
		/// returns that user's Description. Null when there is no project, no create session or
		/// login, no matching user, or an empty description; OnPrepareForSave then falls back to
		/// the login name.
		/// </summary>
		public string ReturnCreator()
		{
			if(this.LK_PROJECT_TURNAROUND != null)
			{
				if(this.CreateSession != null && this.CreateSession.Login != null)
				{
				  CYVIVEX.DALVAVO.DalvavoUser creatorObject = this.LK_PROJECT_TURNAROUND.TryGetDalvavoUserByLoginNameOrNFC(this.CreateSession.Login.LOGINNAME);
				  if(creatorObject != null && string.IsNullOrEmpty(creatorObject.Description)==false)
				  {
					  return creatorObject.Description;
				  }
			    }
	        }
	        return null;
        }

		/// <summary>
		/// Draws the next number from the sequence named "ts" for this object; 0 when the generator
		/// reports failure, so an order ID of 0 means no number was obtained.
		/// </summary>
		public int GenerateOrderID()
		{
			int id;
			bool success = new CYVIVEX.Kernel.Utility.SequenceGenerator(this.Environment, "ts").TryCreateNewSequentialID(this, out id);
			if(success)
			{
				return id;
			}
			return 0;
		}

		/// <summary>
		/// The order number is assigned before the base creation logic runs, so it is already
		/// present for whatever that base step does.
		/// </summary>
		protected override void OnCreated()
		{
			this.ORDERID = this.GenerateOrderID();
			base.OnCreated();
		}
		
		/// <summary>
		/// Copies the operation's turnaround project. With no operation the current link is kept,
		/// but an operation without a project clears the link to null.
		/// </summary>
		public void LinkToProject()
		{
			if(this.LK_OPERATION_NUMBER != null)
			{
				this.LK_PROJECT_TURNAROUND = this.LK_OPERATION_NUMBER.LK_PROJECT_TURNAROUND;
			}
		}

		/// <summary>
		/// Budget check: existing timesheets plus this one, as a percentage of the operation price,
		/// must not exceed the project's limit, or Project.DEFAULT_TIMESHEET_LIMIT without a
		/// turnaround project. Example: price 1000, earlier sum 700 and costs 250 give (950 / 1000)
		/// * 100 = 95. That is accepted under a limit of 100 and declined under 90. A null
		/// operation or a price of 0 or less always yields false.
		/// </summary>
		protected bool AddTimesheetAllowed(CYVIVEX.DALVAVO.Operation op)
		{
			bool result = false;
			
			double limitPrice = op != null ? op.MP_PRICE : 0;
			  if (op != null && limitPrice > 0)
			  {
				  // Dividing only after the limitPrice > 0 check keeps a zero price from producing
				  // infinity or NaN; a usage exactly equal to the limit still passes because of
				  // <=.
				  double usage = ((op.MP_SUM_OF_TIMESHEETS + MP_COSTS) / limitPrice) * 100;
				  if(this.LK_PROJECT_TURNAROUND != null)
				  {
				    result = usage <= this.LK_PROJECT_TURNAROUND.PROJECT_TIMESHEET_LIMIT;				  
				  }
				  else
				  {
					result = usage <= CYVIVEX.DALVAVO.Project.DEFAULT_TIMESHEET_LIMIT;  
				  }
			   }
			
			return result;
		}
		
		/// <summary>
		/// Order matters here: the project link is set first because ReturnCreator and
		/// AddTimesheetAllowed both read LK_PROJECT_TURNAROUND.
		/// </summary>
		protected override void OnPrepareForSave(CYVIVEX.Kernel.ObjectUpdatedEventArgs e)
		{

			LinkToProject();
			// Overwritten on each save in year-month-day hour:minute form with a 24-hour clock.
			MP_TS_DATE = CreationTimeStamp.ToString("yyyy-MM-dd HH:mm");
			
			// The user is filled only once; a stored name, even an empty string, is never replaced
			// here.
			if(MP_TS_USER == null)
			{
				if(CreateSession != null && CreateSession.Login != null)
				{
					MP_TS_USER = ReturnCreator();
					if(string.IsNullOrEmpty(MP_TS_USER))
					{
					  // Fallback when ReturnCreator finds no user description.
					  MP_TS_USER = CreateSession.Login.LOGINNAME;
				    }
			    }
		    }

			CYVIVEX.DALVAVO.Operation op = this.LK_OPERATION_NUMBER;

			// Only timesheets with an operation and positive costs are judged; zero-cost
			// timesheets stay Undefined and are checked again on later saves, and once Accepted or
			// Declined the status is not revisited.
			if(op != null && MP_COSTS > 0 && TimesheetStatus == TimesheetStatus.Undefined) // Wenn noch keiner gesetzt wurde
			{
				if(AddTimesheetAllowed(op))
				{
					// Only an accepted timesheet calls CalculateTimesheets on the operation; a
					// declined one makes no call to it.
					TimesheetStatus = TimesheetStatus.Accepted;
			        op.CalculateTimesheets();					
				}
				else
				{
				    TimesheetStatus = TimesheetStatus.Declined;				
				}
				
				// The operation goes to AddToUnsavedChildren, in both the accepted and declined
				// case, only while it reports itself unsaved.
				if(op.IsSaved()==false)
				{
					this.AddToUnsavedChildren(op);
				}
			}
			
			base.OnPrepareForSave(e);
		}
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Abstract group base with project links, template names, icon, functionality and validity.
	/// Its save hook lets subclasses add link handling through ManageProjectRelatedLinks.
	/// </summary>
	public abstract class DalvavoUserGroup : CYVIVEX.Kernel.UserGroup, CYVIVEX.DALVAVO.IProjectMember
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_USERGROUP_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_USERGROUP_UID);
			}
			return false;
		}

		/// <summary>
		/// Read-only alias returning the same object as LK_PROJECT_TURNAROUND.
		/// </summary>
		public CYVIVEX.DALVAVO.TurnaroundProject TurnaroundProject
		{
			get
			{
				return this.LK_PROJECT_TURNAROUND;
			}
		}

		/// <summary>
		/// Read-only alias returning the same object as LK_PROJECT_ENGINEERING.
		/// </summary>
		public CYVIVEX.DALVAVO.EngineeringProject EngineeringProject
		{
			get
			{
				return this.LK_PROJECT_ENGINEERING;
			}
		}

		public virtual CYVIVEX.DALVAVO.EngineeringProject LK_PROJECT_ENGINEERING
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_ENGINEERING",out value))
				{
					return value as CYVIVEX.DALVAVO.EngineeringProject;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_ENGINEERING",value);
			}
		}

		public virtual string CHILDAREATEMPLATE_NAME
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("CHILDAREATEMPLATE_NAME",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("CHILDAREATEMPLATE_NAME",value);
			}
		}

		public virtual CYVIVEX.DALVAVO.CompanyIcon ICONID
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("ICONID",out value))
				{
					return value as CYVIVEX.DALVAVO.CompanyIcon;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("ICONID",value);
			}
		}

		/// <summary>
		/// Functionality link; null for a missing value or an object of another type.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.Functionality LK_FUNCTIONALITY
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_FUNCTIONALITY",out value))
				{
					return value as CYVIVEX.DALVAVO.Functionality;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_FUNCTIONALITY",value);
			}
		}

		public virtual string CHILDITEMTEMPLATE_NAME
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("CHILDITEMTEMPLATE_NAME",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("CHILDITEMTEMPLATE_NAME",value);
			}
		}

		/// <summary>
		/// Template marker kept as an int; 0 when unset.
		/// </summary>
		public virtual int IS_TEMPLATE
		{
			get
			{
				int value;
				if(TryGetPropertyValue<int>("IS_TEMPLATE",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<int>("IS_TEMPLATE",value);
			}
		}

		public virtual CYVIVEX.DALVAVO.TurnaroundProject LK_PROJECT_TURNAROUND
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_TURNAROUND",out value))
				{
					return value as CYVIVEX.DALVAVO.TurnaroundProject;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PROJECT_TURNAROUND",value);
			}
		}

		/// <summary>
		/// Validity as a plain int; 0 when unset.
		/// </summary>
		public virtual int VALIDITY
		{
			get
			{
				int value;
				if(TryGetPropertyValue<int>("VALIDITY",out value))
				{
					return value;
				}
				return 0;
			}
			set
			{
				TrySetPropertyValue<int>("VALIDITY",value);
			}
		}

		/// <summary>
		/// An engineering project sets the engineering link; any other project type sets the
		/// turnaround link, to null when it is no turnaround project.
		/// </summary>
		public void AssignProject(CYVIVEX.DALVAVO.Project prj)
		{
			if (prj is CYVIVEX.DALVAVO.EngineeringProject)
				this.LK_PROJECT_ENGINEERING = (CYVIVEX.DALVAVO.EngineeringProject)prj;
			else
				this.LK_PROJECT_TURNAROUND = prj as CYVIVEX.DALVAVO.TurnaroundProject;
		}
		
		/// <summary>
		/// ManageProjectRelatedLinks runs before the turnaround project is read, so a link set by
		/// an override is already in place when Namespace is copied from the project's Description.
		/// Without a turnaround project, Namespace is left unchanged.
		/// </summary>
		protected override void OnPrepareForSave(CYVIVEX.Kernel.ObjectUpdatedEventArgs e)
		{
			ManageProjectRelatedLinks();
			
			if(this.LK_PROJECT_TURNAROUND != null)
			{
				this.Namespace = this.LK_PROJECT_TURNAROUND.Description;
			}
			
			base.OnPrepareForSave(e);
		}

	    /// <summary>
	    /// Empty hook; the overrides in this document call base first and then set the
	    /// functionality or the project link.
	    /// </summary>
	    public virtual void ManageProjectRelatedLinks()
	    {
	    } 
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Attachment of a punch point; its equipment, work order and project all come from that punch
	/// point.
	/// </summary>
	public class PunchpointAttachment : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PUNCHPOINT_ATTACHMENT_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PUNCHPOINT_ATTACHMENT_UID);
			}
			return false;
		}

		/// <summary>
		/// Read-only; null when there is no punch point.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.Equipment LK_EQUIPMENT
		{
			get
			{
				if(this.LK_PUNCHPOINT != null)
				{
					return this.LK_PUNCHPOINT.LK_EQUIPMENT_NUMBER;
				}
				return null;
			}
		}

		public virtual CYVIVEX.DALVAVO.PunchPoint LK_PUNCHPOINT
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PUNCHPOINT",out value))
				{
					return value as CYVIVEX.DALVAVO.PunchPoint;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_PUNCHPOINT",value);
			}
		}

		public virtual CYVIVEX.DALVAVO.WorkOrder LK_WORKORDER
		{
			get
			{
				if(this.LK_PUNCHPOINT != null)
				{
					return this.LK_PUNCHPOINT.LK_WORKORDER;
				}
				return null;
			}
		}
		
		/// <summary>
		/// After the base handling, the punch point's turnaround project replaces the current link,
		/// even with null when the punch point has none; without a punch point the link is kept.
		/// </summary>
		public override void ManageProjectRelatedLinks()
	    {
		  base.ManageProjectRelatedLinks();  
		  if(this.LK_PUNCHPOINT != null)
		  {
			  this.LK_PROJECT_TURNAROUND = this.LK_PUNCHPOINT.LK_PROJECT_TURNAROUND;
	      }
        }

	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Preparation file document that only adds a work order link.
	/// </summary>
	public class PreparationDocument : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PREPARATION_DOCUMENT_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PREPARATION_DOCUMENT_UID);
			}
			return false;
		}

		public virtual CYVIVEX.DALVAVO.WorkOrder LK_WORKORDER_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.WorkOrder;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",value);
			}
		}

	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Plot plan file document with access keys, annotation and hotspot text, geo data and a link
	/// to another plot plan.
	/// </summary>
	public class PlotPlan : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PLOT_PLAN_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PLOT_PLAN_UID);
			}
			return false;
		}

		public virtual string ACCESS_KEY
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("ACCESS_KEY",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("ACCESS_KEY",value);
			}
		}

		public virtual string ANNOTATION_COPY
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("ANNOTATION_COPY",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("ANNOTATION_COPY",value);
			}
		}

		/// <summary>
		/// Refers to another PlotPlan; null when unset or when the stored object is of a different
		/// type.
		/// </summary>
		public virtual CYVIVEX.DALVAVO.PlotPlan POI_GROUP_ID
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("POI_GROUP_ID",out value))
				{
					return value as CYVIVEX.DALVAVO.PlotPlan;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("POI_GROUP_ID",value);
			}
		}

		public virtual string HOTSPOTS
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("HOTSPOTS",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("HOTSPOTS",value);
			}
		}

		public virtual string ACCESS_KEY_ACK
		{
			get
			{
				string value;
				if(TryGetPropertyValue<string>("ACCESS_KEY_ACK",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<string>("ACCESS_KEY_ACK",value);
			}
		}

		public virtual CYVIVEX.Kernel.GeoInformation GEO
		{
			get
			{
				CYVIVEX.Kernel.GeoInformation value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.GeoInformation>("GEO",out value))
				{
					return value;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.GeoInformation>("GEO",value);
			}
		}

	    /// <summary>
		/// Constant value: «Rasterplan»
		/// </summary>	  
		public const string DOCUMENT_TYPE = "Rasterplan";
		/// <summary>
		/// Always returns DOCUMENT_TYPE, and no setter is declared here.
		/// </summary>
		public override string MP_DOCUMENT_TYPE
		{
			get
			{
				return DOCUMENT_TYPE;
			}
		}

		/// <summary>
		/// Same pattern as HseDocument but with the PlantLayouts functionality: the turnaround
		/// project wins over the engineering project, and with neither the functionality is kept.
		/// </summary>
		public override void ManageProjectRelatedLinks()
		{
			base.ManageProjectRelatedLinks();

			if(this.TurnaroundProject != null)
			{
				this.LK_FUNCTIONALITY = this.TurnaroundProject.GetFunctionality(FunctionalityType.PlantLayouts);
	        }
			else if(this.EngineeringProject != null)
			{
				this.LK_FUNCTIONALITY = this.EngineeringProject.GetFunctionality(FunctionalityType.PlantLayouts);
	        }
	    }	
	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Scope change attachment that stores its own equipment, operation and work order links rather
	/// than deriving them from each other.
	/// </summary>
	public class ScopeChangeAttachment : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.SCOPE_CHANGE_ATTACHMENT_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.SCOPE_CHANGE_ATTACHMENT_UID);
			}
			return false;
		}

		public virtual CYVIVEX.DALVAVO.Equipment LK_EQUIPMENT_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_EQUIPMENT_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.Equipment;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_EQUIPMENT_NUMBER",value);
			}
		}

		public virtual CYVIVEX.DALVAVO.Operation LK_OPERATION_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_OPERATION_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.Operation;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_OPERATION_NUMBER",value);
			}
		}

		public virtual CYVIVEX.DALVAVO.WorkOrder LK_WORKORDER_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.WorkOrder;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",value);
			}
		}

	}

}
namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// Execution file document that takes its project from its work order and receives a numbered
	/// file name.
	/// </summary>
	public class ExecutionDocument : CYVIVEX.DALVAVO.DalvavoFiledocument
	{
		public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
		{
			if(environment!= null)
			{
				return environment.CYVIVEXDataFactory().MetaClass(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.EXECUTION_DOCUMENT_UID);
			}
			return null;
		}

		public static bool IsSystemMetaClass(CYVIVEX.Kernel.MetaClass mc)
		{
			if(mc!= null)
			{
				return mc.UID.Equals(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.EXECUTION_DOCUMENT_UID);
			}
			return false;
		}

		public virtual CYVIVEX.DALVAVO.WorkOrder LK_WORKORDER_NUMBER
		{
			get
			{
				CYVIVEX.Kernel.BaseClass value;
				if(TryGetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",out value))
				{
					return value as CYVIVEX.DALVAVO.WorkOrder;
				}
				return null;
			}
			set
			{
				TrySetPropertyValue<CYVIVEX.Kernel.BaseClass>("LK_WORKORDER_NUMBER",value);
			}
		}

		protected override void OnPrepareForSave(CYVIVEX.Kernel.ObjectUpdatedEventArgs e)
		{ 
			// The project is copied from the work order first, so a new document can already be
			// numbered in the same save.
			if(this.LK_WORKORDER_NUMBER != null)
			{
				this.LK_PROJECT_TURNAROUND = this.LK_WORKORDER_NUMBER.LK_PROJECT_TURNAROUND;
			}
			
			// Numbering happens only while UNIQUE_FILENAME is empty and a turnaround project is
			// known; once a name is set it is not regenerated.
			if(string.IsNullOrEmpty(this.UNIQUE_FILENAME) && this.LK_PROJECT_TURNAROUND != null)
			{
				int num = -1;
				// The sequence name joins the project ID with DOC, so each project counts its
				// documents separately.
				new CYVIVEX.Kernel.Utility.SequenceGenerator(this.Environment, this.LK_PROJECT_TURNAROUND.ID + "DOC").TryCreateNewSequentialID(this, out num);
				// Pads to at least five digits: 42 becomes DOC00042, while 123456 becomes
				// DOC123456 with no truncation.
				this.UNIQUE_FILENAME = string.Format("DOC{0:00000}",num);
			}
			base.OnPrepareForSave(e);
		}
	}

}
