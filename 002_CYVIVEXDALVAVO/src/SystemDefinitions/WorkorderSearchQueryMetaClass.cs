/*
 * Defines the WORKORDER_SEARCH_QUERY system metaclass, built on the platform's base query system
 * metaclass and adding one contractor property. The constructor takes only the environment and
 * sets the identifier, strings and module id before attaching that property. It needs no parent
 * parameter, since Inheritance looks up the base query class through Environment on every read.
 * ClassType reports Type2 and TranslationDummy without Dynamic or View.
 */
using System;

using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class WorkorderSearchQueryMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "WORKORDER_SEARCH_QUERY";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Workorder Search Query";
        #endregion

        #region Constructors
        public WorkorderSearchQueryMetaClass(CYVIVEXEnvironment environment) : base()
        {
            InitUidAndEnvironment(GuidUtility.WORKORDER_SEARCH_QUERY_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Uses the fully qualified List type, since System.Collections.Generic is not imported
            // in this file.
            DefineMetaProperties(new System.Collections.Generic.List<Guid>()
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR
            });
        }
        #endregion

        #region BaseMetaClass Overrides

        public override MetaClass Inheritance
        {
            get
            {
                return Environment.GetSystemMetaClass(SystemObjects.BaseQuery);
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy; }
            set { }
        }
        #endregion
    }
}
