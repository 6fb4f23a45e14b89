// Stand-in for the host platform: attributes of customizable methods (CYVIVEX.Kernel.Attributes).
using System;

namespace CYVIVEX.Kernel.Attributes
{
    /// <summary>Marks a method the platform's customizing may replace.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class MethodCustomizingAttribute : Attribute
    {
        public MethodCustomizingAttribute(bool virtualized = false) { Virtualized = virtualized; }
        public bool Virtualized { get; }
    }
}
