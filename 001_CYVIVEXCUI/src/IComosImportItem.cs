using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
	/// <summary>
	/// Import interface must be used if the item is importable.
	/// Support three methods; one of them returning the interface admin object
	/// </summary>
	public interface IComosImportItem : IComosUbiqule, IBaseClass
	{
		/// <summary>
		/// Lets an item ask to be imported while an export is running.
		/// </summary>
		bool ForceImportDuringExport();
	}
}
