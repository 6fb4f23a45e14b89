/*
 * Describes how a DalvavoProjectQuery is replicated. Five named properties are copied, and its
 * query item relation data is carried along through a QueryItemRelationDataReplication.
 */
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Replication;

namespace CYVIVEX.DALVAVO.Utils
{
    public class DalvavoProjectQueryReplication : MATAPInstanceReplication
    {
        public DalvavoProjectQueryReplication(CYVIVEXEnvironment e) : base(e) { }

        protected override CYVIVEXClassList<MetaProperty> ReplicationProperties()
        {
            // The properties are looked up by name on the query's system meta class.
            return FindMetaProperties(DalvavoProjectQuery.SystemMetaClass(Environment), new string[] {
                "FILTEROBJECT",
                "NAME",
                "DESCR",
                "CHILDAREATEMPLATE_NAME",
                "LIMIT",
            });
        }

        protected override List<ReplicationConfiguration.RelationReplicationItem> ReplicationRelations()
        {
            return new List<ReplicationConfiguration.RelationReplicationItem>() {
                    new ReplicationConfiguration.RelationReplicationItem()
                    {
                         RelationReplication = new QueryItemRelationDataReplication( Environment),
                    }
                };
        }

        /// <summary>
        /// The setter ignores writes, so this replication cannot be switched off.
        /// </summary>
        public override bool Enabled { get => true; set { } }

        /// <summary>
        /// The meta class is resolved from the environment on every read, and assignments are
        /// ignored.
        /// </summary>
        public override MetaClass TargetMetaClass { get => DalvavoProjectQuery.SystemMetaClass(Environment); set { } }
    }
}
