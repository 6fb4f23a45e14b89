// Stand-in for the host platform: replication of objects from a template into a target (CYVIVEX.Kernel.Replication).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Kernel.Replication
{
    public class InstanceReplication
    {
        public InstanceReplication(CYVIVEXEnvironment environment) { Environment = environment; }
        public CYVIVEXEnvironment Environment { get; }
        public virtual bool Enabled { get; set; } = true;
        public virtual MetaClass TargetMetaClass { get; set; }
        protected virtual CYVIVEXClassList<MetaProperty> ReplicationProperties() { return new CYVIVEXClassList<MetaProperty>(); }
        protected virtual List<ReplicationConfiguration.RelationReplicationItem> ReplicationRelations() { return new List<ReplicationConfiguration.RelationReplicationItem>(); }
    }

    public class RelationReplication
    {
        public RelationReplication(CYVIVEXEnvironment environment) { Environment = environment; }
        public CYVIVEXEnvironment Environment { get; }
        public virtual bool Enabled { get; set; } = true;
        public virtual Relationship Relation { get; }
        public virtual MetaClass GetTargetMetaClass() { return null; }
        protected virtual CYVIVEXClassList<MetaProperty> ReplicationProperties() { return new CYVIVEXClassList<MetaProperty>(); }
        protected virtual bool ForwardRelationDataReplicationEnabled(RelationalObject sourceParent, RelationalObject targetParent, RelationalObject sourceChild, Relationship relation, InstanceReplication targetReplication) { return true; }
    }

    public class ReplicationResult { }

    public class ReplicationConfiguration
    {
        public class RelationReplicationItem
        {
            public RelationReplication RelationReplication { get; set; }
        }
    }
}
