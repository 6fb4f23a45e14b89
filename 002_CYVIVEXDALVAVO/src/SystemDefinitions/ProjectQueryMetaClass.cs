using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;


namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cProjectQueryMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class ProjectQueryMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings, so renaming them changes
        /// how the type is registered with the host.
        /// </summary>
        private const string NAME = "MATAP_PROJECT_QUERY";
        private const string NAMESPACE = "System.Matap.Query";
        private const string DESCRIPTION = "Matap Project Queries";
        private QueryMetaClass _parent;

        /// <summary>
        /// This constructor construct a <see cref="cProjectQueryMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public ProjectQueryMetaClass(CYVIVEXEnvironment environment, QueryMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_PROJECT_QUERY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            _parent = parent;
            // The template flag, the child area template and the limit sit alongside the
            // engineering and turnaround project links, so every project query carries all five
            // properties.
            this.DefineMetaProperties(new List<Guid>() {
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                 DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE
                ,DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE 
                ,DalvaVoMetaProperties.PROPERTY_UID_LIMIT 
            });

            // The child area template classification matches PROPERTY_UID_CHILDAREATEMPLATE in the
            // property list above; removing one without the other leaves them out of step.
            this.DefineClassifications(new List<Guid>() { GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID});
        }
        #region Classifications

        /// <summary>
        /// The parent comes only from the constructor; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return _parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // Query, execution and notify flags are combined, so the host handles this type as a
            // runnable query.
            get { return MetaClassTypes.Query | MetaClassTypes.ExecutionMetaClass | MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
