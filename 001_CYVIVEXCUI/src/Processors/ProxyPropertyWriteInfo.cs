/*
 * Holds the three values used to detect changes and conflicts for one property of one proxy: the
 * import value last exchanged with COMOS, CYVIVEX's export value, and a compare value set by the
 * caller or a subclass. Initialize loads the import and export values from the proxy, either
 * language-neutral or at LanguageIndex, and Refresh reloads them. ValueChanged, Conflict,
 * ResolveConflict and TakeComosValue then work on these values.
 */
using System;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    public class ProxyPropertyWriteInfo<T> : IProxyPropertyUpdateInfo
    {
        public string NestedName { get; set; }

        public ProxyUpdateModes UpdateMode { get; set; }

        public MetaProxyProperty MetaProxyProperty { get; set; }

        public T ImportValue { get; set; }

        public T ExportValue { get; set; }

        public T CompareValue { get; set; }

        object IProxyPropertyUpdateInfo.CompareValue
        {
            get { return CompareValue; }
            // A value of another type, or null, becomes default(T); for T string, setting 5 yields
            // null.
            set { CompareValue = value is T typed ? typed : default(T); }
        }

        public string ControlType { get; set; }

        public int? LanguageIndex { get; set; }

        protected Proxy Proxy { get; private set; }

        protected string PropertyName { get; private set; }

        protected bool TargetSet
        {
            get { return Proxy.Target != null; }
        }

        public DateTime UNDEFINED_DATE = new DateTime(1900, 1, 1);

        /// <summary>
        /// Proxy and property name must be set before Initialize runs, because Initialize, which
        /// subclasses may override, reads them from within this constructor.
        /// </summary>
        public ProxyPropertyWriteInfo(Proxy proxy, string propertyName, int? languageIndex = null)
        {
            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }

            Proxy = proxy;

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            PropertyName = propertyName;
            LanguageIndex = languageIndex;

            Initialize();
        }

        public virtual void Refresh()
        {
            Initialize();
        }

        /// <summary>
        /// A failed read leaves the previous value in place, so a Refresh after a failed read keeps
        /// the values from the earlier load rather than clearing them.
        /// </summary>
        protected virtual void Initialize()
        {
            if (!LanguageIndex.HasValue)
            {
                T tempImportValue;
                System.DateTime? importTimeStamp;

                if (Proxy.TryGetImportValue(PropertyName, out tempImportValue, out importTimeStamp))
                {
                    ImportValue = tempImportValue;
                }

                T tempValue;
                System.DateTime? timeStamp;

                if (Proxy.TryGetExportValue(PropertyName, out tempValue, out timeStamp))
                {
                    ExportValue = tempValue;
                }
            }
            else
            {
                T tempImportValue;
                System.DateTime? importTimeStamp;

                if (Proxy.TryGetImportValue(PropertyName, LanguageIndex.Value, out tempImportValue, out importTimeStamp))
                {
                    ImportValue = tempImportValue;
                }

                T tempValue;
                System.DateTime? timeStamp;

                if (Proxy.TryGetExportValue(PropertyName, LanguageIndex.Value, out tempValue, out timeStamp))
                {
                    ExportValue = tempValue;
                }
            }
        }

        /// <summary>
        /// Null and the empty string count as equal, so an empty string against null gives true;
        /// otherwise Equals decides, so "a" against null gives false.
        /// </summary>
        protected bool StringEqual(object value, object compare)
        {
            if (value is string && String.IsNullOrEmpty((string)value) ||
                value == null)
            {
                if (compare is string && String.IsNullOrEmpty((string)compare) ||
                    compare == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return value.Equals(compare);
        }
            
        /// <summary>
        /// CYVIVEX's value differs from the value last exchanged with COMOS.
        /// </summary>
        public virtual bool ValueChanged()
        {
            return !StringEqual(ExportValue, ImportValue);
        }

        /// <summary>
        /// The value to compare with (COMOS's, or on a read the content's) changed as well, to
        /// something other than CYVIVEX's value.
        /// </summary>
        public virtual bool Conflict()
        {
            // With import A, export B and compare C this is a conflict; a compare value of A or B
            // is not.
            return !StringEqual(CompareValue, ImportValue) && !StringEqual(CompareValue, ExportValue);
        }

        /// <summary>
        /// Only export mode acts: the compare value is written as the proxy's export value, while
        /// the ExportValue property here stays unchanged until Refresh.
        /// </summary>
        public virtual void ResolveConflict()
        {
            if (UpdateMode == ProxyUpdateModes.Export)
            {
                if (!LanguageIndex.HasValue)
                {
                    Proxy.TrySetExportValue(PropertyName, CompareValue);
                }
                else
                {
                    Proxy.TrySetExportValue(PropertyName, LanguageIndex.Value, CompareValue);
                }
            }
        }

        /// <summary>
        /// Unlike ResolveConflict, this also updates the ExportValue property.
        /// </summary>
        public virtual void TakeComosValue()
        {
            ExportValue = ImportValue;
            if (!LanguageIndex.HasValue)
            {
                Proxy.TrySetExportValue(PropertyName, ImportValue);
            }
            else
            {
                Proxy.TrySetExportValue(PropertyName, LanguageIndex.Value, ImportValue);
            }
        }

        /// <summary>
        /// A null value shows as the text null, so it stays distinct from an empty string.
        /// </summary>
        public virtual string ComosValue => CompareValue == null ? "null" : string.Format("{0}", CompareValue);

        public virtual string CYVIVEXValue => ExportValue == null ? "null" : string.Format("{0}", ExportValue);

        /// <summary>
        /// Always true here, so a caller that checks it before writing always writes unless a
        /// subclass overrides it.
        /// </summary>
        public virtual bool ValueUpdated(object compare)
        {
            return true;
        }
    }
}
