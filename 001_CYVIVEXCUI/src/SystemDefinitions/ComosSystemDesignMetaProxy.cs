/*
 * Base class for the proxy meta classes: the meta-meta class is fetched from the environment's
 * data factory by COMOS_METAPROXY_UID. Both the static lookup and the override return null when no
 * environment is set.
 */
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosSystemDesignMetaProxy : SystemDesignMetaProxy
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_METAPROXY_UID);
            }

            return null;
        }

        protected override MetaClass DeliverMetaMetaClassInstance()
        {
            if (Environment != null)
            {
                return SystemMetaClass(Environment);
            }

            return null;
        }
    }
}
