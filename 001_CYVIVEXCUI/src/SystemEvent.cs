/*
 * Records an interface event as a system event object. Create picks the import-conflict meta class
 * for Import and the export-conflict meta class for any other direction, then delegates to the
 * kernel's creation method. Properties link the event to its execution and proxy. They also store
 * the property name and index, the value on each side and the action, and return null, 0 or
 * Undefined when a value is missing.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Service;

namespace CYVIVEX.CUI
{
    public class SystemEvent : CYVIVEX.Kernel.SystemEvent
    {
        /// <summary>
        /// Returns null when no environment is given.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.CUI_SYSTEM_EVENT);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the environment is null, the meta class is not found, or the created
        /// object is not this SystemEvent type.
        /// </summary>
        public static SystemEvent Create(CYVIVEXEnvironment environment, ComosProxy.ImportDirection direction, SystemEventLevel level, string descr, CYVIVEX.Content.ContentClass owner=null)
        {
            if (environment != null)
            {
                MetaClass mc = null;
                switch (direction)
                {
                    // Only Import maps to import conflicts. Every other direction value uses
                    // export conflicts.
                    case ComosProxy.ImportDirection.Import:
                        {
                            mc = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.IMPORT_CONFLICTS);
                            break;
                        }
                    default:
                        {
                            mc = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.EXPORT_CONFLICTS);
                            break;
                        }
                }
                if(mc != null)
                {
                    return Create(mc, level, descr, owner) as SystemEvent;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null when the linked object is missing or is not a ComosInterfaceExecution.
        /// </summary>
        public ComosInterfaceExecution Execution 
        {
            get
            {
                return this.GetLinkedObject(ComosNames.LOG_LK_IF_EXECUTION) as ComosInterfaceExecution; 
            }
            set
            {
                SetLinkedObject(ComosNames.LOG_LK_IF_EXECUTION, value);
            }
        }
        public ComosProxy Proxy 
        {
            get
            {
                return this.GetLinkedObject(ComosNames.LOG_LK_PROXY) as ComosProxy; 
            }   
            set
            {
                SetLinkedObject(ComosNames.LOG_LK_PROXY, value);
            }
        }
        public string PropertyName
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.LOG_PROPERTY_NAME, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.LOG_PROPERTY_NAME, value);
            }
        }

        /// <summary>
        /// Returns 0 when the index is unset or cannot be read as an int.
        /// </summary>
        public int PropertyIndex
        {
            get
            {
                int result;
                if (TryGetPropertyValue(ComosNames.LOG_PROPERTY_INDEX, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue(ComosNames.LOG_PROPERTY_INDEX, value);
            }
        }

        public string ValueComos
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.LOG_VALUE_COMOS, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.LOG_VALUE_COMOS, value);
            }
        }

        public string ValueCyvivex
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.LOG_VALUE_CYVIVEX, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.LOG_VALUE_CYVIVEX, value);
            }
        }

        /// <summary>
        /// The action is stored as an int. A missing value, or an integer with no matching
        /// CUIEventAction member, reads as Undefined; for example, a stored 999 with no such member
        /// returns Undefined.
        /// </summary>
        public CUIEventAction Action
        {
            get
            {
                int nAction;
                if (TryGetPropertyValue(ComosNames.LOG_ACTION, out nAction) && Enum.IsDefined(typeof(CUIEventAction), nAction))
                {
                    return (CUIEventAction)nAction;
                }
                return CUIEventAction.Undefined;
            }
            set
            {
                TrySetPropertyValue(ComosNames.LOG_ACTION, (int)value);
            }
        }
    }
}
