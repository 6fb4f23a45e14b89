using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;


namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cReferenceViewItemMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class ReferenceViewItemMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings; this type is the shared
        /// parent of the standard and functionality view items.
        /// </summary>
        private const string NAME = "MATAP_REFERENCE_VIEW_ITEM";
        private const string NAMESPACE = "System.Matap.Content";
        private const string DESCRIPTION = "Matap Reference View Item";
        /// <summary>
        /// This constructor construct a <see cref="cReferenceViewItemMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public ReferenceViewItemMetaClass(CYVIVEXEnvironment environment)
        {
            // The environment must be set here, because Inheritance reads it later to find the
            // host's view item object.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_REFERENCE_VIEW_ITEM_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            this.DefineMetaProperties(new List<Guid>() { });
        }
        #region Classifications

        /// <summary>
        /// The parent is looked up from the environment on each read; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.ReferenzViewItemObject); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // There is no Query flag here; the two view item types derived from this one add it.
            get { return MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
