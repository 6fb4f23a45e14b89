// Stand-in for the host platform: web service helpers (CYVIVEX.Service) - JSON (de)serialization
// with the framework's data contract serializer, HTTP requests to the address a setting or the
// caller gives, and the push service's data types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using CYVIVEX.Content;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.Service
{
    public static class JsonDeserializer
    {
        static DataContractJsonSerializer Serializer(Type type)
        {
            return new DataContractJsonSerializer(type, new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true, DateTimeFormat = new System.Runtime.Serialization.DateTimeFormat("yyyy-MM-ddTHH:mm:ss.FFFFFFFK") });
        }

        public static bool TrySerialize<T>(this T value, out string json)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    Serializer(typeof(T)).WriteObject(stream, value);
                    json = Encoding.UTF8.GetString(stream.ToArray());
                    return true;
                }
            }
            catch (Exception e)
            {
                CYVIVEXKernel.LogException(0, typeof(JsonDeserializer), e);
                json = null;
                return false;
            }
        }

        public static bool TryDeSerialize<T>(this string json, out T value)
        {
            value = default(T);
            if (string.IsNullOrEmpty(json)) return false;
            try
            {
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    value = (T)Serializer(typeof(T)).ReadObject(stream);
                    return value != null;
                }
            }
            catch (Exception e)
            {
                CYVIVEXKernel.LogException(0, typeof(JsonDeserializer), e);
                return false;
            }
        }
    }

    /// <summary>An HTTP request to a service address: the method's name and parameters become the path.</summary>
    public class CyvivexWebRequest
    {
        public class ServiceMethodParameter
        {
            public string Name { get; set; }
            public string[] Parameters { get; set; }
            public Dictionary<string, string> QueryParameters { get; set; }
            public Dictionary<string, string> Headers { get; set; }
        }

        public CyvivexWebRequest(string url) { Url = url; }

        public string Url { get; }
        public ICredentials Credentials { get; set; }
        public bool PreAuthenticate { get; set; }

        /// <summary>The last requests and their answers, for a logger.</summary>
        public List<string> Log { get; } = new List<string>();

        public Uri BuildUri(ServiceMethodParameter method)
        {
            StringBuilder url = new StringBuilder(Url.TrimEnd('/'));
            if (!string.IsNullOrEmpty(method?.Name)) url.Append('/').Append(method.Name.Trim('/'));
            foreach (string parameter in method?.Parameters ?? new string[0]) url.Append('/').Append(parameter);
            if (method?.QueryParameters != null && method.QueryParameters.Count > 0)
                url.Append('?').Append(string.Join("&", method.QueryParameters.Select(q => Uri.EscapeDataString(q.Key) + "=" + Uri.EscapeDataString(q.Value ?? ""))));
            return new Uri(url.ToString());
        }

        HttpWebRequest Create(ServiceMethodParameter method, string verb)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BuildUri(method));
            request.Method = verb;
            request.Credentials = Credentials;
            request.PreAuthenticate = PreAuthenticate;
            request.Timeout = 30000;
            foreach (KeyValuePair<string, string> header in method?.Headers ?? new Dictionary<string, string>())
                request.Headers[header.Key] = header.Value;
            return request;
        }

        bool Send(HttpWebRequest request, byte[] body, string contentType, out byte[] response, out string error, out HttpStatusCode code)
        {
            response = null;
            error = null;
            code = 0;
            try
            {
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse answer = (HttpWebResponse)request.GetResponse())
                using (MemoryStream buffer = new MemoryStream())
                {
                    answer.GetResponseStream().CopyTo(buffer);
                    response = buffer.ToArray();
                    code = answer.StatusCode;
                }
                Log.Add(request.Method + " " + request.RequestUri + " -> " + (int)code);
                return true;
            }
            catch (WebException e)
            {
                if (e.Response is HttpWebResponse failed)
                {
                    code = failed.StatusCode;
                    using (StreamReader reader = new StreamReader(failed.GetResponseStream())) error = reader.ReadToEnd();
                }
                error = string.IsNullOrEmpty(error) ? e.Message : error;
                Log.Add(request.Method + " " + request.RequestUri + " -> " + error);
                return false;
            }
        }

        static byte[] Body(object content)
        {
            if (content == null) return new byte[0];
            if (content is string text) return Encoding.UTF8.GetBytes(text);
            return Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(content));
        }

        public bool Post(ServiceMethodParameter method, object content, out string response, out string error, string contentType = "application/json")
        {
            bool ok = Send(Create(method, "POST"), Body(content), contentType, out byte[] answer, out error, out _);
            response = answer == null ? null : Encoding.UTF8.GetString(answer);
            return ok;
        }

        public bool Post(MultipartFormDataContent content, ServiceMethodParameter method, out string response, out string error)
        {
            byte[] body = content.ReadAsByteArrayAsync().Result;
            bool ok = Send(Create(method, "POST"), body, content.Headers.ContentType.ToString(), out byte[] answer, out error, out _);
            response = answer == null ? null : Encoding.UTF8.GetString(answer);
            return ok;
        }

        public bool Patch(ServiceMethodParameter method, object content, out string response, out string error, string contentType = "application/json")
        {
            bool ok = Send(Create(method, "PATCH"), Body(content), contentType, out byte[] answer, out error, out _);
            response = answer == null ? null : Encoding.UTF8.GetString(answer);
            return ok;
        }

        public bool Get(ServiceMethodParameter method, out string response, out string error)
        {
            bool ok = Send(Create(method, "GET"), null, null, out byte[] answer, out error, out _);
            response = answer == null ? null : Encoding.UTF8.GetString(answer);
            return ok;
        }

        public bool GetFile(ServiceMethodParameter method, CYVIVEX.Kernel.Content.Service.ContentType type, out byte[] content, out string error)
        {
            return Send(Create(method, "GET"), null, null, out content, out error, out _);
        }

        public bool Delete(ServiceMethodParameter method, ref string response, ref string error, out HttpStatusCode code)
        {
            bool ok = Send(Create(method, "DELETE"), null, null, out byte[] answer, out string failure, out code);
            response = answer == null ? null : Encoding.UTF8.GetString(answer);
            if (!ok) error = failure;
            return ok;
        }
    }

    /// <summary>Copies a request's log lines to an execution or content object.</summary>
    public class CyvivexWebRequestLogger : IDisposable
    {
        readonly CyvivexWebRequest m_request;
        readonly BaseClass m_owner;

        public CyvivexWebRequestLogger(CYVIVEXEnvironment environment, CyvivexWebRequest request, BaseClass owner)
        {
            m_request = request;
            m_owner = owner;
        }

        public void Dispose()
        {
            if (m_owner != null && m_request.Log.Count > 0)
                m_owner.TrySetPropertyValue("WEB_REQUEST_LOG", string.Join(System.Environment.NewLine, m_request.Log));
        }
    }

    /// <summary>Stand-in for the platform's sign-in service: hands out a fresh temporary token.</summary>
    public class PublicAuthenticationManager
    {
        public string GetTemporaryToken() { return Guid.NewGuid().ToString("N"); }
    }
}

namespace CYVIVEX.Service.DTO.V223
{
    /// <summary>What a push sends: data plus delivery criteria.</summary>
    public class PushDTO { }

    public class HierarchyStartingPoint
    {
        public HierarchyStartingPoint(Guid uid) { UID = uid; }
        public Guid UID { get; set; }
    }

    public class UpdateContentHierarchy : PushDTO
    {
        public int ChildrenDepth { get; set; }
        public int ParentDepth { get; set; }
        public HierarchyStartingPoint StartingPoint { get; set; }
    }

    public class PushCriterion
    {
        public string Type { get { return GetType().Name; } }
    }

    public class SequentialCriterion : PushCriterion { }

    public class PushUpdateDefinition
    {
        public PushDTO Data { get; set; }
        public PushCriterion[] criteria { get; set; }
    }
}

namespace CYVIVEX.Kernel.Content.Service
{
    public enum ContentType { Document }
}
