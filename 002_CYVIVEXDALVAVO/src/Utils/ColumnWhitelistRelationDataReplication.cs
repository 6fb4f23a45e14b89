/*
 * Configures relation replication for the column whitelist relation. The relation and the target
 * meta class are both fetched by fixed UIDs, and only the MP_PRELOAD property is copied.
 */
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Replication;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO.Utils
{
    public class ColumnWhitelistRelationDataReplication : RelationReplication
    {
        public ColumnWhitelistRelationDataReplication(CYVIVEXEnvironment e) { SetEnvironment(e); }

        /// <summary>
        /// GetOrCreateInstance creates the relation instance when it is absent, so the first read
        /// of this getter can add it.
        /// </summary>
        public override Relationship Relation { get { return Environment.GetSystemMetaClass(SystemObjects.RELATION).GetOrCreateInstance(GuidUtility.RELATION_COLUMN_WHITELIST_UID) as Relationship; } }

        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            return MATAPInstanceReplication.FindMetaProperties(GetTargetMetaClass(), new string[] {"MP_PRELOAD" });          
        }

        public override bool Enabled { get => true; set { } }

        public override MetaClass GetTargetMetaClass()
        {
            return Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COLUMN_WHITELIST_RELATIONDATA_UID);
        }
    }
}
