/*
 * Registers a system classification for content objects under a fixed GUID and coded names, and
 * reports the full name of IComosContent as its inheritance string.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.CUI
{
    public class CUIComosContentClassification : SystemClassification
    {
        public CUIComosContentClassification(CYVIVEXEnvironment environment)
            : base(GuidUtility.CUI_CLS_COMOS_CONTENT, environment)
        {
            CodedName = "CUICLS_COMOS_CONTENT";
            CodedNamespace = "Comos.Interface.Classification";
            CodedDescription = "Comos Content Object Classification";
        }

        /// <summary>
        /// The prefix argument is ignored, so every call returns the same type name.
        /// </summary>
        public override string InheritanceString(string prefix)
        {
            return typeof(IComosContent).FullName;
        }
    }
}
