/*
 * Builds a view's root objects from the project that sits in the view's wallpaper slot, together
 * with that project's functionalities and project queries, each keyed by its UID. The slot comes
 * from the integer SHOW_ON_WALLPAPER property, which WallpaperSlot converts to the enum.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.DefaultContent
{
	public class DalvavoContentView : View
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTENT_VIEW_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null && mc.UID.Equals(GuidUtility.DALVAVO_CONTENT_VIEW_UID);
		}

		public virtual int SHOW_ON_WALLPAPER
		{
			get
			{
				// A missing or unreadable property reads as 0.
				if (TryGetPropertyValue("SHOW_ON_WALLPAPER", out int value)) { return value; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("SHOW_ON_WALLPAPER", value);
			}
		}

		/// <summary>
		/// Undefined SHOW_ON_WALLPAPER values map to None, just as in DalvavoContext.
		/// </summary>
		public virtual WallpaperSlot WallpaperSlot
		{
			get
			{
				if (System.Enum.IsDefined(typeof(WallpaperSlot), SHOW_ON_WALLPAPER))
				{
					return (WallpaperSlot)SHOW_ON_WALLPAPER;
				}

				return WallpaperSlot.None;
			}
		}

		protected override Dictionary<Guid, ContentClass> EvaluateRootObjectsCollection()
		{
			var rootObjects = new Dictionary<Guid, ContentClass>();
			// When no project is found for the slot, the empty dictionary is returned.
			var project = Project.GetProjectForSlot(Environment, WallpaperSlot);
			if (project != null)
			{
				// Dictionary.Add throws on a repeated key, so the project, its functionalities and
				// its queries must all have distinct UIDs.
				rootObjects.Add(project.UID, project);
				foreach (Functionality functionality in project.Functionalities())
				{
					rootObjects.Add(functionality.UID, functionality);
				}
				foreach (DalvavoProjectQuery projectQuery in project.ProjectQueries())
				{
					rootObjects.Add(projectQuery.UID, projectQuery);
				}
			}
			return rootObjects;
		}
	}
}
