// Stand-in for the host platform: data transfer objects of the platform's web services.
using System;

namespace CYVIVEX.Service.DTO.V240
{
    public class GroupRight
    {
        public Guid GroupID { get; set; }
        public int Right { get; set; }
    }

    public enum UserRights { None = 0, Read = 1, CanRead = 1, Write = 2, CanWrite = 2, Edit = 4 }
}

namespace CYVIVEX.Service.DTO.V223
{
    public class PushDTO { }
}
