using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cQueryScopeMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class QueryScopeMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this scope
        /// type to the host.
        /// </summary>
        private const string NAME = "MATAP_QUERY_SCOPE";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Query Scopes";
        /// <summary>
        /// This constructor construct a <see cref="cQueryScopeMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public QueryScopeMetaClass(CYVIVEXEnvironment environment){
            // The environment must be set here, because Inheritance reads it later to find the
            // parent.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_QUERY_SCOPE_UID, environment);
	        this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // The list is empty, so this type adds no properties of its own.
            this.DefineMetaProperties(new List<Guid>() {});
	    }
        #region Classifications

        /// <summary>
        /// The parent is the host's query scoped list base, looked up on each read; the setter
        /// throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.BaseQueryScopedList); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // The Query flag is set here, unlike the metaclass scope, which has no Query flag.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
