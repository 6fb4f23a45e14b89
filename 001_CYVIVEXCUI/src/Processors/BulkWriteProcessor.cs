/*
 * Writes proxy values to COMOS in bulk through the REST handler. Execute turns the proxies into
 * update infos keyed by standardized UID, then makes one bulk read to fill each info's compare
 * value from COMOS. It then builds update requests from the infos that report a change, sends them
 * in one bulk update, and maps the returned errors and objects back onto proxies as result
 * entries. Name, label and description take part only when the matching InterfaceInformation flag
 * is set. ReadCurrentComosValues must run before ConvertToBulkDeviceResponse, because conflict
 * checks rely on the compare values it fills. Each proxy's ExportStatus is set along the way and
 * copied into its result entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
	/// <summary>
	/// Proxies, APIHandler, DatabaseID, Project, Overlay and InterfaceInformation come from
	/// BulkProcessor; this class keeps no state of its own.
	/// </summary>
	public class BulkWriteProcessor : BulkProcessor
	{
		#region Constructor

		/// <summary>
		/// Passes every argument to the base class unchanged.
		/// </summary>
		public BulkWriteProcessor(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation) : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
		{
		}

		#endregion

		#region Methods

		public override List<ProxyUpdateInformationBase> Execute()
		{
			var result = new List<ProxyUpdateInformationBase>();

			CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_BULKWRITE, "BulkWrite triggered");

			// Convert ComosProxy into ProxyUpdate type 
			Dictionary<string, ProxyUpdateInfo> infos = ConvertToProxyUpdateInfo(Proxies.Values);

			CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_BULKWRITE, "BulkRead from COMOS");

			// Get CYVIVEX Db value from Comos
			ReadCurrentComosValues(infos);
			// Also sets each proxy's ExportStatus to Processed or NoUpdate, and returns the nested
			// names of the specifications to be written.
			List<BulkUpdateResponse> bulkUpdateResponse = ConvertToBulkDeviceResponse(infos, out List<string> nestedNames);
			// A request entry exists for every proxy with a non-empty UID, even an unchanged one.
			// So the update call is skipped only when there are no infos or all UIDs are empty,
			// and then an empty list is returned.
			if (bulkUpdateResponse.Count > 0)
			{
				//BulkUpdate to COMOS
				BulkUpdateReturnResponse returnResponse = UpDateResult(bulkUpdateResponse, nestedNames.ToArray());
				if (returnResponse != null)
				{
					// Deal with Error
					if (returnResponse.Errors != null && returnResponse.Errors.Count() > 0)
					{
						foreach (var error in returnResponse.Errors)
						{
							// Error UIDs are standardized before the lookup so they match the
							// standardized form used for the proxy keys.
							string uid = ComosNames.StandardizeComosUID(error.UID);

							if (Proxies.TryGetValue(uid, out ComosProxy proxy))
							{
								// The status must be set first, because the result entry copies
								// proxy.ExportStatus at the moment it is added.
								proxy.ExportStatus = ProxyExportStatus.FailedUpdate;
								AddProxyToResultCollectionIfProcessed(proxy, false, result);
								CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_UPDATE, this, "RestAPI_BulkWriteProcessor warning:" + error.Message);
							}
						};
					}

					// Deal with success
					if ((returnResponse.Objects != null))
					{
						foreach (BulkDeviceResponse deviceResponse in returnResponse.Objects)
						{
							// Entries for returned objects are marked successful and keep the
							// status set during conversion, which is Processed or NoUpdate.
							if (!string.IsNullOrEmpty(deviceResponse.UID) && TryGetProxy(deviceResponse, out ComosProxy proxy))
							{
								WriteDevicePropertiesToProxy(proxy, deviceResponse);
								AddProxyToResultCollectionIfProcessed(proxy, true, result);
							}
						}
					}
				}
				else
				{
					// A null response means the bulk update gave nothing back, so every proxy that
					// UnprocessedProxies returns is reported as a failed update.
					foreach (var proxy in UnprocessedProxies())
					{
						result.Add(new ProxyExportInformation(proxy) { Successfull = false, Status = ProxyExportStatus.FailedUpdate });
					}
				}

				// Runs only when a request was built and sent, whether or not a response came
				// back.
				ClearProcessedList();
			}

			return result;
		}

		/// <summary>
		/// Builds one ProxyUpdateInfo per proxy that has a ComosUID, keyed by info.GetUID().
		/// Dictionary.Add throws if two proxies yield the same key. Proxies without a UID get
		/// FailedUpdate status and no entry, so nothing is read or written for them.
		/// </summary>
		public virtual Dictionary<string, ProxyUpdateInfo> ConvertToProxyUpdateInfo(ICollection<ComosProxy> comosproxies)
		{
			Dictionary<string, ProxyUpdateInfo> result = new Dictionary<string, ProxyUpdateInfo>();

			foreach (ComosProxy proxy in comosproxies)
			{
				if (!string.IsNullOrEmpty(proxy.ComosUID))
				{
					List<IProxyPropertyUpdateInfo> details = new List<IProxyPropertyUpdateInfo>();

					// With no interface information or no nested names, the proxy still gets an
					// info, but its property list is empty; only name, label or description can
					// then change.
					if (InterfaceInformation != null && InterfaceInformation.NestedNames != null)
					{
						foreach (string nestedName in InterfaceInformation.NestedNames)
						{
							if (TryGetProxyProperty(proxy, nestedName, out MetaProxyProperty property))
							{
								IProxyPropertyUpdateInfo detailInfo = null;
								IProxyPropertyUpdateInfo detailInfo2 = null;
								IProxyPropertyUpdateInfo detailInfo3 = null;

								// Only Bool, String, Int, Double and DateTime produce update
								// infos. Every other property type falls through with no info, so
								// it is never written.
								switch (property.PropertyType)
								{
									case PropertyTypes.Bool:
										detailInfo = CreateUpdateInfoInstance<bool>(proxy, property.Name);
										break;

									case PropertyTypes.String:
										detailInfo = CreateUpdateInfoInstance<string>(proxy, property.Name);
										break;

									case PropertyTypes.Int:
										detailInfo = CreateUpdateInfoInstance<int>(proxy, property.Name);
										// A min/max Int property yields three infos with the same
										// nested name: the plain value, one at MIN_VALUE_INDEX and
										// one at MAX_VALUE_INDEX. All three later merge into one
										// specification request.
										if (property.IsMinMaxProperty())
										{
											detailInfo2 = CreateUpdateInfoInstance<int>(proxy, property.Name, MIN_VALUE_INDEX);
											detailInfo3 = CreateUpdateInfoInstance<int>(proxy, property.Name, MAX_VALUE_INDEX);
										}
										break;

									case PropertyTypes.Double:
										detailInfo = CreateUpdateInfoInstance<double>(proxy, property.Name);
										if (property.IsMinMaxProperty())
										{
											detailInfo2 = CreateUpdateInfoInstance<double>(proxy, property.Name, MIN_VALUE_INDEX);
											detailInfo3 = CreateUpdateInfoInstance<double>(proxy, property.Name, MAX_VALUE_INDEX);
										}
										break;

									case PropertyTypes.DateTime:
										detailInfo = CreateUpdateInfoInstance<DateTime>(proxy, property.Name);
										break;

									case PropertyTypes.Link:
										break;

									case PropertyTypes.LocalTreeLink:
										break;

									case PropertyTypes.Message:
										break;

									case PropertyTypes.StringList:
										break;

									case PropertyTypes.StringArray:
										break;

									case PropertyTypes.IntList:
										break;

									case PropertyTypes.DoubleList:
										break;

									case PropertyTypes.BoolList:
										break;

									case PropertyTypes.CustomMetaEnum:
										break;

									case PropertyTypes.ProxyReference:
										break;
								}

								if (detailInfo != null)
								{
									SetUpdateInfo(proxy, detailInfo, property.Name);
									// NestedName is the key used later to find the COMOS
									// specification and to group infos into one request.
									detailInfo.NestedName = nestedName;
									details.Add(detailInfo);
								}
								if (detailInfo2 != null)
								{
									SetUpdateInfo(proxy, detailInfo2, property.Name);
									detailInfo2.NestedName = nestedName;
									details.Add(detailInfo2);
								}
								if (detailInfo3 != null)
								{
									SetUpdateInfo(proxy, detailInfo3, property.Name);
									detailInfo3.NestedName = nestedName;
									details.Add(detailInfo3);
								}
							}
						}
					}

					ProxyUpdateInfo info = new ProxyUpdateInfo() { Proxy = proxy, PropertyInfo = details };
					// Passed by ref so the hook can attach name, label and description infos to
					// the info before it is stored.
					ProcessingUpdateGeneralInformation(proxy, ref info);
					result.Add(info.GetUID(), info);
				}
				else
				{
					proxy.ExportStatus = ProxyExportStatus.FailedUpdate;
				}
			}

			return result;
		}

		/// <summary>
		/// Creates the update infos for name, label and description of the proxy.
		/// </summary>
		/// <param name="proxy">CYVIVEX proxy device.</param>
		/// <param name="info">ProxyUpdateInfo to fill.</param>
		protected virtual void ProcessingUpdateGeneralInformation(ComosProxy proxy, ref ProxyUpdateInfo info)
		{
			// Each general property gets an info only when its flag is set. ProcessDeviceResponse
			// and ConvertToBulkDeviceResponse check the same flags before using these infos.
			if (InterfaceInformation.ProcessName)
			{
				info.Name = CreateUpdateInfoInstance<string>(proxy, ComosNames.Name);
				SetUpdateInfo(proxy, info.Name, ComosNames.Name);
			}

			if (InterfaceInformation.ProcessLabel)
			{
				info.Label = CreateUpdateInfoInstance<string>(proxy, ComosNames.Label);
				SetUpdateInfo(proxy, info.Label, ComosNames.Label);
			}

			if (InterfaceInformation.ProcessDescription)
			{
				info.Description = CreateUpdateInfoDescriptionInstance(proxy);
				SetUpdateInfo(proxy, info.Description, ComosNames.Description);
			}
		}

		/// <summary>
		/// Override point for building the description info; by default it is built the same way as
		/// name and label.
		/// </summary>
		protected virtual IProxyPropertyUpdateInfo CreateUpdateInfoDescriptionInstance(ComosProxy proxy)
		{
			return CreateUpdateInfoInstance<string>(proxy, ComosNames.Description);
		}

		/// <summary>
		/// Write info with a null index, used for plain values.
		/// </summary>
		protected override IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(Proxy proxy, string propertyName)
		{
			return new ProxyPropertyWriteInfo<T>(proxy, propertyName, null);
		}

		/// <summary>
		/// Write info for one indexed value, as used for the min and max entries.
		/// </summary>
		protected override IProxyPropertyUpdateInfo CreateUpdateInfoInstance<T>(Proxy proxy, string propertyName, int index)
		{
			return new ProxyPropertyWriteInfo<T>(proxy, propertyName, index);
		}

		/// <summary>
		/// Collects every UID and the distinct nested names across all infos, then fills compare
		/// values from a single bulk read. An empty dictionary only logs a warning; the read is
		/// still made, with empty arrays.
		/// </summary>
		protected void ReadCurrentComosValues(Dictionary<string, ProxyUpdateInfo> info)
		{
			List<string> uids = new List<string>();
			List<string> nestedNames = new List<string>();

			if (info.Count() > 0)
			{
				foreach (var singleInfo in info.Values)
				{
					if (singleInfo.PropertyInfo != null && singleInfo.PropertyInfo.Count > 0)
					{
						foreach (var propertyUpdateInfo in singleInfo.PropertyInfo)
						{
							// List.Contains keeps each nested name once, so a spec shared by many
							// proxies is requested only once.
							if (!nestedNames.Contains(propertyUpdateInfo.NestedName))
							{
								nestedNames.Add(propertyUpdateInfo.NestedName);
							}
						}
					}
					uids.Add(singleInfo.GetUID());
				}
			}
			else
			{
				CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_BULK_READ_EMPTY, "ProxyUpdateInfo is empty");
			}

			var deviceResponses = FetchCorrespondingComosValue(uids, nestedNames);

			ProcessDeviceResponse(info, deviceResponses);
		}

		/// <summary>
		/// Devices with no specifications, or with a UID that matches no info, are skipped
		/// entirely. Then even their name, label and description compare values stay unset.
		/// </summary>
		protected virtual void ProcessDeviceResponse(Dictionary<string, ProxyUpdateInfo> infos, BulkDeviceResponse[] bulkDeviceResponses)
		{
			if (bulkDeviceResponses != null)
			{
				foreach (BulkDeviceResponse bulkDeviceResponse in bulkDeviceResponses)
				{
					SpecificationResponse[] specifications = bulkDeviceResponse.Specifications;

					if (specifications != null && specifications.Count() > 0 && infos.TryGetValue(ComosNames.StandardizeComosUID(bulkDeviceResponse.UID), out ProxyUpdateInfo info))
					{
						if (InterfaceInformation.ProcessName) { (info.Name as ProxyPropertyWriteInfo<string>).CompareValue = bulkDeviceResponse.Name; }
						if (InterfaceInformation.ProcessLabel) { (info.Label as ProxyPropertyWriteInfo<string>).CompareValue = bulkDeviceResponse.Label; }
						if (InterfaceInformation.ProcessDescription) { (info.Description as ProxyPropertyWriteInfo<string>).CompareValue = TryGetComosDescriptionToCompareValue(info, bulkDeviceResponse); }

						foreach (IProxyPropertyUpdateInfo propertyInfo in info.PropertyInfo)
						{
							if (TryGetProxyProperty(info.Proxy, propertyInfo.NestedName, out MetaProxyProperty property) && TryGetSpecResponse(specifications, propertyInfo.NestedName, out SpecificationResponse specification))
							{
								switch (property.PropertyType)
								{
									case PropertyTypes.Bool:
										(propertyInfo as ProxyPropertyWriteInfo<bool>).CompareValue = specification.Value.Equals("1");
										break;

									case PropertyTypes.String:
										// Memo specifications take the first XValue, and link
										// specifications take the linked object's standardized
										// UID. All other string specifications use GetStringValue
										// with ImportType.Standard.
										if (IsMemoSpec(specification.ControlType))
										{
											if (specification.XValues != null && specification.XValues.Length > 0)
											{
												(propertyInfo as ProxyPropertyWriteInfo<string>).CompareValue = specification.XValues.First().XValue;
											}
										}
										else if (IsLinkSpec(specification.ControlType))
										{
											if (specification.LinkObject != null)
											{
												(propertyInfo as ProxyPropertyWriteInfo<string>).CompareValue = ComosNames.StandardizeComosUID(specification.LinkObject.UID);
											}
										}
										else
										{
											(propertyInfo as ProxyPropertyWriteInfo<string>).CompareValue = GetStringValue(specification, ImportType.Standard);
										}
										break;

									case PropertyTypes.Int:
										// Skips infos that are not int write infos, so a type
										// mismatch leaves the compare value untouched.
										if (!(propertyInfo is ProxyPropertyWriteInfo<int> propertyWriteInt) || propertyWriteInt == null)
											break;
										// Infos without a LanguageIndex parse Value, so "42" gives
										// 42 and "abc" leaves the compare value unchanged. Indexed
										// infos read SIXValue from the XValues entry at that index
										// instead.
										if (!propertyWriteInt.LanguageIndex.HasValue)
										{
											if (Int32.TryParse(specification.Value, out int intvalue))
											{
												(propertyInfo as ProxyPropertyWriteInfo<int>).CompareValue = intvalue;
											}
										}
										else
										{
											// The array must be longer than the index, so index 2
											// needs at least three entries; otherwise no compare
											// value is set.
											if (specification.XValues != null && specification.XValues.Length > propertyWriteInt.LanguageIndex.Value)
											{
												(propertyInfo as ProxyPropertyWriteInfo<int>).CompareValue = Convert.ToInt32(specification.XValues[propertyWriteInt.LanguageIndex.Value].SIXValue);
											}
										}
										break;

									case PropertyTypes.Double:
										if (!(propertyInfo is ProxyPropertyWriteInfo<double> propertyWriteDouble) || propertyWriteDouble == null)
											break;
										if (!propertyWriteDouble.LanguageIndex.HasValue)
										{
											// Reads the double through
											// TryGetDoubleFromSpecification with "N" as the
											// control type argument. On failure the compare value
											// is left unset.
											if (TryGetDoubleFromSpecification(specification, out double dvalue, "N"))
											{
												(propertyInfo as ProxyPropertyWriteInfo<double>).CompareValue = dvalue;
											}
										}
										else
										{
											if (specification.XValues != null && specification.XValues.Length > propertyWriteDouble.LanguageIndex.Value)
											{
												(propertyInfo as ProxyPropertyWriteInfo<double>).CompareValue = specification.XValues[propertyWriteDouble.LanguageIndex.Value].SIXValue;
											}
										}
										break;

									case PropertyTypes.DateTime:
										{
											// The value is read as an OLE Automation date, where
											// whole days count from the OLE base date and a .5
											// fraction adds twelve hours. Zero or negative values
											// are skipped, so an empty COMOS date sets no compare
											// value. The result is marked UTC.
											if (TryGetDoubleFromSpecification(specification, out double oledouble, specification.ControlType) && oledouble > 0)
											{
												DateTime dtvalue = DateTime.SpecifyKind(DateTime.FromOADate(oledouble), DateTimeKind.Utc);
												(propertyInfo as ProxyPropertyWriteInfo<DateTime>).CompareValue = dtvalue;
											}
											break;
										}
									case PropertyTypes.Link:
										break;

									case PropertyTypes.LocalTreeLink:
										break;

									case PropertyTypes.Message:
										break;

									case PropertyTypes.StringList:
										break;

									case PropertyTypes.StringArray:
										break;

									case PropertyTypes.IntList:
										break;

									case PropertyTypes.DoubleList:
										break;

									case PropertyTypes.BoolList:
										break;

									case PropertyTypes.CustomMetaEnum:
										break;

									case PropertyTypes.ProxyReference:
										break;
								}

								// Copied for every matched specification, including those whose
								// type sets no compare value.
								propertyInfo.ControlType = specification.ControlType;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Override point for the description compare value; by default it is the device's plain
		/// description.
		/// </summary>
		protected virtual string TryGetComosDescriptionToCompareValue(ProxyUpdateInfo info, BulkDeviceResponse response)
		{
			// Default
			return response.Description;
		}

		/// <summary>
		/// Get BulkDeviceResponse of proxies to be updated.
		/// </summary>
		/// <param name="uids">List of all UID.</param>
		/// <param name="nestedNames">List of all nested names.</param>
		/// <returns>All BulkDeviceResponse from COMOS.</returns>
		protected virtual BulkDeviceResponse[] FetchCorrespondingComosValue(List<string> uids, List<string> nestedNames)
		{
			// One REST call covers all proxies and all nested names.
			return APIHandler.BulkReadDevices(DatabaseID, Project, Overlay, uids.ToArray(), nestedNames.ToArray());
		}

		/// <summary>
		///  Method to Compare value from proxy and value from UBIKDB (UBIKDB as value from COMOS) if different then udpate COMOS.
		/// </summary>
		/// <param name="info">ProxyUpdateInfo of all proxies.</param>
		/// <param name="nestedNames">Out nested names of the specifications to update.</param>
		protected List<BulkUpdateResponse> ConvertToBulkDeviceResponse(Dictionary<string, ProxyUpdateInfo> info, out List<string> nestedNames)
		{
			List<BulkUpdateResponse> result = new List<BulkUpdateResponse>();
			nestedNames = new List<string>();

			string name = null;
			string label = null;
			string description = null;

			foreach (ProxyUpdateInfo proxyInfo in info.Values)
			{
				// Tracks, per proxy, whether anything differs from COMOS; this decides Processed
				// or NoUpdate below.
				bool valueChanged = false;

				List<IProxyPropertyUpdateInfo> propertyInfo = proxyInfo.PropertyInfo;

				if (InterfaceInformation.ProcessName)
				{
					ManageConflictForStandardProperty((ProxyPropertyWriteInfo<string>)proxyInfo.Name, proxyInfo.Proxy, ComosNames.Name, out name, out bool conflictName);
					// A name that is sent or that conflicts marks the object as changed.
					valueChanged |= conflictName || name != null;
				}
				if (InterfaceInformation.ProcessLabel)
				{
					ManageConflictForStandardProperty((ProxyPropertyWriteInfo<string>)proxyInfo.Label, proxyInfo.Proxy, ComosNames.Label, out label, out bool conflictLabel);
					valueChanged |= conflictLabel || label != null;
				}
				if (InterfaceInformation.ProcessDescription)
				{
					ManageDescriptionConflict((ProxyPropertyWriteInfo<string>)proxyInfo.Description, proxyInfo.Proxy, out description, out bool conflictDescription);
					valueChanged |= conflictDescription || description != null;
				}

				Dictionary<string, BulkUpdateSpecResponse> specificationResponses = new Dictionary<string, BulkUpdateSpecResponse>();

				if (propertyInfo != null)
				{
					foreach (IProxyPropertyUpdateInfo property in propertyInfo)
					{
						// A changed value is sent only if there is no conflict or the update mode
						// is Overwrite. A conflicting value without Overwrite still marks the
						// proxy as changed, but it is left out of the request.
						ManageConflictForStandardProperty(property, proxyInfo.Proxy, property.NestedName, out bool pValueChanged, out bool pConflict);
						valueChanged |= pValueChanged;

						if (pValueChanged)
						{
							if (!pConflict || property.UpdateMode == ProxyUpdateModes.Overwrite)
							{
								// Infos that share a nested name, such as a min/max triple, go
								// into one BulkUpdateSpecResponse. The first creates it, and later
								// ones add their values to it.
								if (specificationResponses.TryGetValue(property.NestedName, out var response))
								{
									SetValueOnSpecificationResponse(response, property, proxyInfo.Proxy);
								}
								else
								{
									specificationResponses.Add(property.NestedName, CreateSpecificationResponse(property, proxyInfo.Proxy));
								}
							}
						}
					}
				}

				// The entry is added for any non-empty UID, even when nothing changed; it then
				// carries no specifications and null name, label and description.
				string uid = ComosNames.StandardizeComosUID(proxyInfo.Proxy.ComosUID);
				if (!String.IsNullOrEmpty(uid))
				{
					BulkUpdateSpecResponse[] specs = specificationResponses != null ? specificationResponses.Values.ToArray() : new BulkUpdateSpecResponse[0];
					result.Add(new BulkUpdateResponse()
					{
						UID = uid,
						Specifications = specs,
						Name = name,
						Description = description,
						Label = label,
					});
				}

				// Set status of Proxy
				if (valueChanged)
				{
					// Processed is set even when every change was kept back because of a conflict,
					// since valueChanged counts those too.
					proxyInfo.Proxy.ExportStatus = ProxyExportStatus.Processed;
				}
				else
				{
					proxyInfo.Proxy.ExportStatus = ProxyExportStatus.NoUpdate;
				}

				// Names are added per proxy, so the list sent with the update can hold the same
				// nested name many times.
				nestedNames.AddRange(specificationResponses.Keys);
			}

			return result;
		}

		/// <summary>
		/// Marks a value as changed when the info reports a change. If the info also reports a
		/// conflict, the conflict is logged as a system event, flagged, and handed to
		/// ResolveConflict.
		/// </summary>
		private void ManageConflictForStandardProperty(IProxyPropertyUpdateInfo property, Proxy proxy, string propertyName, out bool valueChanged, out bool conflict)
		{
			conflict = false;
			valueChanged = false;

			if (property != null && proxy != null)
			{
				if (property.ValueChanged())
				{
					valueChanged = true;
					// Conflict Manager
					if (property.Conflict())
					{
						LogConflict(proxy, property);
						conflict = true;
						property.ResolveConflict();
					}
				}
			}
		}

		/// <summary>
		/// Override point for description conflicts; by default it uses the same rules as name and
		/// label.
		/// </summary>
		protected virtual void ManageDescriptionConflict(ProxyPropertyWriteInfo<string> property, Proxy proxy, out string value, out bool conflict)
		{
			value = null;
			conflict = false;
			ManageConflictForStandardProperty(property, proxy, ComosNames.Description, out value, out conflict);
		}

		/// <summary>
		/// An unchanged value yields null, so nothing is sent. A changed value yields the export
		/// value when there is no conflict or the mode is Overwrite. Otherwise it yields the COMOS
		/// compare value, which re-sends what COMOS already holds. Because empty strings become
		/// null, a changed value that is empty and has no conflict sends nothing, and it does not
		/// count as changed.
		/// </summary>
		protected void ManageConflictForStandardProperty(ProxyPropertyWriteInfo<string> property, Proxy proxy, string propertyName, out string value, out bool conflict)
		{
			value = null;
			conflict = false;

			if (property != null)
			{
				ManageConflictForStandardProperty(property, proxy, propertyName, out bool valueChanged, out conflict);

				if (valueChanged)
				{
					if (!conflict || property.UpdateMode == ProxyUpdateModes.Overwrite)
					{
						value = FetchExportValue(property, proxy, propertyName);
					}
					else
					{
						value = FetchCompareValue(property, proxy, propertyName);
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an empty export value, so an empty proxy value is never sent.
		/// </summary>
		protected virtual string FetchExportValue(ProxyPropertyWriteInfo<string> property, Proxy proxy, string propertyName)
		{
			if (!String.IsNullOrEmpty(property.ExportValue))
			{
				return property.ExportValue;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null for an empty compare value, so an empty COMOS value is not sent back.
		/// </summary>
		protected virtual string FetchCompareValue(ProxyPropertyWriteInfo<string> property, Proxy proxy, string propertyName)
		{
			if (!String.IsNullOrEmpty(property.CompareValue))
			{
				return property.CompareValue;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Records the conflict with index -1 and both the COMOS and the CYVIVEX value. Update mode
		/// logs ExportToComos, and any other mode logs ExportToComosBlocked. Nothing is logged when
		/// the info has no meta property.
		/// </summary>
		protected void LogConflict(Proxy proxy, IProxyPropertyUpdateInfo propertyUpdateInfo)
		{
			if (propertyUpdateInfo != null && propertyUpdateInfo.MetaProxyProperty != null)
			{
				CreateSystemEvent(propertyUpdateInfo.MetaProxyProperty.Environment, ComosProxy.ImportDirection.Export, proxy, propertyUpdateInfo.MetaProxyProperty.Name, -1, propertyUpdateInfo.ComosValue, propertyUpdateInfo.CYVIVEXValue, propertyUpdateInfo.UpdateMode == ProxyUpdateModes.Update ? CUIEventAction.ExportToComos : CUIEventAction.ExportToComosBlocked);
			}
		}

		/// <summary>
		/// Writing to COMOS with COMOS Rest API.
		/// </summary>
		protected virtual BulkUpdateReturnResponse UpDateResult(List<BulkUpdateResponse> updateContent, string[] nestedNames)
		{
			// Sends all request entries in one call, passing null as the last argument.
			return APIHandler.BulkUpdateDevices(DatabaseID, Project, Overlay, updateContent.ToArray(), nestedNames, null);
		}

		/// <summary>
		/// Copies the proxy's current ExportStatus into the entry. It returns false, adding
		/// nothing, when the proxy or the list is null; Execute ignores this result.
		/// </summary>
		private bool AddProxyToResultCollectionIfProcessed(Proxy proxy, bool success, List<ProxyUpdateInformationBase> result)
		{
			if (proxy != null && result != null)
			{
				result.Add(new ProxyExportInformation(proxy) { Successfull = success, Status = proxy.ExportStatus });
				return true;
			}

			return false;
		}

		/// <summary>
		/// Throws on a null proxy and returns null when the meta class is not a MetaProxy.
		/// Otherwise it removes COMOS properties whose ImportType is DisplayValue, so display-only
		/// values are never exported.
		/// </summary>
		protected override List<MetaProxyProperty> MetaProxyProperties(Proxy proxy)
		{
			if (proxy == null)
			{
				throw new ArgumentNullException("Proxy must not be null!");
			}

			if (proxy.MetaClass is MetaProxy mpc)
			{
				var ps = mpc.ExportMetaProxyProperties().GetList();
				ps.RemoveAll(f => f is ComosMetaProxyProperty cf && cf.ImportType == ImportType.DisplayValue);

				return ps;
			}

			return null;
		}

		#endregion
	}
}
