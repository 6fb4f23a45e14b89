// Stand-in for the host platform: system events, the platform's log entries kept as objects.
using System;
using CYVIVEX.Content;

namespace CYVIVEX.Kernel
{
    public enum SystemEventLevel { Standard, Warning, Error }

    /// <summary>A log entry kept as an object: level, description and the object it is about.</summary>
    public class SystemEvent : ContentClass
    {
        public SystemEventLevel Level
        {
            get { return TryGetPropertyValue("LEVEL", out SystemEventLevel v) ? v : SystemEventLevel.Standard; }
            set { TrySetPropertyValue("LEVEL", value); }
        }

        public ContentClass Owner
        {
            get { return GetLinkedObject("LK_OWNER") as ContentClass; }
            set { SetLinkedObject("LK_OWNER", value); }
        }

        /// <summary>A new (unsaved) event of the meta class.</summary>
        public static SystemEvent Create(MetaClass metaClass, SystemEventLevel level, string description, ContentClass owner = null)
        {
            SystemEvent systemEvent = metaClass?.CreateNewInstance() as SystemEvent;
            if (systemEvent != null)
            {
                systemEvent.Level = level;
                systemEvent.Description = description;
                systemEvent.Owner = owner;
            }
            return systemEvent;
        }
    }
}
