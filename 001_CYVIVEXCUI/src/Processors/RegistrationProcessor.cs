using System;
using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// The implementation for handling a MetaDevice with the COMOS interface device characteristics.
    /// </summary>
    public class RegistrationProcessor
    {
        /// <summary>
        /// gets the current cyvivex environment instance
        /// </summary>
        protected CYVIVEXEnvironment Environment { get; private set; }

        /// <summary>
        /// gets the current loaded metaproxies
        /// </summary>
        protected List<ComosMetaProxy> MetaProxies { get; private set; }
        
        /// <summary>
        /// gets the current used admin instance
        /// </summary>
        protected InterfaceAdministration InterfaceAdministration { get; private set; }

        /// <summary>
        /// The meta proxies are copied into a new list, so later changes to the passed sequence do
        /// not affect lookups.
        /// </summary>
        public RegistrationProcessor(CYVIVEXEnvironment environment, InterfaceAdministration admin, IEnumerable<ComosMetaProxy> targetMetaProxies)
        {
            Environment = environment ?? throw new ArgumentNullException(nameof(environment));
            InterfaceAdministration = admin ?? throw new ArgumentNullException(nameof(admin));

            if (targetMetaProxies == null)
            {
                throw new ArgumentNullException(nameof(targetMetaProxies));
            }
            
            MetaProxies = new List<ComosMetaProxy>();
            MetaProxies.AddRange(targetMetaProxies);
        }

        /// <summary>
        /// gets the matching metaproxy inforamtion by template id
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        protected virtual ComosMetaProxy GetMetaProxyByTemplateID(string templateId)
        {
            if (!string.IsNullOrEmpty(templateId))
            {
                // Both sides are reduced to their CDevice UID before comparing, so template IDs
                // and external keys in different forms still match.
                var comosClassId = ComosNames.GetCDeviceUID(templateId);
                foreach (var metaProxy in this.MetaProxies)
                {
                    // The first meta proxy whose external key matches wins; later duplicates are
                    // never reached.
                    var metaProxyId = ComosNames.GetCDeviceUID(metaProxy.ExternalKey);

                    if (comosClassId.Equals(metaProxyId))
                    {
                        return metaProxy;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// gets the matching metaproxy information by cdevice id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual ComosMetaProxy GetMetaProxyByCDeviceID(string id)
        {
            // Returns the first meta proxy that lists the id among its supported CDevices; the
            // comparison is exact, with no standardizing, and a null id never matches.
            foreach (var metaProxy in this.MetaProxies)
            {
                var cdevices = metaProxy.SupportedCDevices();
                if (cdevices != null)
                {
                    foreach (var cdevice in cdevices)
                    {
                        if (cdevice.Equals(id))
                        {
                            return metaProxy;
                        }
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// implementation of the execute process to register a new object
        /// </summary>
        /// <param name="comosUid"></param>
        /// <param name="comosCUid"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public bool Execute(string comosUid, string comosCUid, out ComosProxy proxy)
        {
            proxy = null;

            // Registration only happens when some meta proxy supports the given CDevice; otherwise
            // false is returned and proxy stays null.
            var metaProxyByCDeviceID = GetMetaProxyByCDeviceID(comosCUid); 
                
            if (metaProxyByCDeviceID != null)
            {
                return Process(metaProxyByCDeviceID, comosUid, comosCUid, out proxy);
            }
            
            return false;
        }

        public bool Execute(string comosUid, string templateUid, string comosCUid, out ComosProxy proxy)
        {
            proxy = null;

            // This overload selects the meta proxy by template, but the CDevice UID passed on is
            // still comosCUid.
            var metaProxyByTemplateID = GetMetaProxyByTemplateID(templateUid); 
                
            if (metaProxyByTemplateID != null)
            {
                return Process(metaProxyByTemplateID, comosUid, comosCUid, out proxy);
            }
            
            return false;
        }

        public virtual bool Process(MetaProxy metaProxy, string comosUid, string comosCUid, out ComosProxy proxy)
        {
            //make sure to initialize the proxy
            proxy = null;

            try
            {
                // The UID is standardized so an existing proxy is found instead of a duplicate
                // being prepared.
                ExternalPrimaryKey<string> externalPrimaryKey = new ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(comosUid));
                proxy = Environment.GetProxyManager().FindOrPrepareProxy(metaProxy, new IExternalPrimaryKey[] { externalPrimaryKey }) as ComosProxy;
                    
                if (proxy != null)
                {
                    var comosLogin = InterfaceAdministration.ServiceLogin as ComosLogin;
                    // The service login is only set when the proxy has none, so an already
                    // assigned login is kept.
                    if (comosLogin != null && proxy.ServiceLogin == null)
                    {
                        proxy.SetServiceLoginAndProject(comosLogin, comosLogin.Project);
                    }

                    proxy.ImportStatus = ProxyImportStatus.NewCreated;
                    // The imported CDevice is stored in its reduced CDevice UID form.
                    proxy.SetComosCDevice(ComosProxy.ImportDirection.Import, ComosNames.GetCDeviceUID(comosCUid));

                    //we return true in case we got a proxy and set the imported cdevice.

                    return true;
                }
            }
            catch (Exception exc)
            {
                // Any failure is logged and reported as false; the proxy may already be assigned
                // at that point, so callers should rely on the return value.
                CYVIVEXKernel.LogException(CUILogCodes.EXC_PROXY_MANAGER, this, exc);
            }

            return false;
        }
    }
}
