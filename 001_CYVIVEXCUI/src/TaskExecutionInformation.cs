/*
 * Bundles an interface administration, an update mode and an attribute dictionary, and Execute
 * runs the administration with them, returning the result only when it is a
 * ComosInterfaceExecution.
 */
using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;


namespace CYVIVEX.CUI
{
    public class TaskExecutionInformation: IInterfaceExecutionParameter
    {
        #region Properties

        public InterfaceAdministration InterfaceAdministration { get; set; }

        public InterfaceUpdateModes UpdateMode { get; set; }

        public Dictionary<string, object> Attributes { get; set; }

        #endregion // Properties


        #region Methods

        /// <summary>
        /// Creates the dictionary on demand; the first list stored under "_proxies" stays, and
        /// later calls leave it untouched.
        /// </summary>
        public void AssembleFollowUpProxyList(List<Proxy> proxies)
        {
            if (Attributes == null)
            {
                Attributes = new Dictionary<string, object>();
            }
            if (!Attributes.ContainsKey("_proxies"))
            {
                Attributes.Add("_proxies", proxies);
            }
        }

        /// <summary>
        /// Returns null when no administration is set.
        /// </summary>
        public ComosInterfaceExecution Execute()
        {
            if (InterfaceAdministration != null)
            {
                InterfaceExecution ret;
                InterfaceAdministration.Execute(UpdateMode, out ret, Attributes);
                return ret as ComosInterfaceExecution;
            }
            return null;
        }

        #endregion
    }
}
