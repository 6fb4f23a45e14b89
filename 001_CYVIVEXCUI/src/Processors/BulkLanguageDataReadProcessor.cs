/*
 * Specializes the bulk read so that only multi-language data for one language flows through.
 * Device descriptions are requested in the external language ID, and every value is written at the
 * CYVIVEX language index. The overrides narrow each base step: meta proxy properties are filtered
 * to multi-language ones, and update-info objects are always string-typed at that index. General
 * information is reduced to the description alone. ProcessingGeneralInfos can therefore flag only
 * description updates and conflicts; the name and label flags stay false.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;


namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// Bulk reader that imports only multi-language data for one language: it reads descriptions in
    /// the given external language ID and writes them to the given CYVIVEX language index.
    /// </summary>
    public class BulkLanguageDataReadProcessor : BulkReadProcessor
    {
        /// <summary>
        /// Both values are fixed in the constructor: the first selects the language the API
        /// returns, the second the index that values are written to.
        /// </summary>
        protected int ComosLanguageID { get; private set; }
        protected int CyvivexLanguageIndex { get; private set; }

        public BulkLanguageDataReadProcessor(
                CYVIVEX.CUI.RestAPI.RestAPIHandler handler,
                string databaseID,
                string project,
                string overlay,
                List<ComosProxy> proxies,
                InterfaceInformation interfaceInformation,
                int comosLanguageID,
                int cyvivexLanguageIndex)
            : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
            // The external ID must be positive, so zero and negative values are logged and
            // rejected.
            if (comosLanguageID <= 0)
            {
                CYVIVEXKernel.LogError(CUILogCodes.ERR_INVALID_COMOS_LANGUAGE_ID_READ, this, MethodBase.GetCurrentMethod(), $"Invalid Comos Language ID: {comosLanguageID}");
                throw new ArgumentException(nameof(comosLanguageID));
            }

            // Zero is a valid CYVIVEX language index, so only negative values are rejected.
            if (cyvivexLanguageIndex < 0)
            {
                CYVIVEXKernel.LogError(CUILogCodes.ERR_INVALID_CYVIVEX_LANGUAGE_ID_READ, this, MethodBase.GetCurrentMethod(), $"Invalid CYVIVEX Language Index: {cyvivexLanguageIndex}");
                throw new ArgumentException(nameof(cyvivexLanguageIndex));
            }

            this.ComosLanguageID = comosLanguageID;
            this.CyvivexLanguageIndex = cyvivexLanguageIndex;
        }

        protected override BulkDeviceResponse[] ReadDevices()
        {
            // Requests descriptions for every proxy key, limited to the configured nested names
            // and the one external language.
            return this.APIHandler.BulkReadDeviceDescriptions(
                this.DatabaseID,
                this.Project,
                this.Overlay,
                this.Proxies.Keys.ToArray(),
                this.InterfaceInformation.NestedNames,
                this.ComosLanguageID);
        }

        protected override IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(Proxy proxy, string propertyName)
        {
            // The type argument is ignored: multi-language values are always tracked as strings at
            // the CYVIVEX language index.
            return new ProxyPropertyReadInfo<string>(proxy, propertyName, this.CyvivexLanguageIndex);
        }

        protected override void CreateNewInstance(ComosProxy proxy, out IProxyPropertyUpdateInfo desc)
        {
            // The description is tracked under the multi-language description name, at the
            // language index.
            desc = new ProxyPropertyReadInfo<string>(proxy, ComosNames.MultiLanguageDescription, this.CyvivexLanguageIndex);
        }

        protected override void SetGeneralInfos(ComosProxy proxy, BulkDeviceResponse device)
        {
            // When description processing is off, the device description is ignored.
            if (this.InterfaceInformation.ProcessDescription)
            {
                proxy.SetComosDescription(ComosProxy.ImportDirection.Import, this.CyvivexLanguageIndex, device.Description);
            }
        }

        internal override void ProcessingGeneralInfos(
            ProxyUpdateInfo proxyUpdateInfo, 
            out bool isConflict,
            out bool updateToComos,
            out bool updateNameToComos,
            out bool updateLabelToComos,
            out bool updateDescrToComos)
        {
            // Every out flag starts false, so all of them stay false when description processing
            // is off.
            isConflict = false;
            updateToComos = false;
            updateNameToComos = false;
            updateLabelToComos = false;
            updateDescrToComos = false;

            if (this.InterfaceInformation.ProcessDescription)
            {
                proxyUpdateInfo.Proxy.GetComosDescription(ComosProxy.ImportDirection.Import, this.CyvivexLanguageIndex);
                bool descriptionConflict;
                // Compares the tracked description against the proxy's multi-language description,
                // yielding whether to push the value and whether it conflicts.
                this.ProcessProxyPropertyConflictInformation(
                    proxyUpdateInfo.Description,
                    ComosNames.MultiLanguageDescription,
                    proxyUpdateInfo.Proxy,
                    out updateDescrToComos,
                    out descriptionConflict);

                // The flags are OR-accumulated; for example, a description conflict alone makes
                // isConflict true.
                isConflict |= descriptionConflict;
                updateToComos = updateToComos || updateDescrToComos;
            }
        }

        protected override IProxyPropertyUpdateInfo SetSpecificationStringImportValues(
            ComosProxy proxy, SpecificationResponse spec, string propertyName, ImportType importType, DateTime? timeStamp)
        {
            // If no update info is produced, nothing is written and null is returned.
            IProxyPropertyUpdateInfo info =
                this.ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
            string stringValue = GetStringValue(spec, importType);
            // The value is written only when it differs; Refresh then stores it as the new
            // baseline for later comparisons.
            if (info != null && info.ValueUpdated(stringValue))
            {
                proxy.TrySetImportValue(propertyName, this.CyvivexLanguageIndex, stringValue, timeStamp);
                info.Refresh();
            }

            return info;
        }

        protected override void SetSpecificationMemoSpecImportValues(
            ComosProxy proxy, XValueResponse[] xvalues, SpecificationResponse spec, string propertyName)
        {
            // Only the first XValue is used; for example, with entries "A" and "B", "A" is stored.
            if ((xvalues != null) && (xvalues.Count() > 0))
            {
                proxy.TrySetImportValue(
                    propertyName, this.CyvivexLanguageIndex, xvalues.First().XValue);
            }
            else
            {
                // No XValue specified: Take 'Value'
                proxy.TrySetImportValue(
                    propertyName, this.CyvivexLanguageIndex, GetStringValue(spec, ImportType.Standard));
            }
        }

        protected override bool TryGetMetaProxyProperty(List<MetaProxyProperty> mps, string nestedName, out MetaProxyProperty property)
        {
            property = null;

            // A property matches only if it has a valid nested name, that name equals the one
            // requested with case-sensitive ordinal equality, and it is multi-language. The first
            // such property wins.
            foreach (var mp in mps)
            {
                string compareNestedName;
                if (!ComosNames.TryGetValidNestedName(mp, out compareNestedName))
                {
                    continue;
                }

                if (!compareNestedName.Equals(nestedName))
                {
                    continue;
                }

                if (!mp.MultiLanguage)
                {
                    continue;
                }

                property = mp;
                return true;
            }

            return false;
        }

        protected override List<MetaProxyProperty> MetaProxyProperties(Proxy proxy)
        {
            // A null proxy throws, while a proxy whose meta-class is not a MetaProxy returns null
            // rather than an empty list.
            if (proxy == null)
            {
                throw new ArgumentNullException(nameof(proxy));
            }

            if (proxy.MetaClass is MetaProxy)
            {
                CYVIVEXClassList<MetaProxyProperty> mps = ((MetaProxy)proxy.MetaClass).ImportMetaProxyProperties();
                List<MetaProxyProperty> multiLanguageprops = new List<MetaProxyProperty>();
                // Items are read as MetaProperty and cast back to MetaProxyProperty, keeping their
                // original order.
                foreach (MetaProperty item in mps)
                {
                    if (item.MultiLanguage)
                    {
                        multiLanguageprops.Add((MetaProxyProperty)item);
                    }
                }

                return multiLanguageprops;
            }

            return null;
        }
    }
}
