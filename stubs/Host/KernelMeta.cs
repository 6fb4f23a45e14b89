// Stand-in for the host platform: meta classes, system design meta classes and meta properties.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;

namespace CYVIVEX.Kernel
{
    [Flags]
    public enum MetaClassTypes : long
    {
        None = 0
    }

    public class MetaClass : BaseClass
    {
        public virtual MetaClass Inheritance { get; set; }
        public virtual MetaClassTypes ClassType { get; set; }
    }

    public class SystemDesignMetaClass : MetaClass
    {
        public Guid ModuleId { get; private set; }
        public string Namespace { get; private set; }
        public List<Guid> MetaPropertyUIDs { get; } = new List<Guid>();
        public List<Guid> ClassificationUIDs { get; } = new List<Guid>();

        protected void InitUidAndEnvironment(Guid uid, CYVIVEXEnvironment environment)
        {
            UID = uid;
            Environment = environment;
        }

        protected void InitStrings(string name, string nameSpace, string description)
        {
            Name = name;
            Namespace = nameSpace;
            Description = description;
        }

        protected void SetModuleId(Guid moduleId) { ModuleId = moduleId; }

        protected void DefineMetaProperties(IEnumerable<Guid> metaProperties) { MetaPropertyUIDs.AddRange(metaProperties); }

        protected void DefineClassifications(IEnumerable<Guid> classifications) { ClassificationUIDs.AddRange(classifications); }

        protected virtual MetaClass DeliverMetaMetaClassInstance() { return Environment?.GetSystemMetaClass(SystemObjects.MetaMetaClass); }

        protected virtual bool DetermineValueChangeLogActive(MetaProperty mProperty) { return false; }
    }

    public class SystemDesignMetaProxy : MetaClass { }

    public class SystemClassification : SystemDesignMetaClass { }

    public enum PropertyTypes { None }

    public class MetaProperty : BaseClass { }

    public class SystemDesignMetaProperty : MetaProperty { }

    public class SelectiveList : BaseClass { }

    public class Query : ContentClass
    {
        public virtual CYVIVEXClassList<BaseClass> Evaluate() { return EvaluateRowCollection(); }

        protected virtual CYVIVEXClassList<BaseClass> EvaluateRowCollection() { return new CYVIVEXClassList<BaseClass>(); }

        protected virtual Query DeliverNewWorkingInstance() { return this; }
    }

    public class RelationalObject : ContentClass { }

    public class Relationship : MetaClass { }

    public class Login : ContentClass { }

    public class UserGroup : ContentClass { }

    public class CYVIVEXAction : ContentClass
    {
        public virtual string METHODOWNER
        {
            get { return TryGetPropertyValue("METHODOWNER", out string v) ? v : null; }
            set { TrySetPropertyValue("METHODOWNER", value); }
        }

        public virtual bool IsApplicable(BaseClass obj) { return true; }

        protected virtual void ExecuteMethod(object instance, BaseClass obj) { }

        protected object CreateOwnerInstance(Type ownerType, BaseClass obj)
        {
            return ownerType == null ? null : Activator.CreateInstance(ownerType);
        }
    }

    public class QueryItem : ContentClass { }

    public class Language { }
}
