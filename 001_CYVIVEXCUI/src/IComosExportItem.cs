using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
	/// <summary>
	/// Export interface must be used if the item is exportable.
	/// Support three methods; one of them returning the interface admin object
	/// </summary>
	public interface IComosExportItem : IComosUbiqule, IBaseClass
	{
		/// <summary>
		/// Lets an item ask to be exported while an import is running.
		/// </summary>
		bool ForceExportDuringImport();
	}
}
