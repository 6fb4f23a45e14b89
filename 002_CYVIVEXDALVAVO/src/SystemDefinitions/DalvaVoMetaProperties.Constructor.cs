/*
 * Gives the partial class an explicit public parameterless constructor with an empty body.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
	public partial class DalvaVoMetaProperties
	{
		public DalvaVoMetaProperties()
		{
		}
	}
}
