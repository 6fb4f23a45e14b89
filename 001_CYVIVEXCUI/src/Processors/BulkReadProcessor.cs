/*
 * Reconciles COMOS device data with local proxies in one bulk read and at most one bulk write per
 * run. Execute reads devices for every proxy key and turns each matched device into a
 * ProxyUpdateInfo. ProcessUpdateInfo then resolves each changed value and collects CYVIVEX-wins
 * values into BulkUpdateResponse entries, which go back in a single BulkUpdateDevices call.
 * Proxies are recorded through ProxyProcessed while devices are converted. UnprocessedProxies is
 * then walked, and ClearProcessedList runs last, so this order of calls must be kept. Every proxy
 * handled ends up with an import status and a ProxyUpdateInformation entry in the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Injection;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// Reads all proxies in one bulk call, reconciles each returned device with its local proxy,
    /// pushes any CYVIVEX-wins values back in one bulk update, then handles proxies the read did not
    /// return.
    /// </summary>
    public class BulkReadProcessor : BulkProcessor
    {
        public BulkReadProcessor(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation)
            : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
        }

        /// <summary>
        /// Returns null when the handler is not connected or when the read yields no devices.
        /// Otherwise the list holds one entry per matched proxy followed by one per proxy the read
        /// did not return.
        /// </summary>
        public override List<ProxyUpdateInformationBase> Execute()
        {
            if (APIHandler.Connected)
            {
                List<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();
                CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_BULKREAD, "BulkRead triggered", null);

                BulkDeviceResponse[] response = ReadDevices();

                if (response != null && response.Count() > 0)
                {
                    var cyvivexComosInfo = ConvertToProxyUpdateInfo(Proxies.Values, response);

                    var updateContent = ProcessUpdateInfo(cyvivexComosInfo, result);

                    if (updateContent != null && updateContent.Count > 0)
                    {
                        CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_BULKWRITE, "BulkUpdate triggered", null);

                        // Stays empty, and is sent as an empty array, unless the interface defines
                        // nested names.
                        List<string> nestedNames = new List<string>();
                        if (InterfaceInformation.NestedNames != null && InterfaceInformation.NestedNames.Count() > 0)
                        {
                            nestedNames = EvaluateNestedNames(updateContent);
                        }

                        APIHandler.BulkUpdateDevices(DatabaseID, Project, Overlay, updateContent.ToArray(), nestedNames.ToArray());
                    }

                    // Proxies with no device in the response: with auto import delete they are
                    // marked deleted and reported as New and successful; otherwise they become
                    // ObjectNoLongerExistsInCOMOS and are reported unsuccessful.
                    foreach (var p in UnprocessedProxies())
                    {
                        var isSuccessfull = true;
                        if (p.AutoImportDeleteEnabled())
                        {
                            p.MarkImportDeleted();
                            p.ImportStatus = ProxyImportStatus.New;
                        }
                        else
                        {
                            isSuccessfull = false;
                            p.ImportStatus = ProxyImportStatus.ObjectNoLongerExistsInCOMOS;
                        }
                        result.Add(new ProxyUpdateInformation(p) { Successfull = isSuccessfull, Status = p.ImportStatus });
                    }

                    // Clears the processed set so the next Execute starts from an empty one.
                    ClearProcessedList();
                    return result;
                }
            }
            else
            {
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_BULK_READ, "BulkRead triggered", null);
            }

            return null;
        }

        /// <summary>
        /// Skips devices with an empty UID or no matching proxy. The result is keyed by
        /// proxy.ComosUID, so Dictionary.Add throws if two devices resolve to the same proxy. An
        /// invalid or null InterfaceInformation gives an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, ProxyUpdateInfo> ConvertToProxyUpdateInfo(ICollection<ComosProxy> comosproxies, BulkDeviceResponse[] devices)
        {
            Dictionary<string, ProxyUpdateInfo> dictProxyInfo = new Dictionary<string, ProxyUpdateInfo>();

            if (devices != null && InterfaceInformation != null && InterfaceInformation.IsValid())
            {
                foreach (BulkDeviceResponse device in devices)
                {
                    ComosProxy proxy;
                    if (!string.IsNullOrEmpty(device.UID) && TryGetProxy(device, out proxy))
                    {
                        ProxyProcessed(proxy);

                        ProxyUpdateInfo updateInfo = SetUpdateGeneralInfos(proxy);
                        // Each device's properties are written into the proxy with the current
                        // local time, and the per-property update infos are kept for conflict
                        // processing.
                        updateInfo.PropertyInfo = WriteDevicePropertiesToProxy(proxy, device, DateTime.Now);
                        dictProxyInfo.Add(proxy.ComosUID, updateInfo);
                    }
                }
            }

            return dictProxyInfo;
        }

        /// <summary>
        /// Name, Label and Description infos are created only when the matching Process flag is set
        /// and stay null otherwise. ProcessingGeneralInfos checks the same flags, so it never
        /// touches a null info.
        /// </summary>
        private ProxyUpdateInfo SetUpdateGeneralInfos(ComosProxy proxy)
        {
            ProxyUpdateInfo propInfo = new ProxyUpdateInfo
            {
                Proxy = proxy
            };

            if (InterfaceInformation.ProcessName)
            {
                propInfo.Name = new ProxyPropertyReadInfo<string>(proxy, ComosNames.Name);
                SetUpdateInfo(proxy, propInfo.Name, ComosNames.Name);
            }

            if (InterfaceInformation.ProcessLabel)
            {
                propInfo.Label = new ProxyPropertyReadInfo<string>(proxy, ComosNames.Label);
                SetUpdateInfo(proxy, propInfo.Label, ComosNames.Label);
            }

            if (InterfaceInformation.ProcessDescription)
            {
                IProxyPropertyUpdateInfo description;
                // Virtual hook for the Description info; the base version returns a read info for
                // the Description property.
                CreateNewInstance(proxy, out description);
                SetUpdateInfo(proxy, description, ComosNames.Description);
                propInfo.Description = description;
            }

            return propInfo;
        }

        protected virtual void CreateNewInstance(ComosProxy proxy, out IProxyPropertyUpdateInfo desc)
        {
            desc = new ProxyPropertyReadInfo<string>(proxy, ComosNames.Description);
        }

        /// <summary>
        /// For each proxy, the general fields are handled first, then each property. Conflicting
        /// properties whose mode is UseCYVIVEX are merged into one spec per nested name. A
        /// BulkUpdateResponse is built only when something must go back to COMOS. Name, Label or
        /// Description are sent only if their info is a ProxyPropertyWriteInfo&lt;string&gt;;
        /// otherwise null is sent.
        /// </summary>
        protected virtual List<BulkUpdateResponse> ProcessUpdateInfo(Dictionary<string, ProxyUpdateInfo> updateInfo, List<ProxyUpdateInformationBase> result)
        {
            if (updateInfo == null)
            {
                throw new ArgumentNullException("updateInfo");
            }
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            var updateResponse = new List<BulkUpdateResponse>();
            foreach (var info in updateInfo)
            {
                var specResponses = new Dictionary<string, BulkUpdateSpecResponse>();
                var isConflict = false;
                var updateToComos = false;
                var updateInfoBase = info.Value;
                if (updateInfoBase.Proxy != null)
                {
                    bool updateNameToComos, updateLabelToComos, updateDescrToComos;
                    ProcessingGeneralInfos(updateInfoBase, out isConflict, out updateToComos, out updateNameToComos, out updateLabelToComos, out updateDescrToComos);

                    foreach (var propUpdateInfo in updateInfoBase.PropertyInfo)
                    {
                        if (propUpdateInfo != null)
                        {
                            bool updateProp;
                            bool conflict;
                            ProcessProxyPropertyConflictInformation(propUpdateInfo, propUpdateInfo.NestedName, updateInfoBase.Proxy, out updateProp, out conflict);

                            // Conflicts from the general fields and from all properties add up, so
                            // one conflicting property is enough to mark the proxy Conflict.
                            isConflict |= conflict;
                            // A spec is only sent back when there was a conflict and the mode is
                            // UseCYVIVEX; entries are merged per nested name.
                            if (conflict && updateProp)
                            {
                                updateToComos = true;
                                BulkUpdateSpecResponse specResponse;
                                if (specResponses.TryGetValue(propUpdateInfo.NestedName, out specResponse))
                                {
                                    SetValueOnSpecificationResponse(specResponse, propUpdateInfo, updateInfoBase.Proxy);
                                }
                                else
                                {
                                    specResponses.Add(propUpdateInfo.NestedName, CreateSpecificationResponse(propUpdateInfo, updateInfoBase.Proxy));
                                }
                            }
                        }
                    }

                    // May be true from Name, Label or Description alone, in which case
                    // Specifications is sent as null.
                    if (updateToComos)
                    {
                        updateResponse.Add(new BulkUpdateResponse
                        {
                            UID = updateInfoBase.GetUID(),
                            Specifications = specResponses.Count > 0 ? specResponses.Values.ToArray() : null,
                            Name = updateNameToComos ? (updateInfoBase.Name as ProxyPropertyWriteInfo<string>)?.ExportValue : null,
                            Label = updateLabelToComos ? (updateInfoBase.Label as ProxyPropertyWriteInfo<string>)?.ExportValue : null,
                            Description = updateDescrToComos ? (updateInfoBase.Description as ProxyPropertyWriteInfo<string>)?.ExportValue : null
                        });
                    }

                    // A conflict takes priority, also one an earlier processor of the same read
                    // found (the language read runs after the device read); without one, saved
                    // proxies become Success and unsaved ones New.
                    updateInfoBase.Proxy.ImportStatus = (isConflict || updateInfoBase.Proxy.ImportStatus == ProxyImportStatus.Conflict) ? ProxyImportStatus.Conflict : updateInfoBase.Proxy.IsSaved() ? ProxyImportStatus.Success : ProxyImportStatus.New;
                    // Every proxy with a non-null Proxy gets an entry marked successful, including
                    // proxies left in Conflict.
                    result.Add(new ProxyUpdateInformation(updateInfoBase.Proxy) { Successfull = true, Status = updateInfoBase.Proxy.ImportStatus });
                }
            }

            return updateResponse;
        }

        /// <summary>
        /// All outputs start false. Each enabled field runs through the same conflict check, and
        /// updateToComos ends true if any enabled field must be written back.
        /// </summary>
        internal virtual void ProcessingGeneralInfos(ProxyUpdateInfo proxyUpdateInfo, out bool isConflict, out bool updateToComos,
            out bool updateNameToComos, out bool updateLabelToComos, out bool updateDescrToComos)
        {
            updateToComos = false;
            updateNameToComos = false;
            updateLabelToComos = false;
            updateDescrToComos = false;
            isConflict = false;

            if (InterfaceInformation.ProcessName)
            {
                ProcessProxyPropertyConflictInformation(proxyUpdateInfo.Name, ComosNames.Name, proxyUpdateInfo.Proxy, out updateNameToComos, out var nameConflict);
                isConflict |= nameConflict;
                updateToComos = updateToComos || updateNameToComos;
            }

            if (InterfaceInformation.ProcessLabel)
            {
                ProcessProxyPropertyConflictInformation(proxyUpdateInfo.Label, ComosNames.Label, proxyUpdateInfo.Proxy, out updateLabelToComos, out var labelConflict);
                isConflict |= labelConflict;
                updateToComos = updateToComos || updateLabelToComos;
            }

            if (InterfaceInformation.ProcessDescription)
            {
                ProcessProxyPropertyConflictInformation(proxyUpdateInfo.Description, ComosNames.Description, proxyUpdateInfo.Proxy, out updateDescrToComos, out var descriptionConflict);
                isConflict |= descriptionConflict;
                updateToComos = updateToComos || updateDescrToComos;
            }
        }

        /// <summary>
        /// Requests all proxy keys in a single call; the interface's nested names select which
        /// nested specifications come back.
        /// </summary>
        protected virtual BulkDeviceResponse[] ReadDevices()
        {
            return APIHandler.BulkReadDevices(DatabaseID, Project, Overlay, Proxies.Keys.ToArray(), InterfaceInformation.NestedNames);
        }
        
        /// <summary>
        /// Three cases: a changed value in conflict is logged and resolved; a changed value without
        /// conflict takes the COMOS value; an unchanged value leaves both outputs false. The info
        /// must not be null.
        /// </summary>
        protected void ProcessProxyPropertyConflictInformation(IProxyPropertyUpdateInfo proxyUpdateInfo, string propertyName,
            ComosProxy proxy, out bool updateComos, out bool conflict)
        {
            updateComos = false;
            conflict = false;

            if (proxyUpdateInfo.ValueChanged() && proxyUpdateInfo.Conflict())
            {
                conflict = true;
                LogConflict(proxy, proxyUpdateInfo);

                // The value is sent back only in UseCYVIVEX mode; the other modes keep the database
                // value locally.
                updateComos = proxyUpdateInfo.UpdateMode == ProxyUpdateModes.UseCYVIVEX;
                proxyUpdateInfo.ResolveConflict();
            }
            else if (proxyUpdateInfo.ValueChanged())
            {
                // COMOS's value goes into CYVIVEX, so it is the value last exchanged from now on.
                proxyUpdateInfo.TakeComosValue();
            }
        }


        /// <summary>
        /// Collects distinct nested names in first-seen order across all specs. For example, specs
        /// named A, B, A give [A, B], and only these are passed to the bulk update.
        /// </summary>
        private List<string> EvaluateNestedNames(List<BulkUpdateResponse> updateContent)
        {
            var collectNestedNames = new List<string>();
            foreach (var content in updateContent) //find all updateSpecResponses
            {
                var specs = content.Specifications;

                if (specs != null)
                {
                    foreach (var spec in specs)
                    {
                        if (collectNestedNames != null)
                        {
                            if (!collectNestedNames.Contains(spec.NestedName))
                            {
                                collectNestedNames.Add(spec.NestedName);
                            }
                        }
                        else
                        {
                            collectNestedNames.Add(spec.NestedName);
                        }
                    }
                }
            }

            return collectNestedNames;
        }
        
        /// <summary>
        /// Nothing is logged when the info or its meta property is null. The event records both
        /// values and is tagged ImportToCYVIVEX in UseCOMOS mode and ImportToCYVIVEXBlocked in any
        /// other mode.
        /// </summary>
        protected void LogConflict(Proxy proxy, IProxyPropertyUpdateInfo iUpdateInfo)
        {
            if (iUpdateInfo != null && iUpdateInfo.MetaProxyProperty != null)
            {
                CreateSystemEvent(iUpdateInfo.MetaProxyProperty.Environment, ComosProxy.ImportDirection.Import, proxy, iUpdateInfo.MetaProxyProperty.Name, -1, iUpdateInfo.ComosValue, iUpdateInfo.CYVIVEXValue, iUpdateInfo.UpdateMode == ProxyUpdateModes.UseCOMOS ? CUIEventAction.ImportToCYVIVEX : CUIEventAction.ImportToCYVIVEXBlocked);
            }
        }
    }
}
