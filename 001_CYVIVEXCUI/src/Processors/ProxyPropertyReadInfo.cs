/*
 * Extends the write info for reads by also loading the current value of the proxy target as the
 * compare value, and by resolving conflicts in favour of that value on import.
 */
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
    public class ProxyPropertyReadInfo<T> : ProxyPropertyWriteInfo<T>
    {
        public ProxyPropertyReadInfo(Proxy proxy, string propertyName, int? languageIndex = null) : base(proxy, propertyName, languageIndex)
        {
        }

        /// <summary>
        /// Runs from the base constructor, so it may only use what the base sets before calling
        /// Initialize. With no target, CompareValue keeps its previous value or the default.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            if (!LanguageIndex.HasValue)
            {
                if ((Proxy.Target != null))
                {
                    T value;
                    System.DateTime? timeStamp;

                    if (Proxy.TryGetCurrentValue(PropertyName, out value, out timeStamp))
                    {
                        CompareValue = value;
                    }
                }
            }
            else
            {
                if ((Proxy.Target != null))
                {
                    T value;
                    System.DateTime? timeStamp;

                    if (Proxy.TryGetCurrentMultiLanguageValue(PropertyName, LanguageIndex.Value, out value, out timeStamp))
                    {
                        CompareValue = value;
                    }
                }
            }
        }

        /// <summary>
        /// On import, the target's value is copied to ExportValue and written to both the import
        /// and export values of the proxy. On export, the value last imported from COMOS is kept.
        /// Other modes do nothing.
        /// </summary>
        public override void ResolveConflict()
        {
            if (UpdateMode == ProxyUpdateModes.Import)
            {
                ExportValue = CompareValue;

                if (!LanguageIndex.HasValue)
                {
                    Proxy.TrySetImportValue(PropertyName, CompareValue);
                    Proxy.TrySetExportValue(PropertyName, CompareValue);
                }
                else
                {
                    Proxy.TrySetImportValue(PropertyName, LanguageIndex.Value, CompareValue);
                    Proxy.TrySetExportValue(PropertyName, LanguageIndex.Value, CompareValue);
                }
            }
            else
            {
                if (UpdateMode == ProxyUpdateModes.Export)
                {
                    TakeComosValue();
                }
            }
        }
    }
}
