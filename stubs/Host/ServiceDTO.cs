// Stand-in for the host platform: data transfer objects of the platform's web services.
using System;

namespace CYVIVEX.Service.DTO.V240
{
    public class GroupRight
    {
        public Guid GroupID { get; set; }
        public int Right { get; set; }
    }

}
