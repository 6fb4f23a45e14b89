/*
 * Defines the offline-query meta class. The constructor sets its identity, strings and module,
 * adds the one meta property and the one classification from OfflineQueryClassification, and
 * stores the query parent that Inheritance returns.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cOfflineQueryMetaClass"/>
    /// </summary>
    public class OfflineQueryMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "MATAP_OFFLINE_QUERY";
        private const string NAMESPACE = "System.Matap.Query";
        private const string DESCRIPTION = "Matap Offline Queries";
        private QueryMetaClass _parent;

        /// <summary>
        /// This constructor construct a <see cref="cOfflineQueryMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public OfflineQueryMetaClass(CYVIVEXEnvironment environment, QueryMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_OFFLINE_QUERY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            // Stored without a null check, so a null parent makes Inheritance return null.
            _parent = parent;
            this.DefineMetaProperties(new List<Guid>() {
                OfflineQueryClassification.METAPROP_GUID
            });

            this.DefineClassifications(new List<Guid>() {OfflineQueryClassification.GUID});
        }
        #region Classifications

        public override MetaClass Inheritance
        {
            get { return _parent; }
            // Throws, so the parent can only be set through the constructor.
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // Flags ExecutionMetaClass and WithNotify without Query, and the setter ignores any
            // assigned value.
            get { return MetaClassTypes.ExecutionMetaClass | MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
