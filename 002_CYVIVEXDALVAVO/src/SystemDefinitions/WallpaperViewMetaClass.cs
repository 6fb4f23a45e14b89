/*
 * Defines the WALLPAPER_VIEW system metaclass, whose parent can be any BaseMetaClass the caller
 * supplies. The constructor sets the identifier, environment, strings and module id and stores the
 * parent. It then attaches two project properties and the sorted-item classification. Inheritance
 * returns that parent, and ClassType returns a fixed flag set that includes Dynamic and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class WallpaperViewMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "WALLPAPER_VIEW";
        private const string NAMESPACE = "System.Matap.Wallpaper";
        private const string DESCRIPTION = "Wallpaper View";

        private BaseMetaClass _parent;

        public WallpaperViewMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_WALLPAPER_VIEW_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // The sorted-item classification is given here through
            // GuidUtility.SYSCLS_SORTEDITEM_UID, whereas the file document and timesheet classes
            // use SortedItemClassification.GUID.
            DefineMetaProperties(new List<Guid>()
            {
                 DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                 DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND
            }); DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_SORTEDITEM_UID
            });

        }

        public override MetaClass Inheritance
        {
            get
            {
                return _parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
    }
}
