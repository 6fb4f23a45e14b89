/*
 * Dispatching execution for this module. It resolves its meta class by a fixed UID, exposes two
 * linked objects stored as property values, and hands dispatching to a DalvavoDispatchingExecutor
 * bound to this execution.
 */
using System;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Service;
using static CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility;

namespace CYVIVEX.DALVAVO.Interface
{
    public class DalvavoDispatchingExecution : DispatchingExecution
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(DALVAVO_DISPATCHING_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(DALVAVO_DISPATCHING_UID);
            return false;
        }

        /// <summary>
        /// The getter returns null when the property is not set or holds another type; the setter
        /// stores the value under the same property name.
        /// </summary>
        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get { return TryGetPropertyValue("LK_PROJECT_TURNAROUND", out BaseClass value) ? value as TurnaroundProject : default; }
            set { TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
        }
        public virtual DalvavoBase LK_DALVAVO_BASE_OBJECT
        {
            get { return TryGetPropertyValue("LK_DALVAVO_BASE_OBJECT", out BaseClass value) ? value as DalvavoBase : default; }
            set { TrySetPropertyValue<BaseClass>("LK_DALVAVO_BASE_OBJECT", value); }
        }

        /// <summary>
        /// A new executor is created on each call.
        /// </summary>
        protected override IInterfaceExecutor GetDispatchingExecutor() => new DalvavoDispatchingExecutor(this);
    }
}
