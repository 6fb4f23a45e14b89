/*
 * Describes which parts of an object an interface run processes: name, label, description and a
 * set of nested names.
 */
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.CUI
{
    public class InterfaceInformation
    {
        public string[] NestedNames { get; set; }
        public virtual bool ProcessName { get; set; }
        public virtual bool ProcessLabel { get; set; }
        public bool ProcessDescription { get; set; }

        /// <summary>
        /// Valid when any flag is set or at least one nested name is given. A null or empty array
        /// counts as no nested names.
        /// </summary>
        public bool IsValid()
        {
            return ProcessName || ProcessLabel || ProcessDescription || (NestedNames != null && NestedNames.Length > 0);
        }
    }
}
