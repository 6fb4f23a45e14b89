/*
 * Ensures a single "ALLITEMS" view exists under a fixed UID in the view meta class. It sets the
 * view's name, description, visibility field and template type, saves it, and returns it in a
 * one-item list.
 */
using System;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    static class WallpaperViewProvider
    {        
        public static CYVIVEXClassList<ContentClass> CreateWallpaperViewContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<ContentClass> result = new CYVIVEXClassList<ContentClass>();

            MetaClass viewMetaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_VIEW_UID);

            // When the view meta class is not found, the returned list is empty.
            if(viewMetaClass != null)
            {          
                // The cast result is dereferenced without a check, so an instance that is not a
                // DalvavoView throws here.
                DalvavoView allItems = (viewMetaClass.GetOrCreateInstance(new Guid("D731558E-07E0-4313-BA3B-07BA13B13457")) as DalvavoView);
                allItems.Name = "ALLITEMS";
                allItems.Description = "Show all";
                allItems.VISIBLE_ACS = "*";
                // IS_TEMPLATE holds an int, so the enum value is cast before it is stored.
                allItems.IS_TEMPLATE = (int)TemplateType.TATemplate;
                allItems.Save();
                result.Add(allItems);
            }
            
            return result;
        }
    }
}
