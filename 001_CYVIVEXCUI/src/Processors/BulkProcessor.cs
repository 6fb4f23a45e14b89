/*
 * Maps device data returned through the REST handler onto ComosProxy import values, and builds
 * bulk specification update responses from proxy update infos for the opposite direction. The
 * constructor indexes the proxies by standardized COMOS UID, or by proxy ID when no UID is set,
 * and TryGetProxy resolves incoming devices against that index. WriteDevicePropertiesToProxy sets
 * name, label, description and owner. It then dispatches each specification by the type of its
 * matching meta proxy property into a typed import write that yields update infos.
 * CreateSpecificationResponse picks a response class per property type and
 * SetValueOnSpecificationResponse fills it. A lock-guarded set of proxy UIDs records which proxies
 * were handled, so UnprocessedProxies can return the remainder.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Data;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// A base class to be used in concrete processor classes handling the bulk operation management between CYVIVEX and COMOS.
    /// </summary>
    public abstract partial class BulkProcessor
    {
        #region [constants]

        /// <summary>
        /// Spec type that makes TryGetDoubleFromSpecification take SIValue directly instead of
        /// parsing the Value string; the Double import path always passes it.
        /// </summary>
        public const string SPEC_TYPE_NUMERIC = "N";
        /// <summary>
        /// Position of the minimum in a specification's XValues array, used both as array index and
        /// as the index on the proxy value.
        /// </summary>
        public const int MIN_VALUE_INDEX = 0;
        /// <summary>
        /// Position of the maximum in XValues; a specification with fewer than two XValues yields
        /// no max update info.
        /// </summary>
        public const int MAX_VALUE_INDEX = 1;

        #endregion [constants]

        #region [abstract method]

        /// <summary>
        /// Runs the concrete bulk operation and reports the per-proxy update information it
        /// produced.
        /// </summary>
        public abstract List<ProxyUpdateInformationBase> Execute();

        #endregion [abstract method]

        #region [properties]

        protected string Project { get; set; }

        protected string Overlay { get; set; }

        protected string DatabaseID { get; set; }

        /// <summary>
        /// Keyed by the standardized COMOS UID when a proxy has one, otherwise by its proxy ID;
        /// filled only in the constructor.
        /// </summary>
        protected Dictionary<string, ComosProxy> Proxies { get; set; }

        protected InterfaceInformation InterfaceInformation { get; set; }

        protected RestAPIHandler APIHandler { get; set; }

        #endregion [properties]

        #region [private fields]

        /// <summary>
        /// UIDs of proxies reported through ProxyProcessed; read and replaced only while holding
        /// threadLock.
        /// </summary>
        private HashSet<Guid> m_processedProxies = new HashSet<Guid>();

        /// <summary>
        /// Guards m_processedProxies and the construction of Proxies so the processed bookkeeping
        /// can be touched from several threads.
        /// </summary>
        private Object threadLock = new Object();

        #endregion [private fields]

        #region [constructor]

        /// <summary>
        /// Handler, project and proxies are required; databaseID, overlay and interfaceInformation
        /// may be null, but with a null InterfaceInformation WriteDevicePropertiesToProxy writes
        /// nothing.
        /// </summary>
        public BulkProcessor(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation)
        {
            // Handler and project are assigned before proxies is checked, so a null proxy list
            // still throws but only after those properties are set.
            if (handler == null)
                throw new ArgumentNullException("RestAPIHandler must not be null!");
            APIHandler = handler;
            if (project == null)
                throw new ArgumentNullException("Project must not be null!");
            Project = project;
            InterfaceInformation = interfaceInformation;
            this.Overlay = overlay;
            this.DatabaseID = databaseID;
            if (proxies == null)
                throw new ArgumentNullException("Proxies must not be null!");
            lock (threadLock)
            {
                // Store the proxies in a RAM-based collection for faster access than using the UDB.
                // As proxies can be imported without consideration of COMOS UIDs (only with their Proxy IDs), both information
                // must be used here.
                Proxies = new Dictionary<string, ComosProxy>();
                foreach (var item in proxies)
                {
                    // Example: a proxy with ComosUID set is keyed by its standardized UID even if
                    // it also has an ID; a proxy with empty ComosUID falls back to its ID.
                    string refName = !String.IsNullOrEmpty(item.ComosUID) ? ComosNames.StandardizeComosUID(item.ComosUID) : item.ID;
                    // Empty keys are skipped and the first proxy wins on a duplicate key, so later
                    // proxies sharing the same standardized UID or ID never enter the dictionary.
                    if (!String.IsNullOrEmpty(refName) && !Proxies.ContainsKey(refName))
                        Proxies.Add(refName, item);
                }
            }
        }

        #endregion [constructor]

        #region [protected utility methods]

        protected static bool IsMemoSpec(string controlType)
        {
            // Null or empty control types count as no memo; both RTF and plain memo controls
            // qualify and are compared exactly.
            return !String.IsNullOrEmpty(controlType) && (controlType.Equals(ComosNames.SUIRtf) || controlType.Equals(ComosNames.SUIMemo));
        }

        protected static bool IsLinkSpec(string controlType)
        {
            // True only for an exact match with the link control type; null or empty input returns
            // false.
            return !String.IsNullOrEmpty(controlType) && controlType.Equals(ComosNames.SUILink);
        }

        protected static bool IsDateSpec(string controlType)
        {
            // Decides whether TryGetDoubleFromSpecification applies the comma-to-dot rewrite
            // before parsing.
            return !String.IsNullOrEmpty(controlType) && controlType.Equals(ComosNames.SUIDate);
        }

        /// <summary>
        /// Builds the text imported for a string specification; the import type decides between the
        /// formatted display value and the raw value.
        /// </summary>
        public static string GetStringValue(SpecificationResponse spec, ImportType importType)
        {
            string value = null;
            if (ImportType.DisplayValue.Equals(importType))
            {
                value = spec.DisplayValue;
                if (!String.IsNullOrEmpty(spec.PhysUnitLabel))
                {
                    // Appends the physical unit after a space, e.g. DisplayValue "12.5" with unit
                    // "mm" gives "12.5 mm"; without a unit label the display value is returned
                    // unchanged.
                    value = value + " " + spec.PhysUnitLabel;
                }
            }
            else if (spec != null)
            {
                value = spec.Value;
                // Falls back to the display value when the raw value is empty, e.g. Value "" and
                // DisplayValue "Steel" yields "Steel"; if both are empty the raw value is
                // returned.
                if (String.IsNullOrEmpty(value) && !String.IsNullOrEmpty(spec.DisplayValue))
                    value = spec.DisplayValue;
            }
            return value;
        }

        /// <summary>
        /// Records a resolved conflict as a standard-level system event linked to the proxy,
        /// storing property, index, both values and the chosen action, then saves it.
        /// </summary>
        protected static SystemEvent CreateSystemEvent(CYVIVEXEnvironment environment, ComosProxy.ImportDirection direction, Proxy proxy, string propertyName, int index, string comosValue, string cyvivexValue, CUIEventAction action)
        {
            SystemEvent systemEvent = SystemEvent.Create(environment, direction, SystemEventLevel.Standard, "Conflict solved for " + propertyName, proxy);
            // When SystemEvent.Create returns null nothing is saved and null is passed back to the
            // caller.
            if (systemEvent != null)
            {
                systemEvent.SetLinkedObject("LK_PROXY", proxy);
                systemEvent.TrySetValue<string>("PROPERTY_NAME", propertyName);
                // The index is stored negated, so index 1 is persisted as -1 and index 0 stays 0.
                systemEvent.TrySetValue<int>("PROPERTY_INDEX", -index);
                systemEvent.TrySetValue<string>("VALUE_COMOS", comosValue);
                systemEvent.TrySetValue<string>("VALUE_CYVIVEX", cyvivexValue);
                systemEvent.TrySetValue<int>("ACTION", (int)action);
                systemEvent.Save();
            }
            return systemEvent;
        }

        /// <summary>
        /// The first lookup matches a device UID against the standardized keys built in the
        /// constructor. If that fails, the loop compares the standardized ComosUID of every proxy, so its
        /// cost grows with the number of proxies.
        /// </summary>
        protected bool TryGetProxy(BulkDeviceResponse item, out ComosProxy proxy)
        {
            string standardizedUID = ComosNames.StandardizeComosUID(item.UID);
            if (Proxies.TryGetValue(standardizedUID, out proxy))
                return true;
            // UIDs of old ComosProxies might be stored with or without '{' and '}'.
            foreach (var comosProxy in Proxies.Values)
            {
                if (comosProxy.ComosUID != null && String.Equals(ComosNames.StandardizeComosUID(comosProxy.ComosUID), standardizedUID))
                {
                    proxy = comosProxy;
                    return true;
                }
            }
            // proxy is null here because the failed TryGetValue reset it to its default.
            return false;
        }

        /// <summary>
        /// Resolves a specification nested name to a non-multi-language import property of the
        /// proxy's meta class; proxies whose meta class is not a MetaProxy give false.
        /// </summary>
        protected virtual bool TryGetProxyProperty(Proxy proxy, string nestedName, out MetaProxyProperty property)
        {
            // An empty nested name is a caller error, unlike an unknown name, which just returns
            // false.
            if (String.IsNullOrEmpty(nestedName))
                throw new ArgumentNullException("NestedName must not be null or empty!");
            property = null;
            var metaProxyProperties = this.MetaProxyProperties(proxy);
            if (metaProxyProperties != null)
            {
                if (TryGetMetaProxyProperty(metaProxyProperties, nestedName, out property))
                    return true;
            }
            return false;
        }

        protected virtual bool TryGetMetaProxyProperty(List<MetaProxyProperty> mps, string nestedName, out MetaProxyProperty property)
        {
            property = null;
            foreach (var mp in mps)
            {
                string testNestedName;
                // Matches the first property whose valid nested name equals the requested one
                // case-sensitively; multi-language properties are rejected even if the name
                // matches.
                if (ComosNames.TryGetValidNestedName(mp, out testNestedName) && testNestedName.Equals(nestedName) && !mp.MultiLanguage)
                {
                    property = mp;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the import properties of a MetaProxy with multi-language entries removed, or
        /// null for any other meta class.
        /// </summary>
        protected virtual List<MetaProxyProperty> MetaProxyProperties(Proxy proxy)
        {
            if (proxy == null)
                throw new ArgumentNullException("Proxy must not be null!");
            if (proxy.MetaClass is MetaProxy)
            {
                var importProperties = ((MetaProxy)proxy.MetaClass).ImportMetaProxyProperties();
                var properties = new List<MetaProxyProperty>();
                foreach (var oriProperty in importProperties)
                {
                    if (!oriProperty.MultiLanguage)
                        properties.Add(oriProperty);
                }
                // Example: of three import properties, two single-language ones are returned; if
                // all three are multi-language the filtered list is empty and the full list is
                // returned instead.
                if (properties != null && properties.Count() > 0)
                    return properties;
                // Returned properties here are all multi-language, so TryGetMetaProxyProperty
                // still finds no match among them.
                return importProperties.GetList();
            }
            return null;
        }

        /// <summary>
        /// Creates an update info for a whole-value property and fills its meta property, update
        /// mode, nested name and control type; returns null when proxy or specification is missing.
        /// </summary>
        protected IProxyPropertyUpdateInfo ProcessProxyUpdateInfo<T>(ComosProxy proxy, string nestedName, string propertyName, SpecificationResponse specResponse)
        {
            if (proxy != null && specResponse != null)
            {
                // The info is created before the value is written, so ValueUpdated in the callers
                // compares against the state the info captured.
                IProxyPropertyUpdateInfo info = CreateUpdateInfoInstance<T>(proxy, propertyName);
                if (info != null)
                {
                    SetUpdateInfo(proxy, info, propertyName);
                    info.NestedName = nestedName;
                    info.ControlType = specResponse.ControlType;
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Same as the overload above but for one indexed entry of a property, such as the min or
        /// max slot of a min/max value.
        /// </summary>
        protected IProxyPropertyUpdateInfo ProcessProxyUpdateInfo<T>(ComosProxy proxy, string nestedName, string propertyName, int index, SpecificationResponse specResponse)
        {
            if (proxy != null && specResponse != null)
            {
                IProxyPropertyUpdateInfo info = CreateUpdateInfoInstance<T>(proxy, propertyName, index);
                if (info != null)
                {
                    SetUpdateInfo(proxy, info, propertyName);
                    info.NestedName = nestedName;
                    info.ControlType = specResponse.ControlType;
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true with the parsed double on success; value stays 0 when parsing fails or a
        /// date spec has an empty Value.
        /// </summary>
        protected bool TryGetDoubleFromSpecification(SpecificationResponse specificationResponse, out double value, string specType = null)
        {
            bool result = false;
            value = 0;

            // Date values arrive as OLE Automation date numbers that may use a comma as decimal
            // separator.
            if (IsDateSpec(specType))
            {
                if (!String.IsNullOrEmpty(specificationResponse.Value))
                {
                    var valueString = specificationResponse.Value;
                    // Example: "42107,5" becomes "42107.5" and parses with the invariant culture
                    // to 42107.5.
                    if (specificationResponse.Value.Contains(","))
                        valueString = specificationResponse.Value.Replace(",", ".");
                    result = Double.TryParse(valueString, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
                    if (!result)
                        CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.INFO_CONVERT_DATETIME_TO_DOUBLE, "Failed to convert DateTime-value to double for spec " + specificationResponse.NestedName, this);
                }    
            }
            else if (!String.IsNullOrEmpty(specType) && specType.Equals(SPEC_TYPE_NUMERIC))
            {
                // Numeric specs skip parsing entirely and always succeed with the SI value already
                // carried by the response.
                value = specificationResponse.SIValue;
                result = true;
            }
            else
            {
                // Any other spec type, including null, parses Value with the invariant culture; a
                // null or non-numeric Value fails and only logs a debug message.
                result = Double.TryParse(specificationResponse.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
                if (!result)
                    CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.INFO_CONVERT_NUMERIC_TO_DOUBLE, "Failed to convert mumeric value to double for spec "+ specificationResponse.NestedName, this);
            }
            return result;
        }

        /// <summary>
        /// Overridable hook that imports the first XValue of a memo specification without a
        /// timestamp or update info; an empty or null array leaves the proxy untouched.
        /// </summary>
        protected virtual void SetSpecificationMemoSpecImportValues(ComosProxy proxy, XValueResponse[] xvalues,     
            SpecificationResponse spec, string propertyName)
        {
            if (xvalues != null && xvalues.Count() > 0)
            {
                proxy.TrySetImportValue(propertyName, xvalues.First().XValue);
            }
        }
        /// <summary>
        /// Imports a plain string specification and returns its update info, whether or not the
        /// value changed.
        /// </summary>
        protected virtual IProxyPropertyUpdateInfo SetSpecificationStringImportValues(ComosProxy proxy, SpecificationResponse spec, 
            string propertyName, ImportType importType, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo info = ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
            string value = GetStringValue(spec, importType);
            // The proxy is written only when the info reports a change; otherwise the info is
            // still returned so the caller sees the property was examined.
            if (info != null && info.ValueUpdated(value))
            {
                proxy.TrySetImportValue(propertyName, value, timeStamp);
                info.Refresh();
            }
            return info;
        }

        /// <summary>
        /// Returns the collected update infos of all specifications; the list is empty when proxy,
        /// device or InterfaceInformation is null.
        /// </summary>
        protected virtual List<IProxyPropertyUpdateInfo> WriteDevicePropertiesToProxy(ComosProxy proxy, BulkDeviceResponse device, DateTime? timeStamp = null)
        {
            List<IProxyPropertyUpdateInfo> processInfos = new List<IProxyPropertyUpdateInfo>();
            if (proxy != null && device != null && InterfaceInformation != null)
            {
                // General fields and the owner are set before specifications, and they produce no
                // update infos.
                SetGeneralInfos(proxy, device);
                if (device.Owner != null)
                {
                    // The owner UID is standardized the same way as the dictionary keys so it
                    // matches the stored form.
                    proxy.SetComosOwner(ComosProxy.ImportDirection.Import, ComosNames.StandardizeComosUID(device.Owner.UID), null);
                }
                if (device.Specifications != null)
                {
                    foreach (var spec in device.Specifications)
                    {
                        // Each specification can yield up to three infos: the main value plus min
                        // and max entries.
                        var infos = WriteSpecificationToProxy(proxy, spec, null);
                        if (infos != null && infos.Length > 0)
                            processInfos.AddRange(infos);
                    }
                }
            }
            return processInfos;
        }

        /// <summary>
        /// Each flag in InterfaceInformation independently enables importing name, label or
        /// description from the device.
        /// </summary>
        protected virtual void SetGeneralInfos(ComosProxy proxy, BulkDeviceResponse device)
        {
            if (InterfaceInformation.ProcessName)
                proxy.SetComosName(ComosProxy.ImportDirection.Import, device.Name, null);
            if (InterfaceInformation.ProcessLabel)
                proxy.SetComosLabel(ComosProxy.ImportDirection.Import, device.Label, null);
            if (InterfaceInformation.ProcessDescription)
                proxy.SetComosDescription(ComosProxy.ImportDirection.Import, device.Description, null);
        }

        /// <summary>
        /// Fills an already created response with the export value of the update info, converting
        /// it per property type; nothing happens if any argument is null or the property is not
        /// found.
        /// </summary>
        protected void SetValueOnSpecificationResponse(BulkUpdateSpecResponse bulkUpdateSpecResponse, IProxyPropertyUpdateInfo updateInfo, Proxy proxy)
        {
            if (bulkUpdateSpecResponse != null && updateInfo != null && proxy != null)
            {
                MetaProxyProperty property;
                // The info's ExportValue is read through ProxyPropertyWriteInfo<T>, so infos
                // reaching this method must be of that type for the matching property type.
                if(TryGetProxyProperty(proxy, updateInfo.NestedName, out property))
                {
                    PropertyTypes propertyType = property.PropertyType;
                    switch (propertyType)
                    {
                        case PropertyTypes.Bool:
                            var boolProxyInfo = updateInfo as ProxyPropertyWriteInfo<bool>;
                            // Booleans are exported as "1" or "0", mirroring the import side,
                            // where only "1" reads as true.
                            bulkUpdateSpecResponse.Value = boolProxyInfo.ExportValue == true ? "1" : "0";
                            bulkUpdateSpecResponse.XValues = new XValueResponse[0];
                            break;
                        case PropertyTypes.String:
                            var stringProxyInfo = updateInfo as ProxyPropertyWriteInfo<string>;
                            // Memo text goes out as a single XValue at index 0 and Value is left
                            // as it was; an empty memo falls through to the plain string branch
                            // below.
                            if (IsMemoSpec(updateInfo.ControlType) && !String.IsNullOrEmpty(stringProxyInfo.ExportValue))
                            {
                                var xValue = new XValueResponse();
                                xValue.Index = 0;
                                xValue.XValue = stringProxyInfo.ExportValue;
                                bulkUpdateSpecResponse.XValues = new XValueResponse[] { xValue };
                            }
                            else if(IsLinkSpec(updateInfo.ControlType))
                            {
                                // A link is exported as a link object carrying the UID; an empty
                                // export value clears the link.
                                var linkValue = stringProxyInfo.ExportValue;
                                if (!String.IsNullOrEmpty(linkValue))
                                    bulkUpdateSpecResponse.LinkObject = new LinkObjectResponse() { UID = linkValue };
                                else
                                    bulkUpdateSpecResponse.LinkObject = null;
                                bulkUpdateSpecResponse.XValues = new XValueResponse[0];
                            }
                            else
                            {
                                // Empty strings are sent as null rather than as an empty Value.
                                bulkUpdateSpecResponse.Value = String.IsNullOrEmpty(stringProxyInfo.ExportValue) ? null : stringProxyInfo.ExportValue;
                                bulkUpdateSpecResponse.XValues = new XValueResponse[0];
                            }
                            break;
                        case PropertyTypes.Int:
                            var intProxyInfo = updateInfo as ProxyPropertyWriteInfo<int>;
                            if (intProxyInfo != null)
                            {
                                // A null language index means the whole value; this cast holds
                                // because CreateSpecificationResponse creates
                                // BulkUpdateSISpecResponse for Int properties.
                                if (intProxyInfo.LanguageIndex == null)
                                {
                                    var bulkUpdateSIResponse = (BulkUpdateSISpecResponse)bulkUpdateSpecResponse;
                                    bulkUpdateSIResponse.SIValue = intProxyInfo.ExportValue.ToString();
                                }
                                else if (property.IsMinMaxProperty())
                                {
                                    var xValues = new List<XValueResponse>();
                                    // Copy the existing xvalues to the new list if they are present:
                                    if (bulkUpdateSpecResponse.XValues != null)
                                        xValues.AddRange(bulkUpdateSpecResponse.XValues);
                                    // Existing XValues are copied first so writing the min entry
                                    // does not drop a max entry already on the response, and vice
                                    // versa.
                                    AddXValueResponse<int>(xValues, proxy as ComosProxy, property.Name, intProxyInfo.LanguageIndex.Value);
                                    bulkUpdateSpecResponse.XValues = xValues.ToArray();
                                }
                            }
                            break;
                        case PropertyTypes.Double:
                            var doubleProxyInfo = updateInfo as ProxyPropertyWriteInfo<double>;
                            if (doubleProxyInfo != null)
                            {
                                if (doubleProxyInfo.LanguageIndex == null)
                                {
                                    // Same SI response requirement as the Int case; the double is
                                    // formatted with the current culture's ToString.
                                    var bulkUpdateSIResponse = (BulkUpdateSISpecResponse)bulkUpdateSpecResponse;
                                    bulkUpdateSIResponse.SIValue = doubleProxyInfo.ExportValue.ToString();
                                }
                                else if (property.IsMinMaxProperty())
                                {
                                    var xValues = new List<XValueResponse>();
                                    // Copy the existing xvalues to the new list if they are present:
                                    if (bulkUpdateSpecResponse.XValues != null)
                                        xValues.AddRange(bulkUpdateSpecResponse.XValues);
                                    AddXValueResponse<double>(xValues, proxy as ComosProxy, property.Name, doubleProxyInfo.LanguageIndex.Value);
                                    bulkUpdateSpecResponse.XValues = xValues.ToArray();
                                }
                            }
                            break;
                        case PropertyTypes.DateTime:
                            // Convert DateTimes (UTC only supported!) to the previously used format 42,107, ... to ensure
                            // downwards compatibility.
                            bulkUpdateSpecResponse.Value = ((ProxyPropertyWriteInfo<DateTime>)updateInfo).ExportValue.ToUniversalTime().ToOADate().ToString(CultureInfo.InvariantCulture);
                            // Date values carry no XValues, so any previous ones are cleared.
                            bulkUpdateSpecResponse.XValues = new XValueResponse[0];
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new response for an update info: Int and Double use the SI response class,
        /// Bool, String and DateTime the plain class, and other types such as Guid give null.
        /// </summary>
        protected BulkUpdateSpecResponse CreateSpecificationResponse(IProxyPropertyUpdateInfo updateInfo, Proxy proxy)
        {
            BulkUpdateSpecResponse response = null;
            MetaProxyProperty property;
            // Only the nested name is set here; all value fields come from
            // SetValueOnSpecificationResponse afterwards.
            if (TryGetProxyProperty(proxy, updateInfo.NestedName, out property))
            {
                PropertyTypes propertyType = property.PropertyType;
                switch (propertyType)
                {
                    case PropertyTypes.Bool:
                        response = new BulkUpdateSpecResponse();
                        response.NestedName = updateInfo.NestedName;
                        break;
                    case PropertyTypes.String:
                        response = new BulkUpdateSpecResponse();
                        response.NestedName = updateInfo.NestedName;
                        break;
                    case PropertyTypes.Int:
                        response = new BulkUpdateSISpecResponse();
                        response.NestedName = updateInfo.NestedName;
                        break;
                    case PropertyTypes.Double:
                        response = new BulkUpdateSISpecResponse();
                        response.NestedName = updateInfo.NestedName;
                        break;
                    case PropertyTypes.DateTime:
                        response = new BulkUpdateSpecResponse();
                        response.NestedName = updateInfo.NestedName;
                        break;
                }
            }
            // A null response means the property was unknown or its type is not exportable, and
            // null is returned.
            if(response != null)
                SetValueOnSpecificationResponse(response, updateInfo, proxy);
            return response;
        }

        /// <summary>
        /// Finds the first specification whose nested name equals the requested one
        /// case-sensitively; null array or empty name gives false with a null result.
        /// </summary>
        protected bool TryGetSpecResponse(SpecificationResponse[] specs, string nestedName, out SpecificationResponse specResponse)
        {
            specResponse = null;
            if (specs != null && !String.IsNullOrEmpty(nestedName))
            {
                foreach (var spec in specs)
                {
                    if (spec.NestedName != null && !String.IsNullOrEmpty(spec.NestedName) && spec.NestedName.Equals(nestedName))
                    {
                        specResponse = spec;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requires the proxy's meta class to be a MetaProxy, since the cast throws otherwise.
        /// </summary>
        protected void SetUpdateInfo(ComosProxy proxy, IProxyPropertyUpdateInfo info, string propertyName)
        {
            // Get the original MetaProxyProperty from the MetaProxy and set it on the information:
            foreach (var propertyInformation in ((MetaProxy)proxy.MetaClass).ExportPropertyInformation())
            {
                // The first export property with the same name supplies both the meta property and
                // its update mode; with no match the info keeps its previous values.
                if(propertyInformation.Item1.Name.Equals(propertyName))
                {
                    info.MetaProxyProperty = propertyInformation.Item1;
                    info.UpdateMode = propertyInformation.Item2;
                    break;
                }
            }
        }

        /// <summary>
        /// Overridable factory for whole-value infos; the base version creates read infos with no
        /// index.
        /// </summary>
        protected virtual IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(CYVIVEX.Interface.Proxy proxy, string propertyName)
        {
            return new ProxyPropertyReadInfo<T>(proxy, propertyName, null);
        }

        /// <summary>
        /// Overridable factory for indexed infos; the index becomes the info's language index.
        /// </summary>
        protected virtual IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(CYVIVEX.Interface.Proxy proxy, string propertyName, int index)
        {
            return new ProxyPropertyReadInfo<T>(proxy, propertyName, index);
        }

        /// <summary>
        /// Replaces the set instead of clearing it, so every proxy counts as unprocessed again
        /// afterwards.
        /// </summary>
        protected void ClearProcessedList()
        {
            lock (threadLock)
            {
                m_processedProxies = new HashSet<Guid>();
            }
        }

        /// <summary>
        /// Marks a proxy as handled by UID; repeated calls for the same proxy have no further
        /// effect.
        /// </summary>
        protected void ProxyProcessed(ComosProxy proxy)
        {
            if (proxy == null)
                throw new ArgumentNullException("Proxy must not be null!");
            lock (threadLock)
            {
                if (!m_processedProxies.Contains(proxy.UID))
                    m_processedProxies.Add(proxy.UID);
            }
        }

        /// <summary>
        /// Returns a snapshot of proxies whose UID was not yet marked, built under the lock so it
        /// is consistent with concurrent ProxyProcessed calls.
        /// </summary>
        protected List<ComosProxy> UnprocessedProxies()
        {
            List<ComosProxy> unprocessed = new List<ComosProxy>();
            lock (threadLock)
            {
                foreach (var item in Proxies.Values)
                {
                    // The Contains check keeps each proxy instance in the result only once.
                    if (!m_processedProxies.Contains(item.UID) && !unprocessed.Contains(item))
                        unprocessed.Add(item);
                }
            }
            return unprocessed;
        }

        #endregion [protected utility methods]

        #region [private methods]

        /// <summary>
        /// Writes one specification into the proxy according to the type of its matching property
        /// and returns the infos produced, in the order main, min, max; an empty array when nothing
        /// matched.
        /// </summary>
        private IProxyPropertyUpdateInfo[] WriteSpecificationToProxy(ComosProxy proxy, SpecificationResponse spec, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo primaryInfo = null;
            IProxyPropertyUpdateInfo minInfo = null;
            IProxyPropertyUpdateInfo maxInfo = null;

            MetaProxyProperty property;
            if (proxy != null && spec != null && TryGetProxyProperty(proxy, spec.NestedName, out property))
            {
                PropertyTypes propertyType = property.PropertyType;
                switch (propertyType)
                {
                    case PropertyTypes.Bool:
                        // Only the exact string "1" is true; "0", null or any other text imports
                        // as false.
                        bool b = spec.Value == "1";
                        primaryInfo = ProcessProxyUpdateInfo<bool>(proxy, spec.NestedName, property.Name, spec);
                        if (primaryInfo != null && primaryInfo.ValueUpdated(b))
                        {
                            proxy.TrySetImportValue<bool>(property.Name, b, timeStamp);
                            primaryInfo.Refresh();
                        }
                        break;
                    case PropertyTypes.String:
                        // String properties need their import type, so this cast requires the
                        // found property to be a ComosMetaProxyProperty.
                        primaryInfo = SetStringValueOnProxy(property.Name, proxy, spec, ((ComosMetaProxyProperty)property).ImportType, timeStamp);
                        break;
                    case PropertyTypes.Int:
                        int iValue;
                        // A non-integer Value skips the main value, but the min and max entries
                        // below are still processed.
                        if (Int32.TryParse(spec.Value, out iValue))
                        {
                            primaryInfo = ProcessProxyUpdateInfo<int>(proxy, spec.NestedName, property.Name, spec);
                            if (primaryInfo != null && primaryInfo.ValueUpdated(iValue))
                            {
                                proxy.TrySetImportValue<int>(property.Name, iValue, timeStamp);
                                primaryInfo.Refresh();
                            }
                        }
                        // Min/max entries are read only for min/max properties that actually carry
                        // XValues.
                        if (property.IsMinMaxProperty() && spec.XValues != null)
                        {
                            minInfo = CreateMinMaxValueUpdateInfo(proxy, spec, property, MIN_VALUE_INDEX, timeStamp);
                            maxInfo = CreateMinMaxValueUpdateInfo(proxy, spec, property, MAX_VALUE_INDEX, timeStamp);
                        }
                        break;
                    case PropertyTypes.Double:
                        double dValue;
                        // Passing the numeric spec type makes this take SIValue, so the check
                        // always succeeds and the SI value is imported.
                        if (TryGetDoubleFromSpecification(spec, out dValue, SPEC_TYPE_NUMERIC))
                        {
                            primaryInfo = ProcessProxyUpdateInfo<double>(proxy, spec.NestedName, property.Name, spec);
                            if (primaryInfo != null && primaryInfo.ValueUpdated(dValue))
                            {
                                proxy.TrySetImportValue<double>(property.Name, dValue, timeStamp);
                                primaryInfo.Refresh();
                            }
                        }
                        if (property.IsMinMaxProperty() && spec.XValues != null)
                        {
                            minInfo = CreateMinMaxValueUpdateInfo(proxy, spec, property, MIN_VALUE_INDEX, timeStamp);
                            maxInfo = CreateMinMaxValueUpdateInfo(proxy, spec, property, MAX_VALUE_INDEX, timeStamp);
                        }
                        break;
                    case PropertyTypes.DateTime:
                        primaryInfo = SetDateTimeValueOnProxy(proxy, spec, property.Name, timeStamp);
                        break;
                    case PropertyTypes.Guid:
                        Guid guid;
                        // A Value that is not a valid GUID produces no info for this
                        // specification.
                        if (Guid.TryParse(spec.Value, out guid))
                        {
                            primaryInfo = ProcessProxyUpdateInfo<Guid>(proxy, spec.NestedName, property.Name, spec);
                            if (primaryInfo != null && primaryInfo.ValueUpdated(guid))
                            {
                                proxy.TrySetImportValue<Guid>(property.Name, guid, timeStamp);
                                primaryInfo.Refresh();
                            }
                        }
                        break;
                }
            }
            // Null infos are dropped, so the array only holds infos that were actually created.
            var infos = new List<IProxyPropertyUpdateInfo>();
            if (primaryInfo != null)
                infos.Add(primaryInfo);
            if (minInfo != null)
                infos.Add(minInfo);
            if (maxInfo != null)
                infos.Add(maxInfo);
            return infos.ToArray();
        }

        /// <summary>
        /// Chooses the string import route by control type: RTF and memo text come from XValues,
        /// links from the link object, everything else from Value or display value.
        /// </summary>
        private IProxyPropertyUpdateInfo SetStringValueOnProxy(string propertyName, ComosProxy proxy, SpecificationResponse spec, 
            ImportType importType, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo info = null;

            // To take care: Memo/RTF specs need an extra treatment!
            if (IsMemoSpec(spec.ControlType))
            {
                var xvalues = spec.XValues;
                if (xvalues != null && xvalues.Count() > 0)
                {
                    // RTF takes the first XValue directly; plain memo goes through the timestamped
                    // helper below, with the same effect.
                    if (spec.ControlType.Equals(ComosNames.SUIRtf))
                    {
                        string value = xvalues.First().XValue;
                        info = ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
                        if (info != null && info.ValueUpdated(value))
                        {
                            proxy.TrySetImportValue<string>(propertyName, value, timeStamp);
                            info.Refresh();
                        }
                    }
                    else
                        info = SetSpecificationMemoSpecImportValues(proxy, xvalues, spec, propertyName, timeStamp);
                }
            }
            else if (IsLinkSpec(spec.ControlType) && spec.LinkObject != null)
            {
                // A link spec without a link object does not reach this branch and is imported
                // through the plain string route instead.
                var uid  = spec.LinkObject != null ? spec.LinkObject.UID : "";
                info = ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
                if (info != null && info.ValueUpdated(uid))
                {
                    // The stored link UID is standardized in the same way as the proxy dictionary
                    // keys.
                    proxy.TrySetImportValue<string>(propertyName, ComosNames.StandardizeComosUID(uid), timeStamp);
                    info.Refresh();
                }
            }
            else
            {
                // The import type of the property decides whether the display value with unit or
                // the raw value is imported.
                info = SetSpecificationStringImportValues(proxy, spec, propertyName, importType, timeStamp);
            }
            return info;
        }

        /// <summary>
        /// Imports the first XValue of a memo specification with the given timestamp and returns
        /// its info; null when there are no XValues.
        /// </summary>
        private IProxyPropertyUpdateInfo SetSpecificationMemoSpecImportValues(ComosProxy proxy, XValueResponse[] xvalues,
        SpecificationResponse spec, string propertyName, DateTime? timeStamp)
        {
            if (xvalues != null && xvalues.Count() > 0)
            {
                IProxyPropertyUpdateInfo info = ProcessProxyUpdateInfo<string>(proxy, spec.NestedName, propertyName, spec);
                if (info != null && info.ValueUpdated(xvalues.First().XValue))
                {
                    proxy.TrySetImportValue<string>(propertyName, xvalues.First().XValue, timeStamp);
                    info.Refresh();
                }
                return info;
            }
            return null;
        }

        /// <summary>
        /// Converts a specification holding an OLE Automation date number into a UTC DateTime and
        /// imports it; returns null when arguments are missing or the number cannot be parsed.
        /// </summary>
        private IProxyPropertyUpdateInfo SetDateTimeValueOnProxy(ComosProxy proxy, SpecificationResponse spec, string propertyName, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo info = null;
            if (proxy != null && spec != null && !String.IsNullOrEmpty(propertyName))
            {
                double dValue;
                // The control type is used as spec type, so date controls get the comma rewrite
                // and other controls are parsed as plain invariant numbers.
                if (TryGetDoubleFromSpecification(spec, out dValue, spec.ControlType))
                {
                    try
                    {
                        // The DateTime is assumed to have DateTimeKind.Utc (should do for usual COMOS time properties)
                        // all other treatments migth lead to inconsistent results!
                        DateTime value = DateTime.FromOADate(dValue);
                        // FromOADate returns an unspecified kind; marking it UTC matches the
                        // export side, which converts with ToUniversalTime before ToOADate, e.g.
                        // the fraction 0.5 maps to noon.
                        value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                        info = ProcessProxyUpdateInfo<DateTime>(proxy, spec.NestedName, propertyName, spec);
                        if (info != null && info.ValueUpdated(value))
                        {
                            proxy.TrySetImportValue<DateTime>(propertyName, value, timeStamp);
                            info.Refresh();
                        }
                    }
                    catch (Exception e)
                    {
                        CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.EXC_WRITE_DATETIME_VALUE, this, "Failed to write DateTime value to property " + propertyName +
                            " on Proxy " + proxy.ID + ". Details: " + e.Message);
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Imports the XValue at index 0 (min) or 1 (max) into the matching indexed slot of an Int
        /// or Double property; other property types give null.
        /// </summary>
        protected IProxyPropertyUpdateInfo CreateMinMaxValueUpdateInfo(ComosProxy proxy, SpecificationResponse spec, MetaProxyProperty property, 
            int index, DateTime? timeStamp)
        {
            IProxyPropertyUpdateInfo info = null;
            // Example: with one XValue the min index 0 passes this check but max index 1 does not,
            // so only a min info is returned.
            if (spec.XValues.Length > index)
            {
                if (property.PropertyType == PropertyTypes.Int)
                {
                    int minMax;
                    // If SIXValue is fractional, Convert.ToInt32 rounds to the nearest integer
                    // with ties to even (2.5 gives 2, 3.5 gives 4), and values outside the Int32
                    // range throw out of this method.
                    minMax = Convert.ToInt32(spec.XValues[index].SIXValue);
                    info = ProcessProxyUpdateInfo<int>(proxy, spec.NestedName, property.Name, index, spec);
                    if (info != null && info.ValueUpdated(minMax))
                    {
                        // The same index selects both the XValue read and the proxy slot written,
                        // keeping min and max aligned between response and proxy.
                        proxy.TrySetImportValue<int>(property.Name, index, minMax, timeStamp);
                        info.Refresh();
                    }
                }
                else if (property.PropertyType == PropertyTypes.Double)
                {
                    double minMax;
                    minMax = (spec.XValues[index].SIXValue);
                    info = ProcessProxyUpdateInfo<double>(proxy, spec.NestedName, property.Name, index, spec);
                    if (info != null && info.ValueUpdated(minMax))
                    {
                        proxy.TrySetImportValue<double>(property.Name, index, minMax, timeStamp);
                        info.Refresh();
                    }
                }
            }
            return info;
        }

        #endregion [private methods]
    }
}
