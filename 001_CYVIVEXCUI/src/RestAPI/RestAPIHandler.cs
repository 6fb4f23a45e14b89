/*
 * Wraps a RestAPIServiceWrapper and shares one handler per url, user name and password, handed out
 * by GetInstance from a locked static cache. Bulk reads split the nested names into groups of at
 * most MAX_NESTEDNAMES and make one server call per group with the same UID filter. The results
 * are merged per UID, appending specifications. A bulk update sends the first group of names with
 * the update and reads the rest afterwards, merging them into the update result. A heartbeat
 * callback counts idle ticks and consecutive failures and calls Terminate past the limits;
 * ReadStandardValues and ReadProjects reset the idle count. The remaining methods forward to the
 * wrapper.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Timers;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using System.ComponentModel.Composition;
using CYVIVEX.Service;
using CYVIVEX.Content;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.CUI.RestAPI {
    public class RestAPIHandler {
        #region Public Methods

        #region Logger
        /// <summary>
        /// Both logger methods forward unchanged to the service wrapper built in the constructor.
        /// </summary>
        public CyvivexWebRequestLogger AppendLogger(CYVIVEXEnvironment environment, InterfaceExecution execution) {
            return m_restAPI.AppendLogger(environment, execution);
        }

        public CyvivexWebRequestLogger ProvideLogger(CYVIVEXEnvironment environment, ContentClass content) {
            return m_restAPI.ProvideLogger(environment, content);
        }
        #endregion

        /// <summary>
        /// Runs Terminate when the garbage collector finalizes this handler.
        /// </summary>
        ~RestAPIHandler() {
            Terminate();
        }

        /// <summary>
        /// The failure counter is reset by any successful heartbeat, so Terminate needs three
        /// failures in a row.
        /// </summary>
        private const int MAX_HEART_BEAT_FAILS = 3;
        private const int MAX_IDLE_COUNT = 5; //loops with out cui activity before connection is closed
        /// <summary>
        /// Handlers keyed by the probed hash from GetInstance, always accessed under
        /// m_instancesLock; entries are added in GetInstance and nothing in this class removes
        /// them.
        /// </summary>
        private static Dictionary<int, RestAPIHandler> m_instances = new Dictionary<int, RestAPIHandler>();
        private static object m_instancesLock = new object();
        /// <summary>
        /// Protected so that callers obtain handlers through GetInstance, which caches them. A null
        /// or empty url throws before any wrapper is made, and the user name and password become
        /// the NetworkCredential given to the wrapper.
        /// </summary>
        protected RestAPIHandler(string url, string userName, string password, bool preAuthenticate) {
            if (string.IsNullOrEmpty(url)) {
                throw new Exception("url must not be null or empty!");
            }
            m_restAPI = new RestAPIServiceWrapper(url, new NetworkCredential(userName, password), preAuthenticate);
        }

        /// <summary>
        /// A null url, user name or password throws NullReferenceException at GetHashCode before
        /// the constructor's check runs. An empty url passes the hashing and is rejected by the
        /// constructor, so nothing is cached. The hash arithmetic wraps silently on overflow under
        /// C#'s default unchecked context.
        /// </summary>
        public static RestAPIHandler GetInstance(string url, string userName, string password, bool preAuthenticate) {
            RestAPIHandler rtVal = null;
            // The key mixes the hashes of url, user name and password with a factor of 23. When two
            // different triples collide, the next free key is probed, so they never share a handler.
            // The preAuthenticate flag is not part of the key, so a later call with a different flag
            // gets the existing handler.
            int hash = url.GetHashCode() * 23 * 23
                        + userName.GetHashCode() * 23
                        + password.GetHashCode();
            // The tuple is stored on the handler and compared by value, so a slot is reused only
            // for the identical triple.
            Tuple<string, string, string> key = Tuple.Create(url, userName, password);

            lock (m_instancesLock) {
                // TryGetValue leaves rtVal null on a miss, so the loop ends either with the
                // matching handler or with null at the first free slot. Example: if slot h holds
                // another triple's handler and h+1 is empty, the new handler is stored under h+1.
                while (m_instances.TryGetValue(hash, out rtVal) && !key.Equals(rtVal.m_key)) {
                    hash++;
                }
                if (rtVal == null) {
                    rtVal = new RestAPIHandler(url, userName, password, preAuthenticate);
                    rtVal.m_key = key;
                    m_instances.Add(hash, rtVal);
                }
            }
            return rtVal;
        }

        /// <summary>
        /// Returns true without contacting the server.
        /// </summary>
        public bool Connect() {
            return true;
        }

        /// <summary>
        /// Performs every HTTP call; assigned once in the constructor.
        /// </summary>
        RestAPIServiceWrapper m_restAPI;

        /// <summary>
        /// Identity triple set by GetInstance right after construction, used to tell hash
        /// collisions apart.
        /// </summary>
        private Tuple<string, string, string> m_key;

        /// <summary>
        /// Its SessionId is sent with heartbeats, standard value reads and project reads.
        /// </summary>
        LoginResponse m_loginResult = null;

        /// <summary>
        /// Terminates the connection
        /// </summary>
        /// <returns>True if the termination was successful</returns>
        public bool Terminate() {
            return true;
        }

        /// <summary>
        /// Consecutive failed heartbeats; a successful heartbeat sets it back to 0.
        /// </summary>
        int heartBeatFailCount = 0;

        /// <summary>
        /// Each tick counts as one idle loop and sends one heartbeat with the session id. Example:
        /// with no resetting reads, the sixth tick makes idleCount 6, which exceeds 5 and
        /// terminates. Both limits can be hit in one tick, calling Terminate twice.
        /// </summary>
        private void HeartBeatTimer_Elapsed(object sender, ElapsedEventArgs e) {
            idleCount++;

            if (m_restAPI.SendHeartBeat(m_loginResult.SessionId))
                heartBeatFailCount = 0;
            else
                heartBeatFailCount++;

            //terminate connection if cui has not communicated for more than MAX_IDLE_COUNT loops
            //this terminates the RestAPI session on the server

            if (idleCount > MAX_IDLE_COUNT) {
                Terminate();
            }

            if (heartBeatFailCount >= MAX_HEART_BEAT_FAILS) {
                Terminate();
            }

        }

        /// <summary>
        /// Ticks since the last ReadStandardValues or ReadProjects call, which set it back to 0.
        /// </summary>
        private int idleCount = 0;

        /// <summary>
        /// Returns true if a connection is currently in place
        /// </summary>
        public bool Connected {
            get {
                return true;
            }
        }

        #region Device Methods

        /// <summary>
        /// Returns true only for HTTP 200 or 204. A null or empty comosUid sends no request, so
        /// status stays 0 and the result is false with both out values null.
        /// </summary>
        public bool Delete(string dbID, string projectID, string overlayID, string comosUid, out string deletionResponse, out string error) {
            deletionResponse = null;
            error = null;
            HttpStatusCode status = 0;
            if (!string.IsNullOrEmpty(comosUid) && Connected) {
                m_restAPI.DeleteDevice(dbID, projectID, overlayID, comosUid, out deletionResponse, out status, out error);
            }
            return (status == HttpStatusCode.OK || status == HttpStatusCode.NoContent) ? true : false;
        }

        /// <summary>
        /// Forwards directly, without the Connected check used by the other device methods.
        /// </summary>
        public BulkDeviceResponse Create(string dbID, string projectID, string overlayID, CreationInfo creationInfo, out string creationResponse, out string error) {
            return m_restAPI.CreateDevice(dbID, projectID, overlayID, creationInfo, out creationResponse, out error);
        }

        /// <summary>
        /// Maximum of 60 NestedNames can be handled by the server
        /// </summary>
        const int MAX_NESTEDNAMES = 60;


        /// <summary>
        /// Splits the names into chunks of at most MAX_NESTEDNAMES, keeping their order: 130 names
        /// give groups of 60, 60 and 10. Sixty or fewer come back as the same array in a single
        /// group, and an empty array still yields one empty group, so the callers make one request.
        /// Null throws ArgumentNullException.
        /// </summary>
        private List<string[]> GroupNestedNames(string[] nestedNames) {
            if (nestedNames == null) {
                throw new ArgumentNullException("Nested Names must not be null");
            }

            List<string[]> nestNameGroups = new List<string[]>();
            if (nestedNames.Count() > MAX_NESTEDNAMES) {
                for (int i = 0; i < nestedNames.Count(); i += MAX_NESTEDNAMES) {
                    string[] nestedNameGroup = nestedNames.Skip(i).Take(MAX_NESTEDNAMES).ToArray();
                    nestNameGroups.Add(nestedNameGroup);
                }
            } else {
                nestNameGroups.Add(nestedNames);
            }

            return nestNameGroups;
        }

        /// <summary>
        /// Wraps each UID in order, one FilterValue per element, null elements included; a null
        /// array throws ArgumentNullException.
        /// </summary>
        private FilterValue[] ToFilterValues(string[] comosUids) {
            if (comosUids == null) {
                throw new ArgumentNullException("Comos UIDs must not be null");
            }

            List<FilterValue> filter = new List<FilterValue>();
            foreach (string comosUid in comosUids) {
                filter.Add(new FilterValue() { UID = comosUid });
            }

            return filter.ToArray();
        }

        /// <summary>
        /// Merges by UID into the dictionary: the first object seen for a UID is kept and later
        /// ones only append their specifications to it, repeats within one response included. A
        /// null dictionary or response is a no-op, and a null UID makes Dictionary throw.
        /// </summary>
        private void AddToDeviceResponse<T>(Dictionary<string, T> deviceResponse, T[] response) where T : BulkDeviceResponse {
            if ((response != null) && (deviceResponse != null)) {
                foreach (T device in response) {
                    T existing;
                    if (deviceResponse.TryGetValue(device.UID, out existing)) {
                        existing.Specifications = CombineSpecs(existing.Specifications, device.Specifications);
                    } else {
                        deviceResponse.Add(device.UID, device);
                    }
                }
            }
        }

        /// <summary>
        /// Bulk read devices from COMOS REST API
        /// </summary>
        /// <param name="comosUids">Comos UIDs of devices</param>
        /// <param name="nestedNames">nested names of specifications</param>
        /// <returns>device response or null if read operation fails</returns>
        virtual public BulkDeviceResponse[] BulkReadDevices(string dbID, string projectID, string overlayID, string[] comosUids, string[] nestedNames) {
            // Null or empty UIDs return null; otherwise a null nestedNames throws from
            // GroupNestedNames. Each group makes one call with a freshly built filter of all UIDs,
            // so 130 names give three calls and each device's specifications arrive in group
            // order. The result follows Dictionary enumeration order. Being virtual, an override
            // also changes the remainder read in BulkUpdateDevices.
            if ((comosUids != null) && ((comosUids.Count() > 0)) && Connected) {
                Dictionary<string, BulkDeviceResponse> deviceResponse = new Dictionary<string, BulkDeviceResponse>();

                foreach (string[] nestedNameGroup in GroupNestedNames(nestedNames)) {
                    BulkDeviceResponse[] response = m_restAPI.BulkReadDevices(dbID, projectID, overlayID, ToFilterValues(comosUids), nestedNameGroup);
                    AddToDeviceResponse(deviceResponse, response);
                }

                return deviceResponse.Values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Bulk read device descriptions from COMOS REST API
        /// </summary>
        /// <param name="comosUids">Comos UIDs of devices</param>
        /// <param name="nestedNames">nested names of specifications</param>
        /// <returns>device response or null if read operation fails</returns>
        public BulkDeviceResponse[] BulkReadDeviceDescriptions(string dbID, string projectID, string overlayID, string[] comosUids, string[] nestedNames, int lcid) {
            // Same grouping and merging as BulkReadDevices, with lcid passed on every group call.
            if ((comosUids != null) && ((comosUids.Count() > 0)) && Connected) {
                Dictionary<string, BulkDeviceResponse> deviceResponse = new Dictionary<string, BulkDeviceResponse>();

                foreach (string[] nestedNameGroup in GroupNestedNames(nestedNames)) {
                    BulkDeviceResponse[] response = m_restAPI.BulkReadDeviceDescriptions(dbID, projectID, overlayID, ToFilterValues(comosUids), nestedNameGroup, lcid);
                    AddToDeviceResponse(deviceResponse, response);
                }

                return deviceResponse.Values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Bulk read Documents from COMOS REST API
        /// </summary>
        /// <param name="comosUids">Comos UIDs of documents</param>
        /// <param name="nestedNames">nested names of specifications</param>
        /// <returns>document response or null if read operation fails</returns>
        public BulkDocumentResponse[] BulkReadDocuments(string dbID, string projectID, string overlayID, string[] comosUids, string[] nestedNames) {
            // Same grouping and merging for documents; the generic constraint on
            // AddToDeviceResponse requires document responses to be BulkDeviceResponse objects, so
            // they merge by UID too.
            if ((comosUids != null) && ((comosUids.Count() > 0)) && Connected) {
                Dictionary<string, BulkDocumentResponse> deviceResponse = new Dictionary<string, BulkDocumentResponse>();
                foreach (string[] nestedNameGroup in GroupNestedNames(nestedNames)) {
                    BulkDocumentResponse[] response = m_restAPI.BulkReadDocuments(dbID, projectID, overlayID, ToFilterValues(comosUids), nestedNameGroup);
                    AddToDeviceResponse(deviceResponse, response);
                }
                return deviceResponse.Values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Bulk read Reference Documents from COMOS REST API
        /// </summary>
        /// <param name="comosUids">Comos UIDs of documents</param>
        /// <returns>document response or null if read operation fails</returns>
        public BulkReferenceDocumentResponse[] BulkReadReferenceDocuments(string dbID, string projectID, string overlayID, string[] comosUids) {
            // One call with no nested names and no grouping; the merge still folds repeated UIDs
            // into one entry.
            if ((comosUids != null) && ((comosUids.Count() > 0)) && Connected) {
                Dictionary<string, BulkReferenceDocumentResponse> deviceResponse = new Dictionary<string, BulkReferenceDocumentResponse>();
                BulkReferenceDocumentResponse[] response = m_restAPI.BulkReadReferenceDocuments(dbID, projectID, overlayID, ToFilterValues(comosUids), null);
                AddToDeviceResponse(deviceResponse, response);
                return deviceResponse.Values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Concatenates spec0 then spec1, treating null as empty, and returns a new array, empty
        /// when both are null. Entries with the same NestedName are all kept.
        /// </summary>
        private static SpecificationResponse[] CombineSpecs(SpecificationResponse[] spec0, SpecificationResponse[] spec1) {
            List<SpecificationResponse> returnValues = new List<SpecificationResponse>();
            if (spec0 != null) {
                returnValues.AddRange(spec0);
            }
            if (spec1 != null) {
                returnValues.AddRange(spec1);
            }
            return returnValues.ToArray();
        }

        /// <summary>
        /// Bulk update specifications
        /// </summary>
        /// <param name="devices">An array of BulkUpdateResponse</param>
        /// <param name="nestedNames">A nested name array.</param>
        /// <param name="lcid">the Language ID</param>
        public BulkUpdateReturnResponse BulkUpdateDevices(string dbID, string projectID, string overlayID, BulkUpdateResponse[] devices, string[] nestedNames, int? lcid = null) {
            // The first MAX_NESTEDNAMES names go with the update and the rest are read afterwards.
            // Example: 75 names give a part of 60 and a remainder of 15. Sixty or fewer leave the
            // remainder null, and a null nestedNames sends null to the wrapper.
            string[] nestedNamesPart = null;
            string[] nestedNamesRead = null;

            if (nestedNames != null) {
                if (nestedNames.Length <= MAX_NESTEDNAMES) { nestedNamesPart = nestedNames; }
                else {
                    nestedNamesPart = nestedNames.Take(MAX_NESTEDNAMES).ToArray();
                    nestedNamesRead = nestedNames.Skip(MAX_NESTEDNAMES).ToArray();
                }
            }

            BulkUpdateReturnResponse result = null;

            // Null devices skip the update and leave result null, which also skips the remainder
            // read. Both branches pass lcid or null, so the wrapper receives the same value either
            // way.
            if ((devices != null) && Connected) {
                if (lcid != null) {
                    result = m_restAPI.BulkUpdate(dbID, projectID, overlayID, devices, nestedNamesPart, lcid);
                } else
                    result = m_restAPI.BulkUpdate(dbID, projectID, overlayID, devices, nestedNamesPart, null);
            }

            //if nested names are split into several times then a BulkUpdate request have to be send with the rest nested names.
            if (nestedNamesRead != null) {
                // The remainder is read for the UIDs the update returned, not those requested, and
                // BulkReadDevices regroups it if it again exceeds 60. An empty Objects array makes
                // that read return null, which merges as a no-op.
                if (result != null) {
                    List<string> uidList = new List<string>();
                    foreach (BulkDeviceResponse device in result.Objects) {
                        uidList.Add(device.UID);
                    }
                    BulkDeviceResponse[] rest = BulkReadDevices(dbID, projectID, overlayID, uidList.ToArray(), nestedNamesRead);

                    CombineBulkDeviceResponse(result.Objects, rest);

                }
            }

            return result;
        }

        /// <summary>
        /// Appends each read device's specifications to every response entry with the same UID,
        /// changing the response objects in place. Read entries with no match are dropped, and null
        /// on either side is a no-op. A null UID on a response entry throws at Equals.
        /// </summary>
        public void CombineBulkDeviceResponse(BulkDeviceResponse[] response, BulkDeviceResponse[] readDevices) {
            if ((response != null) && (readDevices != null)) {
                foreach (BulkDeviceResponse read in readDevices) {
                    foreach (BulkDeviceResponse bulk in response) {
                        if (bulk.UID.Equals(read.UID)) {
                            bulk.Specifications = CombineSpecs(bulk.Specifications, read.Specifications);
                        }
                    }
                }
            }
        }

        #endregion

        #region Export Methods


        /// <summary>
        /// create export
        /// </summary>
        /// <param name="timeStamp">timestamp of the last export</param>
        /// <param name="roots">array of roots</param>
        /// <param name="hClass">hierachical classname</param>
        /// <param name="fClasses">array of functional classnames</param>
        public ExportInfo TriggerExport(string dbID, string fullProjectUID, string overlayID, DateTime timeStamp, string[] roots = null, string hClass = null, string[] fClasses = null) {
            // When Connected is false it returns null without a call; roots, hClass and fClasses,
            // null included, go to the wrapper as given.
            if (Connected) {
                return m_restAPI.TriggerExport(dbID, fullProjectUID, overlayID, timeStamp, roots, hClass, fClasses);
            }
            return null;
        }

        #endregion

        public ExportResponse ReadExport(string exportID) {
            // Forwards exportID unchecked and returns null when Connected is false.
            if (Connected) {
                return m_restAPI.GetExport(exportID);
            }
            return null;
        }

        public StandardValueResponse[] ReadStandardValues(string dbID, string projectID, string overlayID, string standardTable) {
            // A null or empty table name returns null without a call. Otherwise idleCount is reset
            // before the request, so the heartbeat timer counts from this read.
            if (!string.IsNullOrEmpty(standardTable) && Connected) {
                idleCount = 0;
                return m_restAPI.StandardValues(dbID, projectID, overlayID, standardTable, m_loginResult.SessionId);
            }
            return null;
        }

        public ProjectResponse[] ReadProjects(string dbID, string projectID) {
            // Resets idleCount like ReadStandardValues and sends the login session id.
            if (Connected) {
                idleCount = 0;
                return m_restAPI.Projects(dbID, projectID, m_loginResult.SessionId);
            }
            return null;
        }

        /// <summary>
        /// These document methods forward directly, with no Connected check and no idleCount reset,
        /// so they do not hold off the idle limit.
        /// </summary>
        public DocObjsResponse ReadDocObjs(string dbID, string projectID, string overlayID, string proxyId) {
            return m_restAPI.ReadDocObjs(dbID, projectID, overlayID, proxyId);
        }
 
        public DocumentRevisionResponse ReadDocumentRevisions(string dbID, string project, string overlayUid, string proxy) {
            return m_restAPI.ReadRevisions(dbID, project, overlayUid, proxy);
        }

        public Stream LoadDocumentStream(string dbID, string project, string overlayUid, string proxy) {
            return m_restAPI.Document(dbID, project, overlayUid, proxy);
        }
        
        public DocumentWriteResponse WriteDocumentToComos(string dbID, string project, string overlayUid, string comosOwner, Stream content, string filename, string uid) {
            return m_restAPI.WriteDocumentToComos(dbID, project, overlayUid, comosOwner, content, filename, uid);
        }

        #endregion
    }
}
