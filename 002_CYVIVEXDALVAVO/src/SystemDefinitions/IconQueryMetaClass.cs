using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cIconQueryMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class IconQueryMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this icon
        /// query type to the host.
        /// </summary>
        private const string NAME = "ICON_QUERY";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Icon Query";
        /// <summary>
        /// This constructor construct a <see cref="cIconQueryMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public IconQueryMetaClass(CYVIVEXEnvironment environment){
            // The environment must be set here, because Inheritance reads it later to find the
            // host's area icon view.
            this.InitUidAndEnvironment(GuidUtility.ICON_QUERY_UID, environment);
	        this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // The wallpaper flag is the same property the content view uses.
            this.DefineMetaProperties(new List<Guid>() 
            {
                DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER
            });
	    }
        #region Classifications

        /// <summary>
        /// The parent is looked up from the environment on each read; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.BaseAreaIconView); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // Despite its name, this type has no Query flag.
            get { return MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
