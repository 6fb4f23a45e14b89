/*
 * Plain holder for an HTTP status code with an error code and message.
 */
using System.Net;

namespace CYVIVEX.CUI.RestAPI
{
    public class HttpMessageResponse
    {
        public HttpStatusCode Status { get; set; }

        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

    }

}
