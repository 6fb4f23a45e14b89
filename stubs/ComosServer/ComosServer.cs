// Stand-in for the COMOS REST API server (and the other HTTP services the plug-ins call: the
// platform's push service and the enterprise service queue). A small HTTP server on 127.0.0.1
// holding COMOS objects in memory; every answer is computed from what it holds. Requests it does
// not serve for COMOS are recorded and acknowledged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ComosServer
{
    public class Spec
    {
        public string NestedName, Value, DisplayValue, ControlType = "SUIEdit", Type = "A", Unit, PhysUnitLabel, LinkUID;
        public double SIValue;
        public List<JObject> XValues = new List<JObject>();
    }

    /// <summary>A revision of a document: its elements, each with its creation time.</summary>
    public class Revision
    {
        public string UID, Name, Label;
        public List<RevisionElement> Elements = new List<RevisionElement>();
    }

    public class RevisionElement
    {
        public string Author, OwnLabel, OwnDescription;
        public DateTime Created;
    }

    /// <summary>One COMOS object: a device (system type 8), a document (29), a reference document, ...</summary>
    public class ComosObject
    {
        public string UID, ProjectUID, Name, Label, Description, Class, OwnerUID, CDeviceUID, DocumentTypeUID, CObjectUID, OrgDocumentUID, FileName;
        public int SystemType = 8;
        public Dictionary<string, Spec> Specs = new Dictionary<string, Spec>();
        public Dictionary<int, string> Descriptions = new Dictionary<int, string>();
        public byte[] Content;
        public List<Revision> Revisions = new List<Revision>();
        public List<ComosObject> DocObjs = new List<ComosObject>();
        public string ReferenceUID, Reference2UID;
        public DateTime Changed = DateTime.UtcNow;

        public Spec Spec(string nestedName)
        {
            if (!Specs.TryGetValue(nestedName, out Spec spec)) Specs[nestedName] = spec = new Spec { NestedName = nestedName };
            return spec;
        }
    }

    public class ComosServer : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();
        readonly Dictionary<string, ComosObject> m_objects = new Dictionary<string, ComosObject>();
        readonly Dictionary<string, JObject> m_exports = new Dictionary<string, JObject>();
        readonly Dictionary<string, JArray> m_standardTables = new Dictionary<string, JArray>();
        readonly HashSet<string> m_sessions = new HashSet<string>();
        readonly object m_lock = new object();
        int m_counter;

        public ComosServer(int port = 0, string user = "comos", string password = "comos")
        {
            User = user;
            Password = password;
            Port = port == 0 ? FreePort() : port;
            m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            m_listener.AuthenticationSchemeSelectorDelegate = r => r.Url.AbsolutePath.Contains("/sessions/") ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
            m_listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "ComosServer" }.Start();
        }

        public int Port { get; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }
        public string User { get; }
        public string Password { get; }

        /// <summary>Requests for other services than COMOS (push, enterprise service), in order: path and body.</summary>
        public List<KeyValuePair<string, string>> Recorded { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>Every request served, as "VERB path".</summary>
        public List<string> Requests { get; } = new List<string>();

        static int FreePort()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public string NewUID(int systemType)
        {
            lock (m_lock) return "U:" + systemType + ":" + (++m_counter).ToString("D4") + "A1B2C3";
        }

        public ComosObject Add(ComosObject obj)
        {
            lock (m_lock)
            {
                obj.UID = obj.UID ?? NewUID(obj.SystemType);
                obj.Changed = DateTime.UtcNow;
                m_objects[obj.UID] = obj;
            }
            return obj;
        }

        public ComosObject Get(string uid)
        {
            lock (m_lock) return uid != null && m_objects.TryGetValue(uid, out ComosObject obj) ? obj : null;
        }

        public IList<ComosObject> Objects { get { lock (m_lock) return m_objects.Values.ToList(); } }

        /// <summary>Marks an object changed now (for exports of changes since a time).</summary>
        public void Touch(ComosObject obj) { obj.Changed = DateTime.UtcNow; }

        public void AddStandardTable(string uid, params string[] values)
        {
            m_standardTables[uid] = new JArray(values.Select((v, i) => new JObject { ["Name"] = v, ["Description"] = v, ["XVValue"] = new JObject { ["Index"] = 0, ["XValue"] = v }, ["XVValueCount"] = 1 }));
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            int status = 200;
            byte[] answer;
            string contentType = "application/json";
            try
            {
                byte[] body;
                using (MemoryStream buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                lock (m_lock)
                {
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    object result = Route(context.Request, context.User, body, ref status);
                    if (result is byte[] bytes)
                    {
                        answer = bytes;
                        contentType = "application/octet-stream";
                    }
                    else answer = Encoding.UTF8.GetBytes(result?.ToString() ?? "");
                }
            }
            catch (Exception e)
            {
                status = 500;
                answer = Encoding.UTF8.GetBytes(Error(500, e.Message).ToString());
            }
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        static JObject Error(int status, string message)
        {
            return new JObject { ["Status"] = status, ["ErrorCode"] = status, ["ErrorMessage"] = message };
        }

        object Route(HttpListenerRequest request, System.Security.Principal.IPrincipal user, byte[] body, ref int status)
        {
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            string verb = request.HttpMethod;
            string text = Encoding.UTF8.GetString(body);
            if (path.Length >= 2 && path[0] == "cyvivex" && path[1] == "api") path = path.Skip(2).ToArray();

            if (path.Contains("sessions")) return Session(request, user, path.Last(), ref status);
            if (path.Length >= 3 && path[0] == "projects" && path[2] == "exports") return Export(verb, path, text, ref status);

            int projects = Array.LastIndexOf(path, "projects");
            if (path.Length > projects + 2 && path[0] == "projects" && path[projects + 2] is string kind)
            {
                string project = path[projects + 1];
                string[] rest = path.Skip(projects + 3).ToArray();
                string fields = request.QueryString["fields"] ?? "";
                if (kind == "objects")
                {
                    if (rest.Length == 3 && rest[0] == "actions" && rest[1] == "bulk")
                        return rest[2] == "read" ? Read(project, text, request.QueryString["nested_names"], request.QueryString["lcid"], fields)
                            : Patch(project, text, request.QueryString["lcid"], fields);
                    if (rest.Length == 0 && verb == "POST") return Create(project, text);
                    if (rest.Length == 0 && verb == "GET") return new JArray(new JObject { ["UID"] = project, ["Name"] = project, ["Description"] = project, ["SystemFullName"] = project });
                    if (rest.Length == 1 && verb == "DELETE") return Delete(rest[0], ref status);
                    if (rest.Length == 1 && verb == "GET") return Get(rest[0]) is ComosObject obj ? DocObjs(obj) : Missing(rest[0], ref status);
                    if (rest.Length == 2 && rest[1] == "documents" && verb == "POST") return UploadDocument(project, rest[0], request, body, ref status);
                    if (rest.Length == 2 && rest[1] == "standard_values")
                        return m_standardTables.TryGetValue(rest[0], out JArray values) ? (object)values : Missing(rest[0], ref status);
                }
                if (kind == "documents" && rest.Length >= 1)
                {
                    ComosObject document = Get(rest[0]);
                    if (document == null) return Missing(rest[0], ref status);
                    if (rest.Length == 2 && rest[1] == "revisions") return Revisions(document);
                    return document.Content ?? new byte[0];
                }
            }
            Recorded.Add(new KeyValuePair<string, string>(request.Url.AbsolutePath, text));
            return "true";
        }

        JObject Missing(string uid, ref int status)
        {
            status = 404;
            return Error(404, "Object " + uid + " not found");
        }

        object Session(HttpListenerRequest request, System.Security.Principal.IPrincipal user, string action, ref int status)
        {
            string session = request.Headers["Comos-API-Session"];
            if (action == "login")
            {
                if (!(user?.Identity is HttpListenerBasicIdentity basic) || basic.Name != User || basic.Password != Password)
                {
                    status = 401;
                    return Error(401, "Invalid user or password");
                }
                session = Guid.NewGuid().ToString("N");
                m_sessions.Add(session);
                return new JObject { ["SessionId"] = session, ["UserName"] = basic.Name, ["HeartbeatInterval"] = 60 };
            }
            if (session == null || !m_sessions.Contains(session))
            {
                status = 401;
                return Error(401, "Unknown session");
            }
            if (action == "logout") m_sessions.Remove(session);
            return new JObject { ["SessionId"] = session };
        }

        static JObject Ref(string uid) { return uid == null ? null : new JObject { ["UID"] = uid }; }

        JObject SpecJson(Spec spec)
        {
            return new JObject
            {
                ["NestedName"] = spec.NestedName, ["Value"] = spec.Value, ["SIValue"] = spec.SIValue, ["DisplayValue"] = spec.DisplayValue ?? spec.Value,
                ["XValues"] = new JArray(spec.XValues), ["Type"] = spec.Type, ["Unit"] = spec.Unit, ["ControlType"] = spec.ControlType,
                ["LinkObject"] = Ref(spec.LinkUID), ["PhysUnitLabel"] = spec.PhysUnitLabel
            };
        }

        /// <summary>The object as the bulk read answers it; nested names limit the specifications, lcid picks the description's language.</summary>
        JObject ObjectJson(ComosObject obj, string[] nestedNames, int? lcid)
        {
            string description = lcid.HasValue && obj.Descriptions.TryGetValue(lcid.Value, out string translated) ? translated : obj.Description;
            ComosObject owner = Get(obj.OwnerUID);
            JObject json = new JObject
            {
                ["UID"] = obj.UID, ["SystemUID"] = obj.UID, ["Name"] = obj.Name, ["Label"] = obj.Label, ["Description"] = description,
                ["FullName"] = (owner != null ? owner.Name + "|" : "") + obj.Name, ["FullLabel"] = (owner != null ? owner.Label + "|" : "") + obj.Label,
                ["SystemType"] = obj.SystemType.ToString(), ["Owner"] = Ref(obj.OwnerUID),
                ["CDevice"] = obj.CDeviceUID == null ? null : new JObject { ["UID"] = obj.CDeviceUID, ["Class"] = obj.Class },
                ["Specifications"] = new JArray(Specs(obj).Where(s => nestedNames == null || nestedNames.Contains(s.NestedName)).Select(SpecJson))
            };
            if (obj.SystemType == 29)
            {
                json["CObject"] = Ref(obj.CObjectUID);
                json["DocumentType"] = obj.DocumentTypeUID == null ? null : new JObject { ["UID"] = obj.DocumentTypeUID, ["Name"] = Get(obj.DocumentTypeUID)?.Name };
                json["IsDocumentExportable"] = obj.Content != null;
                json["IsDdmDocument"] = obj.Content != null;
                json["DocumentExtension"] = obj.FileName == null ? null : Path.GetExtension(obj.FileName).TrimStart('.');
                json["DocumentHasReleaseRevision"] = obj.Revisions.Count > 0;
                if (obj.OrgDocumentUID != null && Get(obj.OrgDocumentUID) is ComosObject org) json["OrgDocument"] = ObjectJson(org, nestedNames, lcid);
            }
            return json;
        }

        /// <summary>The object's attributes: those of its base object (CDevice), overlaid by its own.</summary>
        IEnumerable<Spec> Specs(ComosObject obj)
        {
            Dictionary<string, Spec> specs = new Dictionary<string, Spec>();
            if (Get(obj.CDeviceUID) is ComosObject cDevice)
                foreach (Spec spec in cDevice.Specs.Values) specs[spec.NestedName] = spec;
            foreach (Spec spec in obj.Specs.Values) specs[spec.NestedName] = spec;
            return specs.Values;
        }

        static string[] Split(string list) { return string.IsNullOrEmpty(list) ? null : list.Split(','); }

        static int? Lcid(string lcid) { return int.TryParse(lcid, out int value) ? value : (int?)null; }

        object Read(string project, string text, string nestedNames, string lcid, string fields)
        {
            JArray result = new JArray();
            foreach (JToken filter in JArray.Parse(text))
            {
                ComosObject obj = Get((string)filter["UID"]);
                if (obj != null && obj.ProjectUID == project) result.Add(ObjectJson(obj, Split(nestedNames), Lcid(lcid)));
            }
            return result;
        }

        object Patch(string project, string text, string lcid, string fields)
        {
            JArray objects = new JArray(), errors = new JArray();
            foreach (JObject update in JArray.Parse(text).OfType<JObject>())
            {
                ComosObject obj = Get((string)update["UID"]);
                if (obj == null || obj.ProjectUID != project)
                {
                    errors.Add(new JObject { ["UID"] = (string)update["UID"], ["Message"] = "Object not found", ["Code"] = 404 });
                    continue;
                }
                if (update["Name"] is JValue name && name.Type != JTokenType.Null) obj.Name = (string)name;
                if (update["Label"] is JValue label && label.Type != JTokenType.Null) obj.Label = (string)label;
                if (update["Description"] is JValue description && description.Type != JTokenType.Null)
                {
                    if (Lcid(lcid) is int language) obj.Descriptions[language] = (string)description;
                    else obj.Description = (string)description;
                }
                foreach (JObject specUpdate in (update["Specifications"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    Spec spec = obj.Spec((string)specUpdate["NestedName"]);
                    if (specUpdate["SIValue"] is JValue si && si.Type != JTokenType.Null)
                    {
                        spec.Value = (string)si;
                        spec.SIValue = double.TryParse((string)si, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0;
                    }
                    else if (specUpdate["Value"] != null) spec.Value = (string)specUpdate["Value"];
                    if (specUpdate["XValues"] is JArray xValues && xValues.Count > 0) spec.XValues = xValues.OfType<JObject>().ToList();
                    if (specUpdate["LinkObject"] is JObject link) spec.LinkUID = (string)link["UID"];
                    spec.DisplayValue = spec.Value;
                }
                Touch(obj);
                objects.Add(ObjectJson(obj, null, Lcid(lcid)));
            }
            return new JObject { ["Objects"] = objects, ["Errors"] = errors };
        }

        object Create(string project, string text)
        {
            JObject info = JObject.Parse(text);
            ComosObject obj = new ComosObject
            {
                ProjectUID = project, Name = (string)info["Name"], Label = (string)info["Label"], Description = (string)info["Description"],
                OwnerUID = (string)info["Owner"]?["UID"], CDeviceUID = (string)info["CDevice"]?["UID"]
            };
            if (info["OrgDocument"] is JObject org)
            {
                obj.SystemType = 29;
                obj.OrgDocumentUID = (string)org["UID"];
                obj.CObjectUID = (string)info["CObject"]?["UID"];
                obj.DocumentTypeUID = (string)info["DocumentType"]?["UID"];
            }
            return ObjectJson(Add(obj), null, null);
        }

        object Delete(string uid, ref int status)
        {
            if (Get(uid) == null) return Missing(uid, ref status);
            m_objects.Remove(uid);
            return new JObject { ["UID"] = uid };
        }

        JObject DocObjs(ComosObject obj)
        {
            return new JObject
            {
                ["UID"] = obj.UID, ["Name"] = obj.Name, ["Label"] = obj.Label, ["Description"] = obj.Description, ["SystemType"] = obj.SystemType.ToString(),
                ["DocObjs"] = new JArray(obj.DocObjs.Select(d => new JObject
                {
                    ["UID"] = d.UID, ["Name"] = d.Name, ["FullLabel"] = d.Label, ["Description"] = d.Description, ["SystemType"] = "12",
                    ["Reference"] = Ref(d.ReferenceUID), ["Reference2"] = Ref(d.Reference2UID)
                }))
            };
        }

        JObject Revisions(ComosObject document)
        {
            return new JObject
            {
                ["ComosObject"] = document.UID,
                ["Revisions"] = new JArray(document.Revisions.Select(r => new JObject
                {
                    ["UID"] = r.UID, ["Name"] = r.Name, ["Label"] = r.Label, ["SystemType"] = "29",
                    ["Elements"] = new JArray(r.Elements.Select(e => new JObject { ["Created"] = e.Created.ToString("o"), ["Author"] = e.Author, ["OwnLabel"] = e.OwnLabel, ["OwnDescription"] = e.OwnDescription }))
                }))
            };
        }

        object UploadDocument(string project, string ownerUid, HttpListenerRequest request, byte[] body, ref int status)
        {
            if (Get(ownerUid) == null) return Missing(ownerUid, ref status);
            // multipart/form-data with one part "documentcontent"
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None).Last().Trim('"');
            string raw = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            string part = raw.Split(new[] { boundary }, StringSplitOptions.None).FirstOrDefault(p => p.Contains("documentcontent"));
            if (part == null)
            {
                status = 400;
                return Error(400, "No document content");
            }
            int start = part.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4;
            string fileName = Regex.Match(part, "filename=\"?([^\"\\r\\n;]+)").Groups[1].Value;
            ComosObject document = Add(new ComosObject
            {
                ProjectUID = project, SystemType = 29, OwnerUID = ownerUid, Name = Path.GetFileNameWithoutExtension(fileName), FileName = fileName,
                Content = Encoding.GetEncoding("ISO-8859-1").GetBytes(part.Substring(start, part.Length - start - 2))
            });
            return new JObject { ["UID"] = document.UID, ["FileName"] = fileName };
        }

        object Export(string verb, string[] path, string text, ref int status)
        {
            if (verb == "GET" && path.Length == 4)
                return m_exports.TryGetValue(path[3], out JObject export) ? (object)export : Missing(path[3], ref status);
            JObject request = JObject.Parse(text);
            DateTime since = DateTime.TryParse((string)request["ChangedSince"], null, System.Globalization.DateTimeStyles.AdjustToUniversal, out DateTime parsed) ? parsed : DateTime.MinValue;
            int[] systemTypes = (request["SystemTypes"] as JArray)?.Select(t => (int)t).ToArray();
            string project = (string)request["ProjId"];
            string id = "EX" + (++m_counter);
            m_exports[id] = new JObject
            {
                ["ExportId"] = id, ["Request"] = request, ["CreatedBy"] = User, ["CreatedDateTime"] = DateTime.UtcNow.ToString("o"),
                ["Result"] = new JArray(m_objects.Values.Where(o => o.ProjectUID == project && o.Changed > since && (systemTypes == null || systemTypes.Contains(o.SystemType)))
                    .Select(o => new JObject { ["UID"] = o.UID, ["SystemType"] = o.SystemType.ToString(), ["Class"] = o.Class, ["Owner"] = Ref(o.OwnerUID) }))
            };
            return new JObject { ["ExportId"] = id };
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
