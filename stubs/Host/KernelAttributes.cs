// Stand-in for the host platform: CYVIVEX.Kernel.Attributes types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Kernel.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)] public class MethodCustomizingAttribute : Attribute { }
}
