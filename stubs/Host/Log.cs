// Stand-in for the host platform: CYVIVEX.Log types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Log
{
    public enum SystemEventLevel { }
}
