/*
 * Session identifier record; the login variant adds the user name and heartbeat interval.
 */
namespace CYVIVEX.CUI.RestAPI {
    public class SessionResponse {
        public string SessionId { get; set; }
    }


    public class LoginResponse : SessionResponse {
        public string UserName { get; set; }

        public int HeartbeatInterval { get; set; }
    }
}
