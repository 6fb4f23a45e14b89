/*
 * Wraps each interface administration object together with an optional extension parsed from its
 * JSON configuration. A static cache holds these wrappers and is filled from all instances of the
 * administration meta class on the first request. Callers receive copies of the cache. Terminate
 * drops the entries of one environment and resets the cache to null once it is empty.
 * IsResponsible decides whether an administration handles a given login and a given template,
 * document type or C-device, and returns the matching meta proxy.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.Service;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.CUI
{
    public class InterfaceAdminWrapper : IEquatable<InterfaceAdminWrapper>
    {
        /// <summary>
        /// Stays null when the configuration is empty or could not be deserialized.
        /// </summary>
        private ComosInterfaceAdminExtension m_extension;

        public InterfaceAdminWrapper(InterfaceAdministration admin)
        {
            // The administration must not be null. Its configuration JSON is parsed only here, so
            // a later configuration change is seen only by a newly created wrapper.
            InterfaceAdministration = admin ?? throw new ArgumentNullException("admin");
            string extString = InterfaceAdministration.Configuration;
            if (!string.IsNullOrEmpty(extString))
            {
                JsonDeserializer.TryDeSerialize(extString, out m_extension);
            }
        }

        public InterfaceAdministration InterfaceAdministration { get; private set; }

        private static object m_instancesLock = new object();
        /// <summary>
        /// One list shared by all environments. It is null until first requested, and again after
        /// the last entries are removed.
        /// </summary>
        private static List<InterfaceAdminWrapper> m_instances = null;

        /// <summary>
        /// Matches are collected first and removed after the loop, because removing items from a
        /// List while enumerating it throws.
        /// </summary>
        public static void Terminate(CYVIVEXEnvironment environment)
        {
            lock (m_instancesLock)
            {
                if (m_instances != null)
                {
                    List<InterfaceAdminWrapper> toRemove = new List<InterfaceAdminWrapper>();
                    foreach (InterfaceAdminWrapper wrapper in m_instances)
                    {
                        if (wrapper.InterfaceAdministration.Environment.Equals(environment))
                        {
                            toRemove.Add(wrapper);
                        }
                    }
                    foreach (InterfaceAdminWrapper wrapper in toRemove)
                    {
                        m_instances.Remove(wrapper);
                    }
                    if (m_instances.Count == 0)
                    {
                        m_instances = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cache from every instance of the administration meta class while it is null.
        /// Each caller gets a newly copied list, so changing the returned list does not change the
        /// cache.
        /// </summary>
        public static List<InterfaceAdminWrapper> InterfaceAdministrationObjects(CYVIVEXEnvironment environment)
        {
            if (environment == null)
            {
                throw new ArgumentNullException("environment");
            }
            lock (m_instancesLock)
            {
                if (m_instances == null)
                {
                    m_instances = new List<InterfaceAdminWrapper>();
                    MetaClass mc = environment.GetSystemMetaClass(SystemObjects.InterfaceAdministration);
                    if (mc != null)
                    {
                        foreach (InterfaceAdministration instance in mc.AllInstances().OfType<InterfaceAdministration>())
                        {
                            m_instances.Add(new InterfaceAdminWrapper(instance));
                        }
                    }
                }
            }
            List<InterfaceAdminWrapper> instancesCopy = new List<InterfaceAdminWrapper>();
            instancesCopy.AddRange(m_instances);
            return instancesCopy;
        }

        public virtual ServiceLogin ServiceLogin
        {
            get
            {
                return InterfaceAdministration.ServiceLogin;
            }
        }

        /// <summary>
        /// Matches only when the login equals this administration's service login. Target meta
        /// proxies are checked in order. A template UID or document type UID that matches a proxy's
        /// external key or document type returns that proxy at once. Otherwise the first proxy that
        /// lists the C-device among its supported devices is remembered, and later proxies are
        /// still checked for template or document-type matches.
        /// </summary>
        public virtual bool IsResponsible(ComosLogin login, string templateUID, string cDeviceUID, string docTypeUID, out ComosMetaProxy metaProxy)
        {
            metaProxy = null;
            if (login != null)
            {
                if (InterfaceAdministration.ServiceLogin != null && InterfaceAdministration.ServiceLogin.Equals(login))
                {
                    foreach (ComosMetaProxy mp in InterfaceAdministration.TargetMetaProxies().OfType<ComosMetaProxy>())
                    {
                        // Compares only the C-device part extracted from both UIDs, not the full
                        // strings.
                        if (!string.IsNullOrEmpty(templateUID) && !string.IsNullOrEmpty(mp.ExternalKey) && ComosNames.GetCDeviceUID(templateUID).Equals(ComosNames.GetCDeviceUID(mp.ExternalKey)))
                        {
                            metaProxy = mp;
                            return true;
                        }
                        if (!string.IsNullOrEmpty(docTypeUID) && !string.IsNullOrEmpty(mp.DocumentType) && ComosNames.GetCDeviceUID(docTypeUID).Equals(ComosNames.GetCDeviceUID(mp.DocumentType)))
                        {
                            metaProxy = mp;
                            return true;
                        }
                        // The null check keeps the first C-device match. A later proxy can replace
                        // it only through a template or document-type match.
                        if (metaProxy == null && !string.IsNullOrEmpty(cDeviceUID))
                        {
                            string[] devices = mp.SupportedCDevices();
                            if (devices != null)
                            {
                                foreach (string device in devices)
                                {
                                    if (device.Equals(ComosNames.GetCDeviceUID(cDeviceUID)))
                                    {
                                        metaProxy = mp;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // True when a C-device match was found, even if no template or document type matched.
            return metaProxy != null;
        }

        /// <summary>
        /// Two wrappers are equal when their administration objects are equal. A null
        /// administration on either side makes them unequal.
        /// </summary>
        public bool Equals(InterfaceAdminWrapper other)
        {
            return other != null && other.InterfaceAdministration != null && InterfaceAdministration != null && InterfaceAdministration.Equals(other.InterfaceAdministration);
        }

        public override bool Equals(object other)
        {
            InterfaceAdminWrapper o = other as InterfaceAdminWrapper;
            return o != null && Equals(o);
        }

        /// <summary>
        /// Proxies are read just in time only when the update interval is 0.
        /// </summary>
        public virtual bool ReadEditedProxyJIT()
        {
            return InterfaceAdministration.UpdateInvterval == 0;
        }

        public ComosInterfaceAdminExtension Extension
        {
            get
            {
                return m_extension;
            }
        }

    }
}
