/*
 * Turns project-service REST calls into typed methods. Each public method builds a
 * ServiceMethodParameter holding a path Name, Parameters segments, and query and header
 * dictionaries. It sends that through the one shared CyvivexWebRequest and deserializes the reply
 * text into a response type. Login, Logout and SendHeartBeat go through AssembleMethod, while
 * project reads and writes use ProjectsMethodName, CreateServiceMethod or
 * CreateServiceMethodForProject together with the field-list builders that choose which properties
 * come back. UIDs, overlay IDs and field lists are percent-encoded before use by replacing ':'
 * with %3A and ',' with %2C. Several methods pass failure text to ProcessingHttpErrorMessage and
 * log two warnings before returning.
 */
namespace CYVIVEX.CUI.RestAPI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Reflection;
    using System.Text;
    using CYVIVEX.Content;
    using CYVIVEX.Interface;
    using CYVIVEX.Kernel;
    using CYVIVEX.Kernel.Content.Service;
    using CYVIVEX.Service;

    /// <summary>
    /// Wraps one CyvivexWebRequest for all calls to the service; every public method returns default
    /// (null) when the request fails or the reply does not deserialize, so callers must check for
    /// null.
    /// </summary>
    internal class RestAPIServiceWrapper
    {
        /// <summary>
        /// Single request object reused by every call and handed to each logger built by
        /// AppendLogger and ProvideLogger, so the credentials set in the constructor apply to all
        /// of them.
        /// </summary>
        private readonly CyvivexWebRequest request;

        /// <summary>
        /// Session routes; AssembleMethod pairs them with the COMOS_API_SESSION header whenever a
        /// session ID is given.
        /// </summary>
        private const string LOGIN_METHOD = "public/api/sessions/v1/sessions/actions/login";
        private const string LOGOUT_METHOD = "public/api/sessions/v1/sessions/actions/logout";
        private const string HEARTBEAT_METHOD = "public/api/sessions/v1/sessions/actions/send_heartbeat";

        /// <summary>
        /// Header name that carries the session ID; AssembleMethod and
        /// CreateServiceMethodForStandardValues add it.
        /// </summary>
        private const string COMOS_API_SESSION = "Comos-API-Session";

        /// <summary>
        /// Content type passed to every JSON Post call; the multipart document upload uses a
        /// different Post overload without it.
        /// </summary>
        private const string MIME_JSON = "application/json";

        /// <summary>
        /// Identity fields shared by DeviceFields, ReferenceDocumentFields and CreateFields;
        /// CreateFields sends only these.
        /// </summary>
        private static readonly string[] BASIC_FIELDS =
        {
            "UID","Name","Label","Description"
        };

        /// <summary>
        /// Used only by DescriptionFields, which BulkReadDeviceDescriptions requests.
        /// </summary>
        private static readonly string[] DESCRIPTION_FIELDS =
        {
            "UID","Description"
        };

        /// <summary>
        /// Joined after BASIC_FIELDS in both DeviceFields and ReferenceDocumentFields.
        /// </summary>
        private static readonly string[] DEVICE_FIELDS =
        {
            "SystemUID",
            "Owner",
            "FullName",
            "FullLabel",
            "SystemType",
            "SystemUID",
            "Systemtemporary"
        };

        /// <summary>
        /// Written in the same Name(subfields) form that DeviceFields uses when it wraps
        /// SPECIFICATION_FIELDS inside Specifications(...).
        /// </summary>
        private static readonly string[] CDEVICE_FIELDS =
        {
            "CDevice(UID)"
        };
        /// <summary>
        /// Placed inside Specifications( ... ) by DeviceFields, so these names select subfields of
        /// each specification rather than top-level fields.
        /// </summary>
        private static readonly string[] SPECIFICATION_FIELDS =
        {
            "NestedName",
            "value",
            "SIValue",
            "DisplayValue",
            "XValues(Index,XValue,SIXValue)",
            "Type",
            "Unit",
            "Length",
            "ControlType",
            "LinkObject(UID)",
            "PhysUnitLabel"
        };

        /// <summary>
        /// Appended after the full device fields by DocumentFields and after CDEVICE_FIELDS by
        /// ReferenceDocumentFields.
        /// </summary>
        private static readonly string[] DOCUMENT_FIELDS =
        {
            "CObject(UID)",
            "DocumentType",
            "IsDocumentExportable",
            "IsDdmDocument",
            "DocumentExtension",
            "DocumentHasReleaseRevision"
        };

        /// <summary>
        /// Only ReferenceDocumentFields adds this selection.
        /// </summary>
        private static readonly string[] ORG_DOCUMENT_FIELDS =
        {
            "OrgDocument(UID)",
        };

        /// <summary>
        /// Complete field list for ReadDocObjs; unlike the other lists it is sent on its own, not
        /// combined with BASIC_FIELDS.
        /// </summary>
        private static readonly string[] DOCUMENT_DOCOBJS_FIELDS =
        {
            "UID",
            "Name",
            "Label",
            "Description",
            "OrgDocument?",
            "DocumentType",
            "DocObjs"
        };

        /// <summary>
        /// Credentials and PreAuthenticate are fixed on the shared request here and hold for every
        /// later call through this wrapper.
        /// </summary>
        public RestAPIServiceWrapper(string url, ICredentials credentials, bool preAuthenticate)
        {
            this.request = new CyvivexWebRequest(url)
            {
                Credentials = credentials,
                PreAuthenticate = preAuthenticate,
            };
        }

        /// <summary>
        /// Each call creates a new logger attached to the same shared request; this one takes an
        /// InterfaceExecution as context, while ProvideLogger takes a ContentClass.
        /// </summary>
        public CyvivexWebRequestLogger AppendLogger(CYVIVEXEnvironment environment, InterfaceExecution execution)
        {
            return new CyvivexWebRequestLogger(environment, this.request, execution);
        }

        public CyvivexWebRequestLogger ProvideLogger(CYVIVEXEnvironment environment, ContentClass content)
        {
            return new CyvivexWebRequestLogger(environment, this.request, content);
        }

        /// <summary>
        /// Builds a parameter with only a Name; the session header is added only for a non-empty
        /// sessionID, so Login, which passes none, sends no session header.
        /// </summary>
        private CyvivexWebRequest.ServiceMethodParameter AssembleMethod(string name, string sessionID = null)
        {
            CyvivexWebRequest.ServiceMethodParameter result = new CyvivexWebRequest.ServiceMethodParameter
            {
                Name = name,
            };

            if (!string.IsNullOrEmpty(sessionID))
            {
                result.Headers = new Dictionary<string, string>();
                result.Headers.Add(COMOS_API_SESSION, sessionID);
            }

            return result;
        }

        /// <summary>
        /// Route without a leading slash, used by the delete, create and bulk calls; for dbID "X"
        /// it yields cyvivex/api/projects/v1/dbs/X/projects.
        /// </summary>
        private string ProjectsMethodName(string dbID)
        {
            return @"cyvivex/api/projects/v1/dbs/" + dbID + @"/projects";
        }

        /// <summary>
        /// Posts an empty JSON body with no session header; the LoginResponse is returned only when
        /// the post succeeds and the reply text deserializes.
        /// </summary>
        public LoginResponse Login()
        {
            if (this.request.Post(this.AssembleMethod(LOGIN_METHOD), "", out string content, out _, MIME_JSON) &&
                content.TryDeSerialize<LoginResponse>(out LoginResponse response))
            {
                return response;
            }

            return default;
        }

        /// <summary>
        /// Null or empty session IDs throw before any request is made; otherwise true means the
        /// post succeeded and the reply parsed as a SessionResponse, whose content is not
        /// inspected.
        /// </summary>
        public bool Logout(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentNullException("SessionID must not be null");
            }

            if (this.request.Post(this.AssembleMethod(LOGOUT_METHOD, sessionId), "", out string content, out _, MIME_JSON) &&
                content.TryDeSerialize<SessionResponse>(out _))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the post succeeds, the reply parses as SessionResponse and the SessionId
        /// it echoes equals the one sent, so a reply naming another session counts as failure.
        /// </summary>
        public bool SendHeartBeat(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentNullException("SessionID must not be null");
            }

            return (this.request.Post(this.AssembleMethod(HEARTBEAT_METHOD, sessionId), "", out string content, out _, MIME_JSON) &&
                content.TryDeSerialize<SessionResponse>(out SessionResponse result) &&
                result.SessionId.Equals(sessionId));
        }

        /// <summary>
        /// Removes one object: Parameters become the encoded project UID, "objects" and the encoded
        /// device UID, and overlayid is added only for a non-empty overlayID.
        /// </summary>
        public bool DeleteDevice(string dbID, string fullProjectUID, string overlayID, string fullDeviceUID, out string deletionResponse, out HttpStatusCode code, out string error)
        {
            error = default;
            deletionResponse = default;

            CyvivexWebRequest.ServiceMethodParameter deleteRequest = new CyvivexWebRequest.ServiceMethodParameter()
            {
                Name = this.ProjectsMethodName(dbID),
            };

            string uid = fullProjectUID.Replace(":", "%3A");
            string deviceuid = fullDeviceUID.Replace(":", "%3A");

            deleteRequest.Parameters = new string[] { uid, "objects", deviceuid };

            if (!string.IsNullOrEmpty(overlayID))
            {
                deleteRequest.QueryParameters = new Dictionary<string, string>();
                deleteRequest.QueryParameters.Add("overlayid", overlayID.Replace(":", "%3A"));
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_DELETE_DEVICE, this, $"RestAPI_DELETE_DEVICE warning:{error}");
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_DELETE_DEVICE, this, $"RestAPI_DELETE_DEVICE warning:{message}, HttpStauts:{code}");
            }

            // Delete fills deletionResponse and error by ref and sets code; its boolean is
            // returned unchanged and the reply is not deserialized.
            return this.request.Delete(deleteRequest, ref deletionResponse, ref error, out code);
        }

        /// <summary>
        /// Posts creationInfo as JSON to the project's objects collection and asks back only the
        /// identity fields, sent as fields=UID%2CName%2CLabel%2CDescription; creationResponse and
        /// error keep the raw reply even when null is returned.
        /// </summary>
        public BulkDeviceResponse CreateDevice(string dbID, string projectID, string overlayID, CreationInfo creationInfo, out string creationResponse, out string error)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest = new CyvivexWebRequest.ServiceMethodParameter()
            {
                Name = this.ProjectsMethodName(dbID),
            };

            string uid = projectID.Replace(":", "%3A");

            postRequest.Parameters = new string[] { uid, "objects" };
            // QueryParameters is always created here because fields is always sent; overlayid
            // joins the same dictionary only when given.
            postRequest.QueryParameters = new Dictionary<string, string>();
            postRequest.QueryParameters.Add("fields", this.CreateFields().Replace(",", "%2C"));

            if (!string.IsNullOrEmpty(overlayID))
            {
                postRequest.QueryParameters.Add("overlayid", overlayID.Replace(":", "%3A"));
            }

            if (this.request.Post(postRequest, creationInfo, out creationResponse, out error, MIME_JSON) &&
                creationResponse.TryDeSerialize<BulkDeviceResponse>(out BulkDeviceResponse bulkDeviceResponse))
            {
                return bulkDeviceResponse;
            }

            // Warnings are written only when error text exists, so a failure without error text
            // returns null without any log entry.
            if (!string.IsNullOrEmpty(error))
            {
                // The raw error is logged first, then the message and status from
                // ProcessingHttpErrorMessage; the status reads OK when the text is not a parsable
                // HttpMessageResponse.
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_CREATE_DEVICE, this, "RestAPI_CREATE_DEVICE warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_CREATE_DEVICE, this, $"RestAPI_CREATE_DEVICE warning:{message}, HttpStatus: {code}");
            }

            return default;
        }

        /// <summary>
        /// Reads the project's objects collection with no fields filter and no proxy segment, so
        /// Parameters are just the encoded project UID and "objects"; failures are not logged.
        /// </summary>
        public ProjectResponse[] Projects(string dbID, string fullProjectUID, string overlayID)
        {
            CyvivexWebRequest.ServiceMethodParameter parameter = this.CreateServiceMethodForProject(dbID, fullProjectUID, overlayID, null, null);

            if (this.request.Get(parameter, out string content, out _) &&
                content.TryDeSerialize<ProjectResponse[]>(out ProjectResponse[] response))
            {
                return response;
            }

            return default;
        }

        /// <summary>
        /// Shared by Projects and ReadDocObjs. A non-empty proxyID adds a third segment after
        /// "objects", so proxy "p" gives { project, "objects", "p" }, and fields and overlayid are
        /// added only when non-empty.
        /// </summary>
        private CyvivexWebRequest.ServiceMethodParameter CreateServiceMethodForProject(string dbID, string projID, string overlayID, string proxyID, string fields)
        {
            CyvivexWebRequest.ServiceMethodParameter result = new CyvivexWebRequest.ServiceMethodParameter();
            // Unlike ProjectsMethodName, this path starts with a slash; keep the two forms apart
            // unless CyvivexWebRequest treats them the same.
            result.Name = @"/cyvivex/api/projects/v1/dbs/" + dbID + @"/projects";

            result.Parameters = string.IsNullOrEmpty(proxyID)
                ? new string[] { projID.Replace(":", "%3A"), "objects" }
                : new string[] { projID.Replace(":", "%3A"), "objects", proxyID.Replace(":", "%3A") };

            result.QueryParameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(fields))
            {
                result.QueryParameters.Add("fields", fields.Replace(",", "%2C"));
            }

            if (!string.IsNullOrEmpty(overlayID))
            {
                result.QueryParameters.Add("overlayid", overlayID.Replace(":", "%3A"));
            }

            // An empty header dictionary, so these project reads carry no COMOS_API_SESSION
            // header.
            result.Headers = new Dictionary<string, string>();

            return result;
        }


        /// <summary>
        /// Joins BASIC_FIELDS, DEVICE_FIELDS and CDEVICE_FIELDS with commas, then appends
        /// ",Specifications(" with SPECIFICATION_FIELDS and a closing parenthesis, ending in
        /// ...,CDevice(UID),Specifications(NestedName,value,...,PhysUnitLabel). The commas inside
        /// the parentheses are also encoded as %2C by CreateServiceMethod.
        /// </summary>
        private string DeviceFields()
        {
            return $"{string.Join(",", BASIC_FIELDS)}," +
                $"{string.Join(",", DEVICE_FIELDS)}," +
                $"{string.Join(",", CDEVICE_FIELDS)}" +
                $",Specifications(" +
                $"{string.Join(",", SPECIFICATION_FIELDS)}" +
                $")";
        }
        /// <summary>
        /// Device fields plus DOCUMENT_FIELDS, so document reads also receive the Specifications
        /// block.
        /// </summary>
        private string DocumentFields()
        {
            return $"{this.DeviceFields()},{string.Join(",", DOCUMENT_FIELDS)}";
        }
        /// <summary>
        /// Unlike DocumentFields this list has no Specifications block, and it ends with
        /// ORG_DOCUMENT_FIELDS.
        /// </summary>
        private string ReferenceDocumentFields()
        {
            return $"{string.Join(",", BASIC_FIELDS)}," +
                $"{string.Join(",", DEVICE_FIELDS)}," +
                $"{string.Join(",", CDEVICE_FIELDS)}," +
                $"{string.Join(",", DOCUMENT_FIELDS)}," +
                $"{string.Join(",", ORG_DOCUMENT_FIELDS)}";
        }
        private string DocumentDocObjsFields()
        {
            return $"{string.Join(",", DOCUMENT_DOCOBJS_FIELDS)}";
        }

        /// <summary>
        /// Only the identity fields, requested by CreateDevice for the reply about created objects.
        /// </summary>
        private string CreateFields()
        {
            return $"{string.Join(",", BASIC_FIELDS)}";
        }

        private string DescriptionFields()
        {
            return $"{string.Join(",", DESCRIPTION_FIELDS)}";
        }

        /// <summary>
        /// Builds the bulk route used by the read and patch calls, with Parameters set to the
        /// encoded project UID, "objects", "actions", "bulk" and endPoint. fields, nested_names,
        /// lcid and overlayid are each added only when set, and nestedNames ["A","B"] become
        /// nested_names=A%2CB.
        /// </summary>
        private CyvivexWebRequest.ServiceMethodParameter CreateServiceMethod(string methodName, string fullProjectUID, string overlayID, string endPoint, string[] nestedNames, string fields, int? LCID = null)
        {
            CyvivexWebRequest.ServiceMethodParameter result = new CyvivexWebRequest.ServiceMethodParameter();
            result.Name = methodName;

            result.Parameters = new string[] { fullProjectUID.Replace(":", "%3A"), "objects", "actions", "bulk", endPoint };

            result.QueryParameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(fields))
            {
                result.QueryParameters.Add("fields", fields.Replace(",", "%2C"));
            }

            if (nestedNames != null && nestedNames.Length > 0)
            {
                result.QueryParameters.Add("nested_names", string.Join(",", nestedNames).Replace(",", "%2C"));
            }

            // string.Join over the single boxed value yields just its digits, so an lcid of 7 is
            // sent as lcid=7.
            if (LCID != null)
            {
                result.QueryParameters.Add("lcid", string.Join("=", LCID));
            }

            if (!string.IsNullOrEmpty(overlayID))
            {
                result.QueryParameters.Add("overlayid", overlayID.Replace(":", "%3A"));
            }

            return result;
        }

        /// <summary>
        /// Posts the FilterValue array as the bulk read body and requests only UID and Description.
        /// lcid is a non-nullable int here, so the lcid query is always sent, and unlike
        /// BulkReadDevices no debug log of the response is written.
        /// </summary>
        public BulkDeviceResponse[] BulkReadDeviceDescriptions(string dbID, string fullProjectUID, string overlayID, FilterValue[] deviceUIDs, string[] nestedNames, int lcid)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "read", nestedNames, this.DescriptionFields(), lcid);

            if (this.request.Post(postRequest, deviceUIDs, out string content, out string error, MIME_JSON) &&
                content.TryDeSerialize<BulkDeviceResponse[]>(out BulkDeviceResponse[] response))
            {
                return response;
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DEVICES, this, "RestAPI_READ warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DEVICES, this, $"RestAPI_READ warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Bulk read with the full device field list; a parsed response is serialized again into a
        /// debug entry before it is returned.
        /// </summary>
        public BulkDeviceResponse[] BulkReadDevices(string dbID, string fullProjectUID, string overlayID, FilterValue[] deviceUIDs, string[] nestedNames)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "read", nestedNames, this.DeviceFields());


            if (this.request.Post(postRequest, deviceUIDs, out string content, out string error, MIME_JSON) &&
                content.TryDeSerialize<BulkDeviceResponse[]>(out BulkDeviceResponse[] response))
            {
                this.CreateDebugLog<BulkDeviceResponse[]>(MethodInfo.GetCurrentMethod(), response, "BulkReadDevices - RESPONSE", CUILogCodes.DBG_BULK_READ_RESPONSE);
                return response;
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DEVICES, this, "RestAPI_READ warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DEVICES, this, $"RestAPI_READ warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Same bulk read as BulkReadDevices, but with DocumentFields and a BulkDocumentResponse
        /// array as the result type.
        /// </summary>
        public BulkDocumentResponse[] BulkReadDocuments(string dbID, string fullProjectUID, string overlayID, FilterValue[] deviceUIDs, string[] nestedNames)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "read", nestedNames, this.DocumentFields());


            if (this.request.Post(postRequest, deviceUIDs, out string content, out string error, MIME_JSON) &&
                content.TryDeSerialize<BulkDocumentResponse[]>(out BulkDocumentResponse[] response))
            {
                this.CreateDebugLog<BulkDocumentResponse[]>(MethodInfo.GetCurrentMethod(), response, "BulkReadDocuments - RESPONSE", CUILogCodes.DBG_BULK_READ_DOCS_RESPONSE);
                return response;
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DOCUMENTS, this, "RestAPI_READ warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_DOCUMENTS, this, $"RestAPI_READ warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Bulk read with ReferenceDocumentFields; its own warning and debug codes keep these
        /// entries apart from the device and document reads in the log.
        /// </summary>
        public BulkReferenceDocumentResponse[] BulkReadReferenceDocuments(string dbID, string fullProjectUID, string overlayID, FilterValue[] deviceUIDs, string[] nestedNames)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "read", nestedNames, this.ReferenceDocumentFields());


            if (this.request.Post(postRequest, deviceUIDs, out string content, out string error, MIME_JSON) &&
                content.TryDeSerialize<BulkReferenceDocumentResponse[]>(out BulkReferenceDocumentResponse[] response))
            {
                this.CreateDebugLog<BulkReferenceDocumentResponse[]>(MethodInfo.GetCurrentMethod(), response, "BulkReadReferenceDocuments - RESPONSE", CUILogCodes.DBG_BULK_READ_REFDOCS_RESPONSE);
                return response;
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_REF_DOCUMENTS, this, "RestAPI_READ warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_READ_REF_DOCUMENTS, this, $"RestAPI_READ warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Sends updateContent to the bulk patch endpoint; lcid is forwarded only when it has a
        /// value, so a null lcid leaves the lcid query out.
        /// </summary>
        public BulkUpdateReturnResponse BulkUpdate(string dbID, string fullProjectUID, string overlayID, BulkUpdateResponse[] updateContent, string[] nestedNames, int? lcid)
        {
            CyvivexWebRequest.ServiceMethodParameter postRequest;

            if (lcid != null)
            {
                postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "patch", nestedNames, this.DeviceFields(), lcid.Value);
            }
            else
            {
                postRequest = this.CreateServiceMethod(this.ProjectsMethodName(dbID), fullProjectUID, overlayID, "patch", nestedNames, this.DeviceFields());
            }

            // The request body is logged before posting, so it appears in the debug log even when
            // the call then fails.
            this.CreateDebugLog<BulkUpdateResponse[]>(MethodInfo.GetCurrentMethod(), updateContent, "BulkUpdate - POST", CUILogCodes.DBG_BULK_WRITE_REQUEST);

            if (this.request.Post(postRequest, updateContent, out string content, out string error, MIME_JSON))
            {
                // The raw reply is logged before deserializing, which keeps unparsable replies
                // visible; such a reply then falls through to the error check and ends in null.
                this.CreateDebugLog(MethodInfo.GetCurrentMethod(), content, "BulkUpdate - RESPONSE", CUILogCodes.DBG_BULK_WRITE_RESPONSE);

                if (content.TryDeSerialize<BulkUpdateReturnResponse>(out BulkUpdateReturnResponse response))
                {
                    return response;
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_UPDATE, this, "RestAPI_UPDATE warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_UPDATE, this, $"RestAPI_UPDATE warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Starts from the raw text with status OK, and only when the text deserializes as
        /// HttpMessageResponse are its ErrorMessage and Status used instead. An error logged with
        /// status OK therefore had some other shape.
        /// </summary>
        private void ProcessingHttpErrorMessage(string errorJson, out string errorMessage, out HttpStatusCode code)
        {
            // Standard
            errorMessage = errorJson;
            code = HttpStatusCode.OK;

            // Detailed
            if (errorJson.TryDeSerialize<HttpMessageResponse>(out HttpMessageResponse result))
            {
                errorMessage = result.ErrorMessage;
                code = result.Status;
            }
        }

        /// <summary>
        /// Reads one standard table's values through CreateServiceMethodForStandardValues; failures
        /// return null without logging.
        /// </summary>
        public StandardValueResponse[] StandardValues(string dbID, string fullProjectUID, string overlayID, string standardTableUID, string sessionId)
        {
            CyvivexWebRequest.ServiceMethodParameter parameter = this.CreateServiceMethodForStandardValues(dbID, fullProjectUID, standardTableUID, sessionId);

            if (this.request.Get(parameter, out string content, out _) &&
                content.TryDeSerialize<StandardValueResponse[]>(out StandardValueResponse[] response))
            {
                return response;
            }

            return default;
        }

        /// <summary>
        /// Parameters are the encoded project UID, "objects", the encoded table UID and
        /// "standard_values".
        /// </summary>
        private CyvivexWebRequest.ServiceMethodParameter CreateServiceMethodForStandardValues(string dbID, string fullProjectUID, string standardTableUID, string sessionId)
        {
            CyvivexWebRequest.ServiceMethodParameter result = new CyvivexWebRequest.ServiceMethodParameter();
            // This path has no "cyvivex/api" prefix, unlike the other project routes, and overlayID
            // is not passed through for standard values.
            result.Name = @"projects/v1/dbs/" + dbID + @"/projects";

            string uid = fullProjectUID.Replace(":", "%3A");
            string stduid = standardTableUID.Replace(":", "%3A");

            result.Parameters = new string[] { uid, "objects", stduid, "standard_values" };
            result.Headers = new Dictionary<string, string>();
            // Added without the empty check that AssembleMethod applies, so the header is present
            // even for an empty sessionId.
            result.Headers.Add(COMOS_API_SESSION, sessionId);
            return result;
        }

        /// <summary>
        /// Posts an ExportRequest to the exports route and returns the ExportInfo from the reply.
        /// Fields, RecursionDepth and SystemTypes are fixed here; only the project, overlay, time
        /// stamp, roots and classes vary per call.
        /// </summary>
        public ExportInfo TriggerExport(string dbID, string fullProjectUID, string overlayID, DateTime timeStamp, string[] roots, string hClass, string[] fClasses)
        {
            CyvivexWebRequest.ServiceMethodParameter parameter = new CyvivexWebRequest.ServiceMethodParameter();
            parameter.Name = @"cyvivex/api/projects/v1/exports";

            // This local request is the export body, while the shared HTTP request is reached
            // through this.request below. ChangedSince is converted to UTC first and formatted
            // with literal T and Z, whatever the caller's DateTimeKind.
            ExportRequest request = new ExportRequest
            {
                DbId = dbID,
                ProjId = fullProjectUID,
                OverlayId = overlayID,
                ChangedSince = timeStamp.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"),
                RootIds = roots,
                HClass = hClass,
                FClasses = fClasses,
                Fields = "UID,SystemType,Class,Owner(UID)",
                RecursionDepth = 0,
                SystemTypes = new[] { 8 }
            };

            if (this.request.Post(parameter, request, out string content, out _, MIME_JSON) &&
                content.TryDeSerialize<ExportInfo>(out ExportInfo response))
            {
                return response;
            }

            return default;
        }

        /// <summary>
        /// exportId is appended to the route as given; a failed GET returns null, and so does any
        /// exception thrown while deserializing, which is swallowed.
        /// </summary>
        public ExportResponse GetExport(string exportId)
        {
            CyvivexWebRequest.ServiceMethodParameter parameter = new CyvivexWebRequest.ServiceMethodParameter();
            parameter.Name = @"cyvivex/api/projects/v1/exports/" + exportId;

            if (this.request.Get(parameter, out string content, out _))
            {
                try
                {
                    if (content.TryDeSerialize<ExportResponse>(out ExportResponse response))
                    {
                        return response;
                    }
                }
                catch (Exception)
                {

                }
            }

            return default;
        }

        /// <summary>
        /// Runs only when both proxy and project are non-empty, and otherwise returns null without
        /// a request. project and proxy go into the path as given, while the overlay ID is
        /// colon-encoded.
        /// </summary>
        public DocumentRevisionResponse ReadRevisions(string dbID, string project, string overlayUid, string proxy)
        {
            if (!string.IsNullOrEmpty(proxy) && !string.IsNullOrEmpty(project))
            {
                CyvivexWebRequest.ServiceMethodParameter parameter = new CyvivexWebRequest.ServiceMethodParameter();
                parameter.Name = $"/cyvivex/api/projects/v1/dbs/{dbID}/projects/{project}/documents/{proxy}/revisions";

                if (!string.IsNullOrEmpty(overlayUid))
                {
                    parameter.QueryParameters = new Dictionary<string, string>();
                    parameter.QueryParameters.Add("overlayid", overlayUid.Replace(":", "%3A"));
                }

                if (this.request.Get(parameter, out string content, out string error) &&
                        content.TryDeSerialize<DocumentRevisionResponse>(out DocumentRevisionResponse response))
                {
                    // Copies the requested proxy ID onto the response, replacing any ComosObject
                    // value that came from the reply.
                    response.ComosObject = proxy;

                    return response;
                }

                if (!string.IsNullOrEmpty(error))
                {
                    this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_REVISION_READ, this, "RestAPI_REVISION_READ warning:" + error);
                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_REVISION_READ, this, $"RestAPI_REVISION_READ warning:{message}, HttpStatus: {code}");
                }
            }

            return default;
        }

        /// <summary>
        /// Rewinds the stream and reads it as UTF-8; disposing the reader also disposes the stream,
        /// so the stream is unusable after this call.
        /// </summary>
        private string StreamToString(Stream stream)
        {
            stream.Position = 0;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Wraps the stream in a single multipart part named "documentcontent" with the file name;
        /// both are passed with their double quotes included.
        /// </summary>
        private MultipartFormDataContent PreparePayLoad(Stream content, string filename)
        {
            return new MultipartFormDataContent 
            {
                { new StreamContent(content), "\"documentcontent\"", $"\"{filename}\""},
            };
        }

        /// <summary>
        /// Needs non-empty dbID, project, comosowner and uid and a non-null stream, or returns null
        /// without a request; the multipart post goes to the owner object's documents collection.
        /// </summary>
        public DocumentWriteResponse WriteDocumentToComos(string dbID, string project, string overlayUid, string comosowner, Stream content, string filename, string uid)
        {
            if (!string.IsNullOrEmpty(dbID)
                    && !string.IsNullOrEmpty(project)
                        && !string.IsNullOrEmpty(comosowner)
                            && !string.IsNullOrEmpty(uid)
                                && content != null)
            {
                CyvivexWebRequest.ServiceMethodParameter parameter = new CyvivexWebRequest.ServiceMethodParameter();
                parameter.Name = $"/cyvivex/api/projects/v1/dbs/{dbID}/projects/{project}/objects/{comosowner}/documents";

                if (!string.IsNullOrEmpty(overlayUid))
                {
                    parameter.QueryParameters = new Dictionary<string, string>();
                    parameter.QueryParameters.Add("overlayid", overlayUid.Replace(":", "%3A"));
                }

                MultipartFormDataContent multipartFormData =  PreparePayLoad(content, filename);

                DocumentWriteResponse response = null;
                // After a successful post the method returns whatever TryDeSerialize produced,
                // possibly null, and Proxy is set to uid only on a non-null response.
                if (this.request.Post(multipartFormData, parameter, out string responseContent, out string error))
                {
                    if (responseContent.TryDeSerialize<DocumentWriteResponse>(out response)
                            && response != null)
                    {
                        response.Proxy = uid;
                    }

                    return response;
                }

                if (!string.IsNullOrEmpty(error))
                {
                    this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_WRITE_DOCUMENT_TO_COMOS, this, "RestAPI_DOCUMENT_WRITE_TO_COMOS warning:" + error);
                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_WRITE_DOCUMENT_TO_COMOS, this, $"RestAPI_DOCUMENT_WRITE_TO_COMOS warning:{message}, HttpStatus:{code}");
                }
            }

            return default;
        }

        /// <summary>
        /// Downloads a document's bytes with GetFile; success also requires non-null bytes and a
        /// null error, and the call is skipped unless documentID and project are non-empty.
        /// </summary>
        public Stream Document(string dbID, string project, string overlayUid, string documentID)
        {
            if (!string.IsNullOrEmpty(documentID) && !string.IsNullOrEmpty(project))
            {
                CyvivexWebRequest.ServiceMethodParameter parameter = new CyvivexWebRequest.ServiceMethodParameter();
                parameter.Name = $"/cyvivex/api/projects/v1/dbs/{dbID}/projects/{project}/documents/{documentID}";

                if (!string.IsNullOrEmpty(overlayUid))
                {
                    parameter.QueryParameters = new Dictionary<string, string>();
                    parameter.QueryParameters.Add("overlayid", overlayUid.Replace(":", "%3A"));
                }

                if (this.request.GetFile(parameter, ContentType.Document, out byte[] content, out string error) &&
                    content != null &&
                    error == null)
                {
                    // The bytes are copied into a new MemoryStream, and Write leaves Position at
                    // content.Length, so a reader must set Position to 0 before reading.
                    MemoryStream result = new MemoryStream();
                    result.Write(content, 0, content.Length);
                    return result;
                }

                if (!string.IsNullOrEmpty(error))
                {
                    this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_DOCUMENT, this, "RestAPI_DOCUMENT warning:" + error);
                    CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_DOCUMENT, this, $"RestAPI_DOCUMENT warning:{message}, HttpStatus: {code}");
                }
            }

            return default;
        }

        /// <summary>
        /// Reads one object's DocObjs: proxyId becomes the third path segment and fields is the
        /// DOCUMENT_DOCOBJS_FIELDS list.
        /// </summary>
        public DocObjsResponse ReadDocObjs(string dbID, string projectID, string overlayID, string proxyId)
        {
            string fields = this.DocumentDocObjsFields();
            CyvivexWebRequest.ServiceMethodParameter parameter = this.CreateServiceMethodForProject(dbID, projectID, overlayID, proxyId, fields);

            if (this.request.Get(parameter, out string content, out string error) &&
                content.TryDeSerialize<DocObjsResponse>(out DocObjsResponse response))
            {
                return response;
            }

            if (!string.IsNullOrEmpty(error))
            {
                this.ProcessingHttpErrorMessage(error, out string message, out HttpStatusCode code);

                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_GET_DOCOBJS, this, "RestAPI_GET_DOCOBJS warning:" + error);
                CYVIVEXKernel.LogWarning(MethodInfo.GetCurrentMethod(), CUILogCodes.WRN_RESTAPI_GET_DOCOBJS, this, $"RestAPI_GET_DOCOBJS warning:{message}, HttpStatus:{code}");
            }

            return default;
        }

        /// <summary>
        /// Serializes data and writes it as a debug entry prefixed by header. Null data or a failed
        /// serialization logs nothing, and any exception is swallowed so logging cannot interrupt
        /// the calling method.
        /// </summary>
        private void CreateDebugLog<T>(MethodBase method, T data, string header, int id)
        {
            try
            {
                if (data != null && data.TrySerialize<T>(out string content))
                {
                    CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), id, $"{header}: {content}", this);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overload for text already in hand, such as a raw reply, written out without
        /// serialization or exception handling.
        /// </summary>
        private void CreateDebugLog(MethodBase method, string data, string header, int id)
        {
            CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), id, $"{header}: {data}", this);
        }
    }
}
