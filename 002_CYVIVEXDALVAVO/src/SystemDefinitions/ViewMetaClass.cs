/*
 * Defines the view meta class. Its parent is the WallpaperViewMetaClass passed in, which
 * Inheritance returns unchanged. The constructor registers one property, PROPERTY_UID_VISIBLE_ACS,
 * and ClassType is fixed to DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ViewMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAP_WALLPAPER_VIEW";
        private const string NAMESPACE = "System.Matap.Filters";
        private const string DESCRIPTION = "Matap View";

        /// <summary>
        /// Set only in the constructor and read only by the Inheritance getter.
        /// </summary>
        private WallpaperViewMetaClass _parent;

        public ViewMetaClass(CYVIVEXEnvironment environment, WallpaperViewMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_VIEW_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // A single UID. No other class in these files registers it.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_VISIBLE_ACS
                    }
             );
        }


        public override MetaClass Inheritance
        {
            get
            {
                return _parent;
            }
            set
            {
                // Assigning Inheritance throws NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType { 
            get
            {
                return MetaClassTypes.DESIGN_OBJECT;
            }
            // Assignments are ignored.
            set
            {

            }
        }

    }    
}
