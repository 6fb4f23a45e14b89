/*
 * Holds a single settable flag and has no behaviour of its own.
 */
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public class ComosInterfaceAdminExtension
    {
        public bool IsChangeEventProcessor { get; set; }
	}
}
