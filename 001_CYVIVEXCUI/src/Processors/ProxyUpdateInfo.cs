/*
 * Carries one proxy's update infos from device conversion to conflict processing. Name, Label and
 * Description stay null for fields that are not processed. Because this is a struct, values read
 * from a dictionary are copies, while the infos inside are shared references.
 */
using System.Collections.Generic;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
    public struct ProxyUpdateInfo
    {
        public ComosProxy Proxy { get; set; }
        public List<IProxyPropertyUpdateInfo> PropertyInfo { get; set; }
        public IProxyPropertyUpdateInfo Name { get; set; }
        public IProxyPropertyUpdateInfo Label { get; set; }
        public IProxyPropertyUpdateInfo Description { get; set; }

        /// <summary>
        /// Returns the standardized ComosUID, falls back to the proxy ID when that UID is empty,
        /// and throws when Proxy is null.
        /// </summary>
        public string GetUID()
        {
            if (Proxy == null)
            {
                throw new System.NullReferenceException("Proxy");
            }

            if (!string.IsNullOrEmpty(Proxy.ComosUID))
            {
                return ComosNames.StandardizeComosUID(Proxy.ComosUID);
            }

            return Proxy.ID;
        }
    }
}
