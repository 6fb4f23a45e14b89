using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cMetaClassScopeMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class MetaClassScopeMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings; this type is the shared
        /// parent of the infrastructure, content and document scopes.
        /// </summary>
        private const string NAME = "MATAP_SCOPE";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Scope";
        /// <summary>
        /// This constructor construct a <see cref="cMetaClassScopeMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public MetaClassScopeMetaClass(CYVIVEXEnvironment environment)
        {
            // The environment must be set here, because Inheritance reads it later to find the
            // host's metaclass scope.
            this.InitUidAndEnvironment(GuidUtility.MATAPMETASCOPE_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // The list is empty, so this type adds no properties to the scopes that inherit from
            // it.
            this.DefineMetaProperties(new List<Guid>() { });
        }

        #region Classifications

        /// <summary>
        /// The parent is looked up from the environment on each read; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.MetaClassScope); }
            set { throw new NotImplementedException(); }
        }
 
        public override MetaClassTypes ClassType
        {
            // There is no Query flag here; the scopes derived from this type add it themselves.
            get { return MetaClassTypes.ExecutionMetaClass | MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
