/*
 * Extends the base infrastructure list with contents of the project in the context's wallpaper
 * slot. These contents are activity codes, commissioning codes, contractors and their ICONID
 * values, filters, views and users. The slot is decoded from SHOW_ON_WALLPAPER, as in
 * DalvavoContentView. Items are added through the unique-add methods, so an entry already supplied
 * by the base list is not added a second time. GetGroupRightsEvaluator only returns the base
 * evaluator.
 */
using CYVIVEX.Content;
using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Service;

namespace CYVIVEX.DALVAVO.DefaultContent
{
    public class DalvavoContext : Context
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTEXT_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null && mc.UID.Equals(GuidUtility.DALVAVO_CONTEXT_UID);
		}

		public virtual int SHOW_ON_WALLPAPER
		{
			get
			{
				if (TryGetPropertyValue("SHOW_ON_WALLPAPER", out int value)) { return value; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("SHOW_ON_WALLPAPER", value);
			}
		}

		public virtual WallpaperSlot WallpaperSlot
		{
			get
			{
				// A stored number that is not a WallpaperSlot member maps to None, so the project
				// lookup in Infrastructure is skipped.
				if (System.Enum.IsDefined(typeof(WallpaperSlot), SHOW_ON_WALLPAPER))
				{
					return (WallpaperSlot)SHOW_ON_WALLPAPER;
				}

				return WallpaperSlot.None;
			}
		}

		public override CYVIVEXClassList<ContentClass> Infrastructure(CYVIVEXSession session = null)
        {
            var infra = base.Infrastructure(session);
			// A null base result is replaced by an empty list, so callers always get a list back.
			if (infra == null)
			{
				infra = new CYVIVEXClassList<ContentClass>();
			}

			// With slot None, only the base infrastructure is returned.
			if (WallpaperSlot != WallpaperSlot.None)
			{
				var project = Project.GetProjectForSlot(Environment, WallpaperSlot);
				if (project != null)
				{
					infra.AddRangeUnique(project.ActivityCodes());
					infra.AddRangeUnique(project.CommissioningCodes());
					// The contractor list is read once and reused, so the ICONID loop walks the
					// same companies that were just added.
					var contractors = project.Contractors();
					infra.AddRangeUnique(contractors);
					foreach (Company contractor in contractors)
					{
						// Contractors without an ICONID contribute only themselves.
						if (!(contractor.ICONID is null))
						{
							infra.AddUnique(contractor.ICONID);
						}
					}
					infra.AddRangeUnique(project.DalvavoFilters());
					infra.AddRangeUnique(project.DalvavoViews());
					infra.AddRangeUnique(project.DalvavoUsers());
				}
			}

			return infra;
		}

		public override GroupRightsEvaluator GetGroupRightsEvaluator()
		{
			return base.GetGroupRightsEvaluator();
		}
	}
}
