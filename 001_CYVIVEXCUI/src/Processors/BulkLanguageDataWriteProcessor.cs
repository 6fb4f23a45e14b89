/*
 * Writes the values of one language to COMOS in bulk by specializing the generic bulk write. Every
 * read and update call to the API carries the COMOS language ID, and every proxy access uses the
 * CYVIVEX language index, so the two numbers pair one language across both systems. Only
 * multi-language properties are matched, and descriptions go through the multi-language
 * description property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    public class BulkLanguageDataWriteProcessor : BulkWriteProcessor
    {
        protected int ComosLanguageID { get; private set; }

        protected int CyvivexLanguageIndex { get; private set; }

        public BulkLanguageDataWriteProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosProxy> proxies, InterfaceInformation interfaceInformation, int comosLanguageID, int cyvivexLanguageIndex) :
            base(handler, databaseID, project, overlay,
            proxies, interfaceInformation)
        {
            // Both numbers are checked before anything is stored: a COMOS ID of 0 or below and a
            // negative index are logged and rejected, so ID 1 with index 0 is accepted while ID 0
            // is not.
            if (comosLanguageID <= 0)
            {
                CYVIVEXKernel.LogError(CUILogCodes.ERR_INVALID_COMOS_LANGUAGE_ID_WRITE, this, MethodBase.GetCurrentMethod(), string.Format("Invalid Comos Language ID: {0}", comosLanguageID));
                throw new ArgumentException("comosLanguageID");
            }

            if (cyvivexLanguageIndex < 0)
            {
                CYVIVEXKernel.LogError(CUILogCodes.ERR_INVALID_CYVIVEX_LANGUAGE_ID_WRITE, this, MethodBase.GetCurrentMethod(), string.Format("Invalid CYVIVEX Language Index: {0}", cyvivexLanguageIndex));
                throw new ArgumentException("cyvivexLanguageIndex");
            }

            ComosLanguageID = comosLanguageID;
            CyvivexLanguageIndex = cyvivexLanguageIndex;
        }

        /// <summary>
        /// Only the description is prepared here, and only when ProcessDescription is on; no other
        /// general information is handled by this override.
        /// </summary>
        protected override void ProcessingUpdateGeneralInformation(ComosProxy proxy, ref ProxyUpdateInfo info)
        {
            if (InterfaceInformation.ProcessDescription)
            {
                info.Description = CreateUpdateInfoDescriptionInstance(proxy);
                SetUpdateInfo(proxy, info.Description, ComosNames.MultiLanguageDescription);
            }
        }

        /// <summary>
        /// Passes the COMOS language ID, so the update is written for that language.
        /// </summary>
        protected override BulkUpdateReturnResponse UpDateResult(List<BulkUpdateResponse> updateContent, string[] nestedNames)
        {
            return APIHandler.BulkUpdateDevices(
                        DatabaseID, Project, Overlay, updateContent.ToArray(),
                        nestedNames, ComosLanguageID);
        }

        protected override BulkDeviceResponse[] FetchCorrespondingComosValue(List<string> uids, List<string> nestedNames)
        {
            return APIHandler.BulkReadDeviceDescriptions(
                DatabaseID, Project, Overlay, uids.ToArray(), nestedNames.ToArray(), ComosLanguageID);
        }

        protected override IProxyPropertyUpdateInfo CreateUpdateInfoDescriptionInstance(ComosProxy proxy)
        {
            return new ProxyPropertyWriteInfo<string>(proxy, ComosNames.MultiLanguageDescription, CyvivexLanguageIndex);
        }

        /// <summary>
        /// Each update info created here reads and writes the proxy at the configured language
        /// index instead of the language-neutral value.
        /// </summary>
        protected override IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(Proxy proxy, string propertyName)
        {
            return new ProxyPropertyWriteInfo<T>(proxy, propertyName, CyvivexLanguageIndex);
        }

        /// <summary>
        /// The first extended value is used when any exist; otherwise the display value of the
        /// specification is used.
        /// </summary>
        protected override void SetSpecificationMemoSpecImportValues(ComosProxy proxy, XValueResponse[] xvalues, SpecificationResponse spec, string propertyName)
        {
            if (xvalues != null && xvalues.Count() > 0)
            {
                proxy.TrySetImportValue(propertyName, CyvivexLanguageIndex, xvalues.First().XValue);
            }
            else
            {
                proxy.TrySetImportValue(propertyName, CyvivexLanguageIndex, GetStringValue(spec, ImportType.DisplayValue));
            }
        }

        /// <summary>
        /// After a write, Refresh reloads the import and export values from the proxy, so the
        /// returned info reflects the value just set. A null info leaves the proxy unchanged.
        /// </summary>
        protected override IProxyPropertyUpdateInfo SetSpecificationStringImportValues(ComosProxy proxy, SpecificationResponse spec, string propertyName, ImportType importType, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo info = ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
            var value = GetStringValue(spec, importType);

            if (info != null && info.ValueUpdated(value))
            {
                // This overload writes to the configured language index.
                proxy.TrySetImportValue(propertyName, CyvivexLanguageIndex, value, timeStamp);
                info.Refresh();
            }

            return info;
        }

        /// <summary>
        /// Does not call the base implementation, so only the description is applied, and only when
        /// ProcessDescription is on.
        /// </summary>
        protected override void SetGeneralInfos(ComosProxy proxy, BulkDeviceResponse device)
        {
            if (InterfaceInformation.ProcessDescription)
            {
                proxy.SetComosDescription(ComosProxy.ImportDirection.Import, CyvivexLanguageIndex, device.Description);
            }
        }

        /// <summary>
        /// An empty string and a failed lookup both return null, so an empty CYVIVEX value is
        /// treated the same as no value.
        /// </summary>
        protected override string FetchExportValue(ProxyPropertyWriteInfo<string> property, Proxy proxy, string propertyName)
        {
            string value;
            DateTime? timeStamp;

            if (proxy.TryGetExportValue(propertyName, CyvivexLanguageIndex, out value, out timeStamp))
            {
                if(!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                else
                {
                    return null;
                }
            }
         
            return null;
        }

        protected override string TryGetComosDescriptionToCompareValue(ProxyUpdateInfo info, BulkDeviceResponse response)
        {
            return response.Description;
        }

        protected override void ManageDescriptionConflict(ProxyPropertyWriteInfo<string> property, Proxy proxy, out string value, out bool conflict)
        {
            value = null;
            conflict = false;

            ManageConflictForStandardProperty(property, proxy, ComosNames.MultiLanguageDescription, out value, out conflict);
        }

        /// <summary>
        /// Returns the first property whose valid nested name matches exactly and that is
        /// multi-language. A property with a matching name but without the multi-language flag is
        /// not found here.
        /// </summary>
        protected override bool TryGetMetaProxyProperty(List<MetaProxyProperty> mps, string nestedName, out MetaProxyProperty property)
        {
            property = null;

            foreach (MetaProxyProperty mpp in mps)
            {
                string compareNestedName;
                if (ComosNames.TryGetValidNestedName(mpp, out compareNestedName) && compareNestedName.Equals(nestedName) && mpp.MultiLanguage)
                {
                    property = mpp;
                    return true;
                }
            }

            return false;
        }
    }
}
