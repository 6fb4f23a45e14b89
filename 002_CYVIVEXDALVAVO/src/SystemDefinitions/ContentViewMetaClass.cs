using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="ContentViewMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class ContentViewMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this view
        /// type to the host.
        /// </summary>
        private const string NAME = "MATAP_VIEW";
        private const string NAMESPACE = "System.Matap.Content";
        private const string DESCRIPTION = "Matap View";
        /// <summary>
        /// This constructor construct a <see cref="ContentViewMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public ContentViewMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_CONTENT_VIEW_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // The wallpaper flag is the only property this type adds; the icon query uses the same
            // property.
            List<Guid> metaProps = new List<Guid>()
            {
                DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_WALLPAPER
            };
            this.DefineMetaProperties(metaProps);
        
        }
        #region Classifications

        /// <summary>
        /// The parent is the host's base content view, looked up on each read; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.BaseContentView); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // The flags mark this type as a notifying query.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
