/*
 * Defines a filter-type system design meta class for queries that inherits from the environment's
 * component class; the constructor sets its fixed UID, strings and plugin module and defines an
 * empty meta property list, so the class adds no properties of its own.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using System.Collections.Generic;
    using CYVIVEX.Kernel;

    public class QueryMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "MATAP_QUERY";
        private const string NAMESPACE = "System.Matap.Query";
        private const string DESCRIPTION = "Matap Queries";

        public QueryMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_QUERY_MC_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            DefineMetaProperties(new List<System.Guid>());
        }

        public override MetaClass Inheritance
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.CLASS_COMPONENT); }
            set => throw new System.NotImplementedException();
        }

        /// <summary>
        /// Assigned values are ignored; the type is always filter.
        /// </summary>
        public override MetaClassTypes ClassType { get => MetaClassTypes.CLASS_CLASS_TYPE_FILTER; set { } }
    }
}
