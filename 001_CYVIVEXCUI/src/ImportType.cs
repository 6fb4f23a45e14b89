/*
 * Two import modes, numbered implicitly: Standard 0, DisplayValue 1.
 */
namespace CYVIVEX.CUI
{
	public enum ImportType
	{
		Standard,
		DisplayValue
	}
}
