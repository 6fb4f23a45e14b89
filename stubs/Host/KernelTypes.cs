// Stand-in for the host platform: kernel value types, enums and attributes the plug-ins use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Kernel
{
    public class CYVIVEXClassList<T> : List<T>
    {
        public CYVIVEXClassList() { }
        public CYVIVEXClassList(IEnumerable<T> items) : base(items) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ClassUIDAttribute : Attribute
    {
        public ClassUIDAttribute(string uid) { UID = new Guid(uid); }
        public Guid UID { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CyvivexSystemTypeAttribute : Attribute
    {
        public CyvivexSystemTypeAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class GeoInformation { }

    public interface IObjectUpdateInformation { }

    /// <summary>A background worker that performs queued tasks one after another.</summary>
    public class TaskWorker<T>
    {
        public virtual void OnStarting() { }

        protected virtual void PerformTask(T task) { }
    }
}
