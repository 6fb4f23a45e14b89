/*
 * A reference view item whose children are contents of a meta class chosen by the item's
 * functionality type. Those children are limited to contents linked to the project in the
 * wallpaper slot of the current DalvavoContext. FUNCTIONALITY_TYPE is stored as an integer and
 * decoded to FunctionalityType. TargetMetaClass maps that type to a meta class, and for
 * Communication the item's Name picks between companies and users. ChildrenMetaClassType exposes
 * TargetMetaClass, and PreloadBaseChildrenCollection queries that meta class for the project link.
 * IsDefinedForChildsEvaluation only accepts an owner functionality whose type matches this item's.
 */
using System.Collections.Generic;
using CYVIVEX.Content;
using CYVIVEX.Content.ACM;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Service;

namespace CYVIVEX.DALVAVO.DefaultContent
{
    public class DalvavoFunctionalityReferenceViewItem : DalvavoReferenceViewItem
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FUNC_REFERENCE_VIEW_ITEM_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null && mc.UID.Equals(GuidUtility.DALVAVO_FUNC_REFERENCE_VIEW_ITEM_UID);
		}

		public virtual int FUNCTIONALITY_TYPE
		{
			get
			{
				// A missing property reads as 0.
				if (TryGetPropertyValue("FUNCTIONALITY_TYPE", out int value)) { return value; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("FUNCTIONALITY_TYPE", value);
			}
		}

		public virtual FunctionalityType FunctionalityType
		{
			get
			{
				// A number outside the enum, such as one never defined in FunctionalityType,
				// becomes Undefined, which TargetMetaClass maps to null.
				if (System.Enum.IsDefined(typeof(FunctionalityType), FUNCTIONALITY_TYPE))
				{
					return (FunctionalityType)FUNCTIONALITY_TYPE;
				}

				return FunctionalityType.Undefined;
			}
		}

		/// <summary>
		/// The relation is always evaluated in reverse, and assignments are ignored.
		/// </summary>
		public override bool EvaluateRelationReverse
		{
			get
			{
				return true;
			}
			set
			{ }
		}

		/// <summary>
		/// Undefined and any type without a case return null, and PreloadBaseChildrenCollection
		/// then yields an empty list.
		/// </summary>
		public override MetaClass TargetMetaClass()
		{
			switch (FunctionalityType)
			{
				case FunctionalityType.ActivityCodes: return ActivityCode.SystemMetaClass(Environment);
				case FunctionalityType.QuickAccessItems: return QuickAccessItem.SystemMetaClass(Environment);
				case FunctionalityType.PunchPoints: return PunchPoint.SystemMetaClass(Environment);
				case FunctionalityType.ScopeChanges: return Operation.SystemMetaClass(Environment);
				case FunctionalityType.Filters: return DalvavoFilter.SystemMetaClass(Environment);
				case FunctionalityType.Views: return DalvavoView.SystemMetaClass(Environment);
				case FunctionalityType.DailyHSEItems: return HseDocument.SystemMetaClass(Environment);
				case FunctionalityType.S_Curve: return SCurveDoc.SystemMetaClass(Environment);
				case FunctionalityType.Communication: return this.GetCommunicationTargetMetaClass();
				case FunctionalityType.PlantLayouts: return PlotPlan.SystemMetaClass(Environment);
				case FunctionalityType.PreCom: return SubSystem.SystemMetaClass(Environment);
				case FunctionalityType.TurnaroundWallpaper: return WorkOrder.SystemMetaClass(Environment);
			}
			return null;
		}

		/// <summary>
		/// Only the exact names VI_COMPANIES and VI_USERS resolve; any other name returns null.
		/// </summary>
		protected virtual MetaClass GetCommunicationTargetMetaClass()
        {
			// The type is checked again so a direct call for another functionality type returns
			// null.
			if (FunctionalityType == FunctionalityType.Communication)
			{
				if (Name.Equals("VI_COMPANIES"))
				{
					return Company.SystemMetaClass(Environment);
				}
				else if (Name.Equals("VI_USERS"))
				{
					return DalvavoUser.SystemMetaClass(Environment);
				}
			}
			return null;
        }

		public override MetaClass ChildrenMetaClassType
		{
			get { return TargetMetaClass(); }
			// Setting throws InvalidOperationException naming the item, because the type is always
			// derived from the functionality type.
			set { throw new System.InvalidOperationException("Children MetaClass Type must not be set for " + this.Name); }
		}

		public override MetaClass DefinedMetaClass
		{
			// The defined meta class is always the Functionality meta class, whatever the
			// functionality type.
			get { return Functionality.SystemMetaClass(Environment); }
		}

		protected override CYVIVEXClassList<ContentClass> PreloadBaseChildrenCollection(ViewCacheState state)
		{
			CYVIVEXClassList<ContentClass> children = new CYVIVEXClassList<ContentClass>();
			MetaClass mc = this.ChildrenMetaClassType;
			if (!(mc is null))
			{
				// Without a DalvavoContext or a project in its slot, the list stays empty.
				DalvavoContext dalvavoContext = state?.Context as DalvavoContext;
				if (!(dalvavoContext is null))
				{
					Project project = Project.GetProjectForSlot(Environment, dalvavoContext.WallpaperSlot);
					if (!(project is null))
					{
						// Two separate temporary queries are run, one per project link property,
						// and their results are appended in that order: turnaround first, then
						// engineering.
						Query query = Query.CreateTemporaryInstance(Environment, mc);
						query.AddSearchCriterion("LK_PROJECT_TURNAROUND", -1, project.UID, QuerySearchItemOperator.Equal);
						children.AddRange(query.Evaluate().ConvertToContents());

						query = Query.CreateTemporaryInstance(Environment, mc);
						query.AddSearchCriterion("LK_PROJECT_ENGINEERING", -1, project.UID, QuerySearchItemOperator.Equal);
						children.AddRange(query.Evaluate().ConvertToContents());
					}
				}
			}
			return children;
		}

		public override string ReferencePropertyName
		{
			// Children reference their functionality through LK_FUNCTIONALITY; assignments are
			// ignored.
			get { return "LK_FUNCTIONALITY"; }
			set { }
		}

		/// <summary>
		/// Applies only when both this item and the owner's functionality have a defined type and
		/// the two types are equal. An owner that is neither CyvivexContent nor Functionality yields
		/// false.
		/// </summary>
		public override bool IsDefinedForChildsEvaluation(IACMCyvivexContent owner)
		{
			// CyvivexContent is tested first and converted; the as-cast leaves func null when the
			// converted content is not a Functionality.
			Functionality func = null;
			if (owner is CyvivexContent)
			{
				func = this.ConvertToContentClass(owner) as Functionality;
			}
			else if (owner is Functionality)
			{
				func = (Functionality)owner;
			}

			// For example, an owner and item both typed PunchPoints give true; PunchPoints against
			// Views, or either side Undefined, give false.
			return (func != null && func.FunctionalityType != FunctionalityType.Undefined && this.FunctionalityType != FunctionalityType.Undefined)
				? func.FunctionalityType.Equals(this.FunctionalityType)
				: false;
		}
	}
}
