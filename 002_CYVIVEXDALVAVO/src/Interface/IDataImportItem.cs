/*
 * Contract for imported items exposing meta proxy, KEY and saved state.
 */
namespace CYVIVEX.DALVAVO.Interface
{
    public interface IDataImportItem
    {
        CYVIVEX.Interface.MetaProxy GetMetaProxy();
        string KEY{ get; }
        bool IsSaved();
    }
}
