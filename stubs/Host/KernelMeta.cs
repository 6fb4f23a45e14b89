// Stand-in for the host platform: meta classes, system design meta classes, meta properties,
// selective lists, relationships and queries, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;

namespace CYVIVEX.Kernel
{
    /// <summary>An object that can hold relations to other objects.</summary>
    public class RelationalObject : BaseClass { }

    /// <summary>A class of objects: its properties, its parent class and the type its instances are created as.</summary>
    public class MetaClass : RelationalObject
    {
        public virtual MetaClass Inheritance { get; set; }
        public virtual MetaClassTypes ClassType { get; set; }

        /// <summary>The type instances are created as (set from the definitions' runtime type name).</summary>
        public Type RuntimeType { get; set; }
        public string RuntimeTypeName { get; set; }

        public List<Guid> MetaPropertyUIDs { get; } = new List<Guid>();
        public List<Guid> ClassificationUIDs { get; } = new List<Guid>();
        public Guid ModuleId { get; private set; }
        internal readonly Dictionary<Guid, Dictionary<string, bool>> RelationPropertyValues = new Dictionary<Guid, Dictionary<string, bool>>();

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

        public virtual void DefineMetaProperties(List<Guid> metaProperties) { MetaPropertyUIDs.AddRange(metaProperties); }

        protected void DefineMetaProperties(CYVIVEXClassList<MetaProperty> metaProperties) { MetaPropertyUIDs.AddRange(metaProperties.Select(mp => mp.UID)); }

        protected void DefineClassifications(IEnumerable<Guid> classifications) { ClassificationUIDs.AddRange(classifications); }

        /// <summary>Sets a flag (e.g. SystemStrings.SELECTABLE) on the relation between this class and one of its properties.</summary>
        protected void SetRelationPropertyValue(Guid metaPropertyUID, string name, bool value)
        {
            if (!RelationPropertyValues.TryGetValue(metaPropertyUID, out Dictionary<string, bool> values))
                RelationPropertyValues[metaPropertyUID] = values = new Dictionary<string, bool>();
            values[name] = value;
        }

        protected virtual MetaClass DeliverMetaMetaClassInstance() { return Environment?.GetSystemMetaClass(SystemObjects.MetaMetaClass); }

        protected virtual bool DetermineValueChangeLogActive(MetaProperty mProperty) { return false; }

        public bool IsSubClassOf(MetaClass other)
        {
            if (other == null) return false;
            int depth = 0;
            for (MetaClass mc = this; mc != null && depth < 64; mc = mc.Inheritance, depth++)
            {
                if (mc.UID == other.UID) return true;
            }
            return false;
        }

        /// <summary>The meta properties of this class and the classes it derives from.</summary>
        public IEnumerable<MetaProperty> AllMetaProperties
        {
            get
            {
                List<MetaProperty> result = new List<MetaProperty>();
                int depth = 0;
                for (MetaClass mc = this; mc != null && depth < 64; mc = mc.Inheritance, depth++)
                {
                    foreach (Guid uid in mc.MetaPropertyUIDs)
                    {
                        MetaProperty mp = Environment?.CYVIVEXDataFactory().MetaProperty(uid);
                        if (mp != null && !result.Contains(mp)) result.Add(mp);
                    }
                }
                return result;
            }
        }

        /// <summary>A property of this class by name; the platform's own NAME, DESCR and NAMESPACE belong to every class, FILTEROBJECT to every query class.</summary>
        public MetaProperty GetMetaProperty(string name)
        {
            MetaProperty property = AllMetaProperties.FirstOrDefault(mp => mp.Name == name);
            if (property == null && (name == "NAME" || name == "DESCR" || name == "NAMESPACE" || name == Query.FILTEROBJECT && typeof(Query).IsAssignableFrom(Environment?.ResolveRuntimeType(this))))
                property = Environment?.CYVIVEXDataFactory().MetaProperty(CYVIVEX.Data.SystemDefinitions.HostUids.Property(name));
            return property;
        }

        public RelationalObject CreateNewInstance(Guid? uid = null, bool withDefaults = true)
        {
            return Environment.CreateObject(this, uid ?? Guid.NewGuid()) as RelationalObject;
        }

        /// <summary>The stored object with this UID, or a new unsaved instance of this class with it.</summary>
        public RelationalObject GetOrCreateInstance(Guid uid)
        {
            if (Environment.Objects.TryGetValue(uid, out BaseClass existing)) return existing as RelationalObject;
            return Environment.CreateObject(this, uid) as RelationalObject;
        }

        public RelationalObject CreateTemporaryInstance()
        {
            return Environment.CreateObject(this, Guid.NewGuid()) as RelationalObject;
        }

        /// <summary>The source object as an instance of this (more special) class: same UID and relations, a copy of its values; saving it replaces the source.</summary>
        public BaseClass CloneSpecializedInstance(BaseClass source)
        {
            BaseClass clone = Environment.CreateObject(this, source.UID);
            foreach (string name in source.PropertyNames)
            {
                if (source.TryGetPropertyValue(name, out object value)) clone.TrySetPropertyValue(name, value);
            }
            return clone;
        }

        /// <summary>A new meta class deriving from this one; an interface class derives an interface administration.</summary>
        public MetaClass CreateNewDerivate(Guid uid)
        {
            bool isInterface = IsInterfaceClass();
            Type type = MetaClass == null ? null : Environment.ResolveRuntimeType(MetaClass);
            if (type == null || !typeof(MetaClass).IsAssignableFrom(type))
                type = isInterface ? typeof(CYVIVEX.Interface.InterfaceAdministration) : this is CYVIVEX.Interface.MetaProxy ? typeof(CYVIVEX.Interface.MetaProxy) : typeof(MetaClass);
            MetaClass derivate = (MetaClass)Activator.CreateInstance(type, true);
            derivate.UID = uid;
            derivate.Environment = Environment;
            derivate.MetaClass = isInterface ? CYVIVEX.Interface.InterfaceAdministration.SystemMetaClass(Environment) : MetaClass;
            derivate.Inheritance = this;
            derivate.ClassType = ClassType;
            return derivate;
        }

        internal bool IsInterfaceClass()
        {
            int depth = 0;
            for (MetaClass mc = this; mc != null && depth < 64; mc = mc.Inheritance, depth++)
            {
                if ((mc.ClassType & (MetaClassTypes.Interface | MetaClassTypes.ExecutionMetaClass)) != 0) return true;
                foreach (SystemObjects so in new[] { SystemObjects.CLASS_INTERFACE_SEND, SystemObjects.InterfaceMigrateKernel, SystemObjects.InterfaceAdministration, SystemObjects.COMOS_IF_ADMIN, SystemObjects.Root_Object_Executable_Class })
                    if (mc.UID == CYVIVEXEnvironment.SystemObjectUID(so)) return true;
            }
            return false;
        }

        public CYVIVEXClassList<BaseClass> Instances()
        {
            return new CYVIVEXClassList<BaseClass>(Environment.InstancesOf(this));
        }

        public CYVIVEXClassList<BaseClass> AllInstances(object filter = null)
        {
            return Instances();
        }

        /// <summary>The meta classes deriving from this one (not itself).</summary>
        public CYVIVEXClassList<MetaClass> AllDerivates()
        {
            return new CYVIVEXClassList<MetaClass>(Environment.Objects.Values.ToList().OfType<MetaClass>().Where(mc => mc != this && mc.IsSubClassOf(this)));
        }

        public bool IsDerivateOf(MetaClass other) { return IsSubClassOf(other); }

        /// <summary>How many steps up the inheritance the other class is (adds to depth); false when it is not an ancestor.</summary>
        public bool CalculateInheritanceDepth(MetaClass ancestor, ref int depth)
        {
            int steps = 0;
            for (MetaClass mc = this; mc != null && steps < 64; mc = mc.Inheritance, steps++)
            {
                if (ancestor != null && mc.UID == ancestor.UID)
                {
                    depth += steps;
                    return true;
                }
            }
            return false;
        }

        public void SetMetaClassId(Guid? metaClassUID)
        {
            m_metaClassUID = metaClassUID;
            MetaClass = null;
        }

        /// <summary>The class's name, namespace and description as its code gives them.</summary>
        protected string CodedName { get { return Name; } set { Name = value; } }
        protected string CodedNamespace { get { return Namespace; } set { Namespace = value; } }
        protected string CodedDescription { get { return Description; } set { Description = value; } }

        /// <summary>The objects of this class and the classes derived from it.</summary>
        public CYVIVEXClassList<BaseClass> AllChilds()
        {
            return Instances();
        }
    }

    /// <summary>A meta class a plug-in defines: UID, names, module and properties are set in its constructor.</summary>
    public class SystemDesignMetaClass : MetaClass
    {
        public static MetaClass GetSystemClassification(CYVIVEXEnvironment environment, Guid uid)
        {
            return environment.CYVIVEXDataFactory().MetaClass(uid);
        }
    }

    /// <summary>A meta proxy a plug-in defines.</summary>
    public class SystemDesignMetaProxy : CYVIVEX.Interface.MetaProxy { }

    /// <summary>A property of a meta proxy.</summary>
    public class SystemDesignMetaProxyProperty : CYVIVEX.Interface.MetaProxyProperty
    {
        public SystemDesignMetaProxyProperty(CYVIVEXEnvironment environment, Guid uid, string name, string nameSpace, PropertyTypes type, params Guid[] relatedUIDs)
        {
            Environment = environment;
            UID = uid;
            Name = name;
            Namespace = nameSpace;
            PropertyType = type;
        }
    }

    /// <summary>A classification: a meta class other classes name to get its properties and behaviour.</summary>
    public class SystemClassification : SystemDesignMetaClass
    {
        public SystemClassification() { }

        public SystemClassification(Guid uid, CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(uid, environment);
        }

        public virtual string InheritanceString(string inheritance) { return inheritance; }
    }

    /// <summary>A property of a meta class: its name, type and, for links and selections, what it refers to.</summary>
    public class MetaProperty : RelationalObject
    {
        public PropertyTypes PropertyType { get; set; }
        public MetaClass MetaAttribute { get; set; }
        public Guid? MetaReferenceID { get; private set; }
        public Guid? SelectiveListUID { get; private set; }
        public bool IsSignature { get; set; }
        public int StringLen { get; private set; }
        public PropertyIndexTypes IndexType { get; set; }

        public void SetMetaReferenceID(Guid referenceUID) { MetaReferenceID = referenceUID; }
        public void SetSelectiveList(Guid selectiveListUID) { SelectiveListUID = selectiveListUID; }
        public void SetStringLen(int length) { StringLen = length; }
        public void SetMetaClassId(Guid? metaClassUID)
        {
            m_metaClassUID = metaClassUID;
            MetaClass = null;
        }

        public bool MultiLanguage
        {
            get { return TryGetPropertyValue("MULTI_LANGUAGE", out bool v) && v; }
            set { TrySetPropertyValue("MULTI_LANGUAGE", value); }
        }

        public bool ReadOnly { get; set; }

        public void SetMultiLanguage(bool multilingual) { MultiLanguage = multilingual; }

        /// <summary>A range property: its value has a minimum (index 0) and a maximum (index 1).</summary>
        public bool IsMinMaxProperty() { return TryGetPropertyValue("MINMAX", out bool v) && v; }
    }

    public class SystemDesignMetaProperty : MetaProperty
    {
        public static SystemDesignMetaProperty CreateSystemDesignMetaProperty(CYVIVEXEnvironment environment, PropertyTypes type, string name, string nameSpace, Guid uid, bool multiLanguage = false, int orderID = 0, bool readOnly = false)
        {
            SystemDesignMetaProperty mp = new SystemDesignMetaProperty { Environment = environment, UID = uid, Name = name, Namespace = nameSpace, PropertyType = type, ReadOnly = readOnly };
            mp.MultiLanguage = multiLanguage;
            return mp;
        }

        public static SystemDesignMetaProperty CreateSystemDesignMetaProperty(CYVIVEXEnvironment environment, PropertyTypes type, string name, Guid? uid, bool multiLanguage = false, int orderID = 0, bool readOnly = false)
        {
            return CreateSystemDesignMetaProperty(environment, type, name, null, uid ?? Guid.NewGuid(), multiLanguage, orderID, readOnly);
        }

        public static SystemDesignMetaProperty CreateStringSystemDesignMetaProperty(CYVIVEXEnvironment environment, string name, string nameSpace, Guid uid, bool multiLanguage = false, int orderID = 0, int length = 0)
        {
            SystemDesignMetaProperty mp = CreateSystemDesignMetaProperty(environment, PropertyTypes.String, name, nameSpace, uid, multiLanguage, orderID);
            mp.SetStringLen(length);
            return mp;
        }
    }

    /// <summary>A list of selectable values; built from an enum's members or filled by hand.</summary>
    public class SelectiveList : BaseClass
    {
        public List<KeyValuePair<string, object>> Items { get; } = new List<KeyValuePair<string, object>>();
    }

    /// <summary>A relationship definition: the name relations between objects are stored under; rel[name] is one of its settings.</summary>
    public class Relationship : RelationalObject
    {
        public BaseProperty this[string name] { get { return new BaseProperty(this, name); } }
    }

    /// <summary>A reference definition: which class a link property may point at.</summary>
    public class Reference : RelationalObject
    {
        public MetaClass TargetMetaClass
        {
            get { return GetLinkedObject(SystemStrings.ReferenceClientClassUID) as MetaClass ?? (TryGetPropertyValue(SystemStrings.ReferenceClientClassUID, out Guid? uid) && uid.HasValue ? Environment?.CYVIVEXDataFactory().MetaClass(uid.Value) : null); }
            set { TrySetPropertyValue<Guid?>(SystemStrings.ReferenceClientClassUID, value?.UID); }
        }
    }

    /// <summary>The platform's own query properties.</summary>
    public static class QueryMetaProperties
    {
        public static readonly Guid PROPERTY_UID_FILTEROBJECT = CYVIVEX.Data.SystemDefinitions.HostUids.Property(Query.FILTEROBJECT);
    }

    /// <summary>
    /// A query over the stored objects of its filter class: every criterion must match the
    /// object's property value.
    /// </summary>
    public class Query : ContentClass
    {
        readonly List<Criterion> m_criteria = new List<Criterion>();

        class Criterion
        {
            public string Property;
            public object Value;
            public QuerySearchItemOperator Operator;
        }

        /// <summary>The platform's property holding a query's filter class.</summary>
        public const string FILTEROBJECT = "FILTEROBJECT";

        public MetaClass FilterClass
        {
            get { return GetLinkedObject(FILTEROBJECT) as MetaClass; }
            set { SetLinkedObject(FILTEROBJECT, value); }
        }

        public int Limit { get; set; }

        public static Query CreateTemporaryInstance(CYVIVEXEnvironment environment, MetaClass filterClass)
        {
            if (environment == null || filterClass == null) return null;
            Query query = new Query { Environment = environment };
            query.FilterClass = filterClass;
            return query;
        }

        public void AddSearchCriterion(string property, object value)
        {
            AddSearchCriterion(property, -1, value, QuerySearchItemOperator.Equal);
        }

        public void AddSearchCriterion(string property, int index, object value, QuerySearchItemOperator op = QuerySearchItemOperator.Equal)
        {
            m_criteria.Add(new Criterion { Property = property, Value = value, Operator = op });
        }

        public void AddSearchCriterion<T>(string property, int index, T value, QuerySearchItemOperator op, bool caseSensitive)
        {
            AddSearchCriterion(property, index, (object)value, op);
        }

        public void AddSearchCriterion<T>(string property, T value)
        {
            AddSearchCriterion(property, -1, (object)value, QuerySearchItemOperator.Equal);
        }

        public virtual CYVIVEXClassList<BaseClass> Evaluate() { return EvaluateRowCollection(); }

        protected virtual CYVIVEXClassList<BaseClass> EvaluateRowCollection()
        {
            CYVIVEXClassList<BaseClass> result = new CYVIVEXClassList<BaseClass>();
            if (FilterClass == null || Environment == null) return result;
            foreach (BaseClass candidate in Environment.InstancesOf(FilterClass))
            {
                if (m_criteria.All(c => Matches(candidate, c))) result.Add(candidate);
                if (Limit > 0 && result.Count >= Limit) break;
            }
            return result;
        }

        static bool Matches(BaseClass candidate, Criterion criterion)
        {
            candidate.TryGetPropertyValue(criterion.Property, out object actual);
            object expected = criterion.Value;
            if (actual is BaseClass linked) actual = linked.UID;
            if (expected is BaseClass expectedObject) expected = expectedObject.UID;
            switch (criterion.Operator)
            {
                case QuerySearchItemOperator.IsNULL: return actual == null;
                case QuerySearchItemOperator.LessThan:
                    return actual is IComparable comparable && expected != null && comparable.CompareTo(System.Convert.ChangeType(expected, actual.GetType())) < 0;
                default:
                    if (actual == null || expected == null) return actual == null && expected == null;
                    if (actual.Equals(expected)) return true;
                    return string.Equals(System.Convert.ToString(actual, System.Globalization.CultureInfo.InvariantCulture), System.Convert.ToString(expected, System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }
        }

        protected virtual Query DeliverNewWorkingInstance() { return this; }
    }

    /// <summary>One stored search condition of a query.</summary>
    public class QueryItem : ContentClass
    {
        public string FilterValue { get; set; }
        public int Index { get; set; }
        public bool IsNull { get; set; }
        public bool LikeComparison { get; set; }
        public bool LogicalAnd { get; set; }
        public ComparisonOperator Operator { get; set; }

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(CYVIVEX.Data.SystemDefinitions.QueryItemMetaClass.UID);
        }
    }

    /// <summary>The login an interface administration uses for its external system.</summary>
    public class ServiceLogin : ContentClass { }

    /// <summary>A login with user name and password (kept as given; the platform's encryption is not part of this stand-in).</summary>
    public class BasicAuthServiceLogin : ServiceLogin
    {
        public static readonly Guid METACLASS_UID = CYVIVEX.Data.SystemDefinitions.HostUids.Class("BASIC_AUTH_SERVICE_LOGIN");

        public virtual string UserName
        {
            get { return TryGetPropertyValue("USERNAME", out string v) ? v : null; }
            set { TrySetPropertyValue("USERNAME", value); }
        }

        public void SetPassword(string password) { TrySetPropertyValue("PASSWORD", password); }

        public string GetDecryptedPassword() { return TryGetPropertyValue("PASSWORD", out string v) ? v : null; }
    }

    public class Login : ContentClass
    {
        public virtual string LOGINNAME
        {
            get { return TryGetPropertyValue("LOGINNAME", out string v) ? v : null; }
            set { TrySetPropertyValue("LOGINNAME", value); }
        }

        public virtual string OS_TYPES
        {
            get { return TryGetPropertyValue("OS_TYPES", out string v) ? v : null; }
            set { TrySetPropertyValue("OS_TYPES", value); }
        }

        public virtual string Password
        {
            get { return TryGetPropertyValue("PASSWORD", out string v) ? v : null; }
            set { TrySetPropertyValue("PASSWORD", value); }
        }
    }

    /// <summary>A group of logins; its members are related under SYSREL_GROUP_LOGIN.</summary>
    public class UserGroup : ContentClass
    {
        public CYVIVEXClassList<Login> Logins()
        {
            return new CYVIVEXClassList<Login>(RelatedObjects("SYSREL_GROUP_LOGIN").OfType<Login>());
        }
    }

    /// <summary>An action offered on objects: the host creates the method owner's instance and calls its method.</summary>
    public class CYVIVEXAction : ContentClass
    {
        public virtual string METHODOWNER
        {
            get { return TryGetPropertyValue("METHODOWNER", out string v) ? v : null; }
            set { TrySetPropertyValue("METHODOWNER", value); }
        }

        public virtual string METHODNAME
        {
            get { return TryGetPropertyValue("METHODNAME", out string v) ? v : null; }
            set { TrySetPropertyValue("METHODNAME", value); }
        }

        public virtual bool RunOnInstances
        {
            get { return TryGetPropertyValue("RUNONINSTANCES", out bool v) && v; }
            set { TrySetPropertyValue("RUNONINSTANCES", value); }
        }

        public virtual bool IsApplicable(BaseClass obj) { return true; }

        /// <summary>Runs the action on the object as the host does: creates the owner's instance and calls ExecuteMethod.</summary>
        public void Execute(BaseClass obj)
        {
            Type ownerType = Environment.GetTypeFromAssemblies(METHODOWNER);
            ExecuteMethod(CreateOwnerInstance(ownerType, obj), obj);
        }

        /// <summary>Calls the method named METHODNAME on the owner instance.</summary>
        protected virtual void ExecuteMethod(object instance, BaseClass obj)
        {
            instance?.GetType().GetMethod(METHODNAME)?.Invoke(instance, new object[0]);
        }

        /// <summary>An instance of the owner type, built with the object when a constructor takes it.</summary>
        protected object CreateOwnerInstance(Type ownerType, BaseClass obj)
        {
            if (ownerType == null) return null;
            foreach (System.Reflection.ConstructorInfo ctor in ownerType.GetConstructors())
            {
                System.Reflection.ParameterInfo[] parameters = ctor.GetParameters();
                if (parameters.Length == 1 && obj != null && parameters[0].ParameterType.IsInstanceOfType(obj)) return ctor.Invoke(new object[] { obj });
            }
            return ownerType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(ownerType) : null;
        }
    }

    /// <summary>A language of the system (SYSTEM_LANGUAGE): its index among the platform's languages.</summary>
    public class Language : RelationalObject
    {
        public int OrderID
        {
            get { return TryGetPropertyValue("ORDERID", out int v) ? v : 0; }
            set { TrySetPropertyValue("ORDERID", value); }
        }
    }
}
