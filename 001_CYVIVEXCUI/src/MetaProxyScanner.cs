/*
 * Keeps one scanner that maps each target meta class to a meta proxy. The map is built from all
 * instances of the ComosMetaProxy meta class when the scanner is created. A lookup returns the
 * proxy for the exact class, or else the proxy whose target is the nearest ancestor by inheritance
 * depth. Terminate discards the scanner only for the environment it was built with, so the next
 * Instance call scans again.
 */
using System;
using CYVIVEX.Kernel;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Content;
using System.Collections.Generic;

namespace CYVIVEX.CUI
{
    class MetaProxyScanner
    {
        public static void Terminate(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                if (m_instance != null && m_instance.Environment.Equals(environment))
                {
                    m_instance = null;
                }
            }
        }

        private Dictionary<MetaClass, MetaProxy> m_metaProxies;

        protected CYVIVEXEnvironment Environment { get; private set; }

        /// <summary>
        /// Scans immediately, so the map is complete before Instance hands out the object.
        /// </summary>
        private MetaProxyScanner(CYVIVEXEnvironment environment)
        {
            Environment = environment ?? throw new ArgumentNullException("Environment must not be null!");
            Scan();
        }

        private static MetaProxyScanner m_instance = null;
        private static object staticLock = new object();
        /// <summary>
        /// The environment is used only when no instance exists yet. Otherwise the existing
        /// instance is returned unchanged.
        /// </summary>
        public static MetaProxyScanner Instance(CYVIVEXEnvironment environment)
        {
            lock (staticLock)
            {
                if (m_instance == null)
                {
                    m_instance = new MetaProxyScanner(environment);
                }
            }
            return m_instance;
        }

        /// <summary>
        /// Proxies without a target type are skipped. When several proxies target the same meta
        /// class, only the first one enumerated is kept.
        /// </summary>
        private void Scan()
        {
            m_metaProxies = new Dictionary<MetaClass, MetaProxy>();
            MetaClass proxyMC = ComosMetaProxy.SystemMetaClass(Environment);
            if (proxyMC != null)
            {
                foreach (MetaProxy metaProxy in proxyMC.AllInstances().OfType<MetaProxy>())
                {
                    if (metaProxy.TargetType != null)
                    {
                        if (!m_metaProxies.ContainsKey(metaProxy.TargetType))
                        {
                            m_metaProxies.Add(metaProxy.TargetType, metaProxy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An exact target match wins. Otherwise each proxy's target is tested as an ancestor of
        /// mc, and the one with the smallest inheritance depth is chosen, with ties going to the
        /// first found. The result is null when no target is related. Example: proxies targeting A
        /// at depth 2 and B at depth 1 give B.
        /// </summary>
        public MetaProxy GetSuitableMetaProxy(MetaClass mc)
        {
            if (mc == null)
            {
                throw new ArgumentNullException("MetaClass must not be null!");
            }

            MetaProxy result;
            if (m_metaProxies.TryGetValue(mc, out result))
            {
                return result;
            }

            result = null;
            int minDepth = int.MaxValue;
            int depth = 0;
            foreach (MetaProxy mp in m_metaProxies.Values)
            {
                if (mc.CalculateInheritanceDepth(mp.TargetType, ref depth))
                {
                    if (depth < minDepth)
                    {
                        minDepth = depth;
                        result = mp;
                    }
                }
            }
            return result;
        }
    }
}
