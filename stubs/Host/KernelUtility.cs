// Stand-in for the host platform: CYVIVEX.Kernel.Utility types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Kernel.Utility
{
    public class SequenceGenerator { }
}
