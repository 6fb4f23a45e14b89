/*
 * Wraps a stored user record as a typed object. Each property reads or writes a named value
 * through TryGetPropertyValue and TrySetPropertyValue, and falls back to the type's default when a
 * read fails. Three stored numbers (USER_RIGHTS_SU, USER_RIGHTS_PP and USER_RIGHT_SC) are mapped
 * to enums. The role from USER_RIGHTS_SU overrides several other rights on read, so each PP_ and
 * SC_ flag is derived first from those enums and only then from its own stored value. Before a
 * save, logins are maintained, project and functionality links are reconciled, and Name and
 * Description are filled; after a save, the linked turnaround project's user groups are maintained
 * and the user is handed to PushManager.
 */
#region using
using System;
using System.ComponentModel;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
#endregion

namespace CYVIVEX.DALVAVO
{
	/// <summary>
	/// A Consumer subtype that also implements IProjectMember; the project-related members near the
	/// end of the class give access to the linked projects.
	/// </summary>
	public class DalvavoUser: Consumer, IProjectMember
	{
		public const string CHILDITEMTEMPLATE_NAME_USER_ITEM = "USER_ITEM";
		/// <summary>
		/// Virtual so a subclass can report a different child item template; the constant above is
		/// the default.
		/// </summary>
		public virtual string CHILDITEMTEMPLATE_NAME { get { return CHILDITEMTEMPLATE_NAME_USER_ITEM;} }
		public const string CHILDAREATEMPLATE_NAME_USER_AREA = "USER_AREA";
		public virtual string CHILDAREATEMPLATE_NAME { get { return CHILDAREATEMPLATE_NAME_USER_AREA;} }

		/// <summary>
		/// Looks up the meta class registered under the user UID in the environment's data factory;
		/// with a null environment it returns null instead of throwing.
		/// </summary>
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			if (environment != null)
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_USER_UID);

			return null;
		}

		/// <summary>
		/// Compares by UID only: true just for the user UID, false for any other UID or a null meta
		/// class.
		/// </summary>
		public static bool IsSystemMetaClass(MetaClass mc)
		{
			if (mc != null)
				return	mc.UID.Equals(GuidUtility.DALVAVO_USER_UID);

			return false;
		}

		public virtual string LOGINNAME {
			// Every plain property here follows this pattern: when TryGetPropertyValue reports
			// failure the getter returns default (null for strings, 0 or false for values), and
			// the setter ignores whether the write succeeded.
			get { if (TryGetPropertyValue<string>("LOGINNAME", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("LOGINNAME", value); }
		}

		public virtual bool ADMINRIGHTS {
			get { if (TryGetPropertyValue<bool>("ADMINRIGHTS", out bool rval)) return rval; else return default(bool);  }
			set {  TrySetPropertyValue<bool>("ADMINRIGHTS", value); }
		}

		public virtual string DOMAINNAME {
			get { if (TryGetPropertyValue<string>("DOMAINNAME", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("DOMAINNAME", value); }
		}

		public virtual int PASSWORDHASH {
			get { if (TryGetPropertyValue<int>("PASSWORDHASH", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("PASSWORDHASH", value); }
		}

		public virtual bool USE_DOMAIN_CREDENTIALS {
			get { if (TryGetPropertyValue<bool>("USE_DOMAIN_CREDENTIALS", out bool rval)) return rval; else return default(bool);  }
			set {  TrySetPropertyValue<bool>("USE_DOMAIN_CREDENTIALS", value); }
		}

		public virtual bool SYSADMINRIGHTS {
			get { if (TryGetPropertyValue<bool>("SYSADMINRIGHTS", out bool rval)) return rval; else return default(bool);  }
			set {  TrySetPropertyValue<bool>("SYSADMINRIGHTS", value); }
		}

		public virtual string PASSWORD {
			get { if (TryGetPropertyValue<string>("PASSWORD", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("PASSWORD", value); }
		}

		public virtual int USER_ROLE {
			get { if (TryGetPropertyValue<int>("USER_ROLE", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("USER_ROLE", value); }
		}

		public virtual Functionality LK_FUNCTIONALITY {
			// Links are stored as BaseClass; the 'as' cast makes a linked object of another type
			// read as null rather than throw.
			get { if (TryGetPropertyValue<BaseClass>("LK_FUNCTIONALITY", out BaseClass rval)) return rval as Functionality; else return default(Functionality);  }
			set {  TrySetPropertyValue<BaseClass>("LK_FUNCTIONALITY", value); }
		}

		public virtual int USER_RIGHT_SC {
			get
			{
				// A SuperSuperUser reports FinancialApprove here whatever is stored.
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser)
					return (int)ScopeChangeUserRights.FinancialApprove;
				// Other roles read the stored number, or 0 when it cannot be read.
				if (TryGetPropertyValue<int>("USER_RIGHT_SC", out int rval))
					return  rval;
					return default(int);
				}
			set {  TrySetPropertyValue<int>("USER_RIGHT_SC", value); }
		}

		/// <summary>
		/// Maps USER_RIGHT_SC onto the enum; a number that is not a defined member reads as
		/// NoRight. Because USER_RIGHT_SC is read here, a SuperSuperUser always gets
		/// FinancialApprove.
		/// </summary>
		public virtual ScopeChangeUserRights ScopeChangeUserRights 
		{
			get
			{
				if (Enum.IsDefined(typeof(ScopeChangeUserRights), USER_RIGHT_SC))
					return (ScopeChangeUserRights)(USER_RIGHT_SC);
				else
					return ScopeChangeUserRights.NoRight;
			}
		}

		/// <summary>
		/// Read-only. True for the AcceptPunchpoint level or the Operator or SuperSuperUser role,
		/// otherwise the stored flag decides; those two roles also reach AcceptPunchpoint through
		/// USER_RIGHTS_PP.
		/// </summary>
		public virtual bool PP_RIGHT_ACCEPT
		{
			get
			{
				if (PunchPointUserRights == PunchPointUserRights.AcceptPunchpoint || SuperUserUserRights == SuperUserUserRights.Operator || SuperUserUserRights == SuperUserUserRights.SuperSuperUser )
					return true;
				if (TryGetPropertyValue<bool>("PP_RIGHT_ACCEPT", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual int USER_RIGHTS {
			get
			{
				// A SuperSuperUser always reads Progress regardless of what was saved; the setter
				// still stores the given value, so reads and stored data can differ.
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser)
					return (int)ReportingUserRights.Progress;
				if (TryGetPropertyValue<int>("USER_RIGHTS", out int rval))
					return  rval;
					return default(int);
				}
			set {  TrySetPropertyValue<int>("USER_RIGHTS", value); }
		}

		/// <summary>
		/// Read-only; the SuperSuperUser role forces true, otherwise the stored flag or false.
		/// </summary>
		public virtual bool SUPERUSER
		{
			get
			{
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser)
					return true;
				if (TryGetPropertyValue<bool>("SUPERUSER", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		/// <summary>
		/// Punch-point levels act as a ladder: Resolve and the higher Accept level both grant
		/// resolving, as do the Contractor, Operator and SuperSuperUser roles. Example: a
		/// Contractor reads ResolvePunchpoint from USER_RIGHTS_PP, so this is true while
		/// PP_RIGHT_ACCEPT stays false unless its flag is stored true.
		/// </summary>
		public virtual bool PP_RIGHT_RESOLVE
		{
			get
			{
				if (PunchPointUserRights == PunchPointUserRights.ResolvePunchpoint || PunchPointUserRights == PunchPointUserRights.AcceptPunchpoint || SuperUserUserRights == SuperUserUserRights.Contractor || SuperUserUserRights == SuperUserUserRights.Operator || SuperUserUserRights == SuperUserUserRights.SuperSuperUser )
					return true;
				if (TryGetPropertyValue<bool>("PP_RIGHT_RESOLVE", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual string MP_ADRESS {
			get { if (TryGetPropertyValue<string>("MP_ADRESS", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_ADRESS", value); }
		}

		/// <summary>
		/// Granted by TechnicalApprove, FinancialApprove or the SuperSuperUser role; lower
		/// scope-change levels fall back to the stored flag.
		/// </summary>
		public virtual bool SC_RIGHT_TECHNICALLY
		{
			get
			{
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser || ScopeChangeUserRights == ScopeChangeUserRights.TechnicalApprove || ScopeChangeUserRights == ScopeChangeUserRights.FinancialApprove)
					return true;
				if (TryGetPropertyValue<bool>("SC_RIGHT_TECHNICALLY", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual string MP_POSITION {
			get { if (TryGetPropertyValue<string>("MP_POSITION", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_POSITION", value); }
		}

		public virtual EngineeringProject LK_PROJECT_ENGINEERING {
			get { if (TryGetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", out BaseClass rval)) return rval as EngineeringProject; else return default(EngineeringProject);  }
			set {  TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value); }
		}

		public virtual string NFC_ID {
			get { if (TryGetPropertyValue<string>("NFC_ID", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("NFC_ID", value); }
		}

		/// <summary>
		/// Issue, Resolve and Accept levels all grant issuing, as do the three roles; only a lower
		/// level or NoRight falls back to the stored flag.
		/// </summary>
		public virtual bool PP_RIGHT_ISSUE
		{
			get
			{
				if (PunchPointUserRights == PunchPointUserRights.IssuePunchpoint || PunchPointUserRights == PunchPointUserRights.ResolvePunchpoint || PunchPointUserRights == PunchPointUserRights.AcceptPunchpoint || SuperUserUserRights == SuperUserUserRights.Contractor || SuperUserUserRights == SuperUserUserRights.Operator || SuperUserUserRights == SuperUserUserRights.SuperSuperUser )
					return true;
				if (TryGetPropertyValue<bool>("PP_RIGHT_ISSUE", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		/// <summary>
		/// Maps USER_RIGHTS_PP to the enum, with NoRight for numbers that are no member. Through
		/// USER_RIGHTS_PP, the Contractor, Operator and SuperSuperUser roles always map to a fixed
		/// level here, whatever is stored.
		/// </summary>
		public virtual PunchPointUserRights PunchPointUserRights 
		{
			get
			{
				if (Enum.IsDefined(typeof(PunchPointUserRights), USER_RIGHTS_PP))
					return (PunchPointUserRights)(USER_RIGHTS_PP);
				else
					return PunchPointUserRights.NoRight;
			}
		}

		public virtual string MP_SKYPE_CONTACT {
			get { if (TryGetPropertyValue<string>("MP_SKYPE_CONTACT", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_SKYPE_CONTACT", value); }
		}

		public virtual string MOBILE_LOGINNAME {
			get { if (TryGetPropertyValue<string>("MOBILE_LOGINNAME", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MOBILE_LOGINNAME", value); }
		}

		public virtual Company LK_COMPANY {
			get { if (TryGetPropertyValue<BaseClass>("LK_COMPANY", out BaseClass rval)) return rval as Company; else return default(Company);  }
			set {  TrySetPropertyValue<BaseClass>("LK_COMPANY", value); }
		}

		public virtual TurnaroundProject LK_PROJECT_TURNAROUND {
			get { if (TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out BaseClass rval)) return rval as TurnaroundProject; else return default(TurnaroundProject);  }
			set {  TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
		}

		public virtual int USER_RIGHTS_PP {
			get
			{
				// Role overrides the stored level: Contractor reads ResolvePunchpoint, Operator and
				// SuperSuperUser read AcceptPunchpoint; only other roles fall through to the stored number.
				if (SuperUserUserRights == SuperUserUserRights.Contractor)
					return (int)PunchPointUserRights.ResolvePunchpoint;
				if (SuperUserUserRights == SuperUserUserRights.Operator || SuperUserUserRights == SuperUserUserRights.SuperSuperUser)
					return (int)PunchPointUserRights.AcceptPunchpoint;
				if (TryGetPropertyValue<int>("USER_RIGHTS_PP", out int rval))
					return  rval;
					return default(int);
				}
			set {  TrySetPropertyValue<int>("USER_RIGHTS_PP", value); }
		}

		public virtual int CREATED {
			get { if (TryGetPropertyValue<int>("CREATED", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("CREATED", value); }
		}

		public virtual string MP_USER_COMMENT {
			get { if (TryGetPropertyValue<string>("MP_USER_COMMENT", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_USER_COMMENT", value); }
		}

		public virtual string MP_AVAILABLITY {
			get { if (TryGetPropertyValue<string>("MP_AVAILABLITY", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_AVAILABLITY", value); }
		}

		/// <summary>
		/// Raw role number behind SuperUserUserRights; every role override in this class reads it,
		/// so changing it changes many derived rights at once.
		/// </summary>
		public virtual int USER_RIGHTS_SU {
			get { if (TryGetPropertyValue<int>("USER_RIGHTS_SU", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("USER_RIGHTS_SU", value); }
		}

		public virtual bool USER_ADMINISTRATION {
			get { if (TryGetPropertyValue<bool>("USER_ADMINISTRATION", out bool rval)) return rval; else return default(bool);  }
			set {  TrySetPropertyValue<bool>("USER_ADMINISTRATION", value); }
		}

		/// <summary>
		/// Read-only; taken from the linked company's icon, or null when no company is linked.
		/// </summary>
		public virtual ContentClass ICONID
		{
			get
			{
				if (LK_COMPANY != null)
					return LK_COMPANY.ICONID;

				return default(ContentClass);
			}

		}

		public virtual Query LK_COMPANY_QUERY {
			get { if (TryGetPropertyValue<BaseClass>("LK_COMPANY_QUERY", out BaseClass rval)) return rval as Query; else return default(Query);  }
			set {  TrySetPropertyValue<BaseClass>("LK_COMPANY_QUERY", value); }
		}

		/// <summary>
		/// Lowest punch-point right: any level from CreatePunchpoint upward, or any of the three
		/// roles, grants it without the stored flag.
		/// </summary>
		public virtual bool PP_RIGHT_CREATE
		{
			get
			{
				if (PunchPointUserRights == PunchPointUserRights.CreatePunchpoint || PunchPointUserRights == PunchPointUserRights.IssuePunchpoint || PunchPointUserRights == PunchPointUserRights.ResolvePunchpoint || PunchPointUserRights == PunchPointUserRights.AcceptPunchpoint || SuperUserUserRights == SuperUserUserRights.Contractor || SuperUserUserRights == SuperUserUserRights.Operator || SuperUserUserRights == SuperUserUserRights.SuperSuperUser )
					return true;
				if (TryGetPropertyValue<bool>("PP_RIGHT_CREATE", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		/// <summary>
		/// Lowest scope-change right: any level from Create upward, or the SuperSuperUser role,
		/// grants it; Contractor and Operator roles do not affect scope-change rights.
		/// </summary>
		public virtual bool SC_RIGHT_CREATE
		{
			get
			{
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser || ScopeChangeUserRights == ScopeChangeUserRights.Create || ScopeChangeUserRights == ScopeChangeUserRights.Issue || ScopeChangeUserRights == ScopeChangeUserRights.TechnicalApprove || ScopeChangeUserRights == ScopeChangeUserRights.FinancialApprove)
					return true;
				if (TryGetPropertyValue<bool>("SC_RIGHT_CREATE", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual string MP_TELEPHONE_NUMER {
			get { if (TryGetPropertyValue<string>("MP_TELEPHONE_NUMER", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_TELEPHONE_NUMER", value); }
		}

		/// <summary>
		/// Read-only alias of MOBILE_LOGINNAME with no stored value of its own.
		/// </summary>
		public virtual string MP_USER_UID
		{
			get
			{
				return MOBILE_LOGINNAME;
			}

		}

		/// <summary>
		/// Only FinancialApprove or SuperSuperUser grants this without the stored flag;
		/// TechnicalApprove alone does not.
		/// </summary>
		public virtual bool SC_RIGHT_BUDGETARY
		{
			get
			{
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser || ScopeChangeUserRights == ScopeChangeUserRights.FinancialApprove)
					return true;
				if (TryGetPropertyValue<bool>("SC_RIGHT_BUDGETARY", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual int IS_TEMPLATE {
			get { if (TryGetPropertyValue<int>("IS_TEMPLATE", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("IS_TEMPLATE", value); }
		}

		public virtual int VALIDITY {
			get { if (TryGetPropertyValue<int>("VALIDITY", out int rval)) return rval; else return default(int);  }
			set {  TrySetPropertyValue<int>("VALIDITY", value); }
		}

		/// <summary>
		/// Issue, TechnicalApprove and FinancialApprove grant issuing, so a user at Create level
		/// relies on the stored flag.
		/// </summary>
		public virtual bool SC_RIGHT_ISSUE
		{
			get
			{
				if (SuperUserUserRights == SuperUserUserRights.SuperSuperUser || ScopeChangeUserRights == ScopeChangeUserRights.Issue || ScopeChangeUserRights == ScopeChangeUserRights.TechnicalApprove || ScopeChangeUserRights == ScopeChangeUserRights.FinancialApprove)
					return true;
				if (TryGetPropertyValue<bool>("SC_RIGHT_ISSUE", out bool rval))
					return  rval;
					return default(bool);
				}
			
		}

		public virtual bool COMMISSIONING_REPORTING_RIGHT {
			get { if (TryGetPropertyValue<bool>("COMMISSIONING_REPORTING_RIGHT", out bool rval)) return rval; else return default(bool);  }
			set {  TrySetPropertyValue<bool>("COMMISSIONING_REPORTING_RIGHT", value); }
		}

		public virtual string PASSWORD_UNENCRYPTED {
			get { if (TryGetPropertyValue<string>("PASSWORD_UNENCRYPTED", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("PASSWORD_UNENCRYPTED", value); }
		}

		public virtual string MP_EMAIL {
			get { if (TryGetPropertyValue<string>("MP_EMAIL", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("MP_EMAIL", value); }
		}

		public virtual MobileLogin LK_MOBILE_LOGIN {
			get { if (TryGetPropertyValue<BaseClass>("LK_MOBILE_LOGIN", out BaseClass rval)) return rval as MobileLogin; else return default(MobileLogin);  }
			set {  TrySetPropertyValue<BaseClass>("LK_MOBILE_LOGIN", value); }
		}

		public virtual ManualLogin LK_MANUAL_LOGIN {
			get { if (TryGetPropertyValue<BaseClass>("LK_MANUAL_LOGIN", out BaseClass rval)) return rval as ManualLogin; else return default(ManualLogin);  }
			set {  TrySetPropertyValue<BaseClass>("LK_MANUAL_LOGIN", value); }
		}

		public virtual NfcLogin LK_NFC_LOGIN {
			get { if (TryGetPropertyValue<BaseClass>("LK_NFC_LOGIN", out BaseClass rval)) return rval as NfcLogin; else return default(NfcLogin);  }
			set {  TrySetPropertyValue<BaseClass>("LK_NFC_LOGIN", value); }
		}

		public virtual WebLogin LK_WEB_LOGIN {
			get { if (TryGetPropertyValue<BaseClass>("LK_WEB_LOGIN", out BaseClass rval)) return rval as WebLogin; else return default(WebLogin);  }
			set {  TrySetPropertyValue<BaseClass>("LK_WEB_LOGIN", value); }
		}

		/// <summary>
		/// Maps USER_RIGHTS_SU to the enum, with Undefined for numbers that are no member. An
		/// unreadable value reads as 0 and maps to whichever member has value 0, if any.
		/// </summary>
		public virtual SuperUserUserRights SuperUserUserRights 
		{
			get
			{
				if (Enum.IsDefined(typeof(SuperUserUserRights), USER_RIGHTS_SU))
					return (SuperUserUserRights)(USER_RIGHTS_SU);
				else
					return SuperUserUserRights.Undefined;
			}
		}

		public virtual string KEY {
			get { if (TryGetPropertyValue<string>("KEY", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("KEY", value); }
		}

		/// <summary>
		/// These two expose the links without setters; only the turnaround link can be set, through
		/// AssignProject.
		/// </summary>
		public TurnaroundProject TurnaroundProject
		{
			get { return LK_PROJECT_TURNAROUND; }
		}

		public EngineeringProject EngineeringProject
		{
			get { return LK_PROJECT_ENGINEERING; }
		}

		/// <summary>
		/// Only a TurnaroundProject is kept; any other Project type, or null, clears
		/// LK_PROJECT_TURNAROUND because the 'as' cast yields null.
		/// </summary>
		public void AssignProject(Project prj)
		{
			LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
		}

		/// <summary>
		/// Builds a new list each call in a fixed order: manual, NFC, mobile, web. Each flag can
		/// switch one kind off, and a kind with no link is skipped, so the list may be empty.
		/// Example: Logins(nfcLogin: false) with all four linked returns three logins.
		/// </summary>
		public virtual CYVIVEXClassList<Login> Logins(bool manualLogin=true, bool nfcLogin=true, bool mobileLogin=true, bool webLogin=true)
		{
			CYVIVEXClassList<Login> logins = new CYVIVEXClassList<Login>();
			if(manualLogin && LK_MANUAL_LOGIN!= null)
				logins.Add(LK_MANUAL_LOGIN);
			if(nfcLogin && LK_NFC_LOGIN!= null)
				logins.Add(LK_NFC_LOGIN);
			if(mobileLogin && LK_MOBILE_LOGIN!= null)
				logins.Add(LK_MOBILE_LOGIN);
			if(webLogin && LK_WEB_LOGIN!= null)
				logins.Add(LK_WEB_LOGIN);

			return logins;
		}

		/// <summary>
		/// Logins are maintained and project links reconciled before the base preparation runs, so
		/// anything the base call does sees the updated links. Name falls back to LOGINNAME, then
		/// Description to Name, which may just have been set from LOGINNAME.
		/// </summary>
		protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
		{
			new LoginManager(this).MaintainLogins();

			ManageProjectRelatedLinks();

			if (String.IsNullOrEmpty(this.Name))
				this.Name = LOGINNAME;

			if (String.IsNullOrEmpty(this.Description))
				this.Description = this.Name;

			base.OnPrepareForSave(e);
		}

		/// <summary>
		/// With a linked turnaround project, the project's user groups are maintained first, then
		/// its company-related groups; the user is added to the push manager in every case.
		/// </summary>
		protected override void OnSaved()
		{
			if (LK_PROJECT_TURNAROUND != null)
			{
				new UserGroupManager(TurnaroundProject).MaintainGroups();

				new CompanyRelatedUserGroupManager(TurnaroundProject).MaintainGroups();
			}

			PushManager.Instance.Add(this);
		}
		/// <summary>
		/// Keeps the turnaround project and functionality links consistent, and the project link
		/// wins. When a project is linked, LK_FUNCTIONALITY is replaced by that project's
		/// Communication functionality, possibly null. Only without a project is the project taken
		/// from the functionality's own turnaround link; with neither link, nothing changes.
		/// </summary>
		public virtual void ManageProjectRelatedLinks()
		{
			if (LK_PROJECT_TURNAROUND != null)
			{
				LK_FUNCTIONALITY = LK_PROJECT_TURNAROUND.GetFunctionality(FunctionalityType.Communication);
			}
			else if (LK_FUNCTIONALITY != null && LK_FUNCTIONALITY.LK_PROJECT_TURNAROUND != null)
			{
				LK_PROJECT_TURNAROUND = LK_FUNCTIONALITY.LK_PROJECT_TURNAROUND;
			}
		}
	}
}
