using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
	/// <summary>
	/// Export interface must be used if the item is exportable.
	/// Support three methods; one of them returning the interface admin object
	/// </summary>
	public interface IComosUbiqule : IBaseClass
	{
		/// <summary>
		/// ForceExportOnSave provides the possibility to define whether the current object should be updated (written) to Comos
		/// Returns true if an update should happen which triggers ResetForceExport() after successfully forwarding the instance via CYVIVEX_Content_Generic.InterfaceAdministration()
		/// Returns false if an update should not happen
		/// </summary>
		bool ForceExportOnSave();

		/// <summary>
		/// Called if ForceExportOnSave() returns true
		/// </summary>
		void ResetForceExport();

		/// <summary>
		/// ForceImportOnSave provides the possibility to define whether the current object should be updated (read) with data from Comos
		/// Returns true if an update/read should happen which triggers ResetForceImport() after successfully forwarding the instance via CYVIVEX_Content_Generic.InterfaceAdministration()
		/// Returns false if an update should not happen
		/// </summary>
		bool ForceImportOnSave();

		/// <summary>
		/// Called if ForceImportOnSave() returns true
		/// </summary>
		void ResetForceImport();

		// delivers interface admin application configured for the data exchange via rest api
		/// <summary>
		/// Delivers an interface admin object
		/// </summary>
		Interface.InterfaceAdministration InterfaceAdministration();
	}
}
