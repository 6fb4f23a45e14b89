using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
	/// <summary>
	/// Generic content class for all kind of content being exported to and imported from Comos
	/// CYVIVEX_Content_Generic has to implement the IComosContent interface
	/// </summary>
	public interface IComosContent : IBaseClass
	{
		/// <summary>
		/// Comos label of the content item, kept separately from Name.
		/// </summary>
		string COMOS_LABEL { get; set; }
		string Name { get; set; }
	}
}
