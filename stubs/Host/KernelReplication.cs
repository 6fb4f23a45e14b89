// Stand-in for the host platform: replication of template objects into new copies (CYVIVEX.Kernel.Replication).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Kernel.Replication
{
    /// <summary>Copies an object into a new instance of the target class: the replication properties and the configured relations.</summary>
    public class InstanceReplication
    {
        public CYVIVEXEnvironment Environment { get; private set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual MetaClass TargetMetaClass { get; set; }

        protected void SetEnvironment(CYVIVEXEnvironment environment) { Environment = environment; }

        protected virtual CYVIVEXClassList<MetaProperty> ReplicationProperties() { return new CYVIVEXClassList<MetaProperty>(); }

        protected virtual List<ReplicationConfiguration.RelationReplicationItem> ReplicationRelations() { return new List<ReplicationConfiguration.RelationReplicationItem>(); }

        public ReplicationResult Replicate(RelationalObject source)
        {
            if (!Enabled || source == null || TargetMetaClass == null) return new ReplicationResult(null);
            RelationalObject copy = TargetMetaClass.CreateNewInstance() as RelationalObject;
            if (copy == null) return new ReplicationResult(null);
            foreach (MetaProperty property in ReplicationProperties())
                if (source.TryGetPropertyValue(property.Name, out object value)) copy.TrySetPropertyValue(property.Name, value);
            foreach (ReplicationConfiguration.RelationReplicationItem item in ReplicationRelations())
                item.RelationReplication?.Replicate(source, copy, this);
            return new ReplicationResult(copy);
        }
    }

    /// <summary>Copies the relations of one relationship from a source object to its copy, with their relation data.</summary>
    public class RelationReplication
    {
        public CYVIVEXEnvironment Environment { get; private set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual Relationship Relation { get; }

        protected void SetEnvironment(CYVIVEXEnvironment environment) { Environment = environment; }

        public virtual MetaClass GetTargetMetaClass() { return null; }

        protected virtual CYVIVEXClassList<MetaProperty> ReplicationProperties() { return new CYVIVEXClassList<MetaProperty>(); }

        protected virtual bool ForwardRelationDataReplicationEnabled(RelationalObject sourceParent, RelationalObject targetParent, RelationalObject sourceChild, Relationship relation, InstanceReplication targetReplication) { return true; }

        internal void Replicate(RelationalObject source, RelationalObject copy, InstanceReplication targetReplication)
        {
            Relationship relation = Relation;
            if (!Enabled || relation == null) return;
            foreach (BaseClass child in source.RelatedObjects(relation))
            {
                if (!(child is RelationalObject relational) || !ForwardRelationDataReplicationEnabled(source, copy, relational, relation, targetReplication)) continue;
                copy.AddRelation(relation, child);
                RelationData from = source.GetRelationDataObject(relation.Name ?? relation.UID.ToString(), child);
                RelationData to = copy.GetRelationDataObject(relation.Name ?? relation.UID.ToString(), child);
                foreach (MetaProperty property in ReplicationProperties())
                    if (from != null && from.TryGetValue(property.Name, out object value)) to.TrySetValue(property.Name, value);
            }
        }
    }

    public class ReplicationResult
    {
        public ReplicationResult(RelationalObject root) { Root = root; }

        public RelationalObject Root { get; }

        public bool Sucess() { return Root != null; }

        public CYVIVEXClassList<BaseClass> AllItems()
        {
            return Root == null ? new CYVIVEXClassList<BaseClass>() : new CYVIVEXClassList<BaseClass> { Root };
        }
    }

    public class ReplicationConfiguration
    {
        public class RelationReplicationItem
        {
            public RelationReplication RelationReplication { get; set; }
        }
    }
}
