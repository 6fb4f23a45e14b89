// Stand-in for the host platform: CYVIVEX.Service types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Service
{
    public class CyvivexWebRequest { }
    public class CyvivexWebRequestLogger { }
}
