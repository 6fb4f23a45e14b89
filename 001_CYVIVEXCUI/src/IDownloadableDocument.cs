namespace CYVIVEX.CUI
{
	public interface IDownloadableDocument
	{
		/// <summary>
		/// UID used to locate the document in Comos for download.
		/// </summary>
		string ComosUID { get; }

		/// <summary>
		/// Provide a valid login to administrator level to be used by the download process
		/// </summary>
		/// <returns>valid login with administrator level</returns>
		ComosLogin GetServiceLogin();
	}
}
