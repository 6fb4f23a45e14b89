namespace CYVIVEX.CUI
{
	/// <summary>
	/// NOTE: Use the format found with existing Comos classes combining class name and the plain native (Sigmus) class name
	/// </summary>
	public enum ComosUIControlType
	{
		/// <summary>
		/// The numeric values may be stored, so existing values must stay fixed.
		/// </summary>
		undefined = 0,
		ComosSUIEdit_SUIEdit = 1,
		ComosSUIMemo_SUIMemo = 2,
		ComosSUIRtf_SUIRtf = 3,
		ComosSUICheck_SUICheck = 4,
		ComosSUIDate_SUIDate = 5,
		ComosSUIFOpen_SUIFOpen = 6,
		ComosSUIImage_SUIImage = 7,
		ComosSUILink_SUILink = 8
	}
}
