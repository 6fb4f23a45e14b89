/*
 * Registers a system classification for ubiqule objects under a fixed GUID and coded names, and
 * reports the full name of IComosUbiqule as its inheritance string.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.CUI
{
    public class CUIComosUbiquleClassification : SystemClassification
    {
        public CUIComosUbiquleClassification(CYVIVEXEnvironment environment)
            : base(GuidUtility.CUI_CLS_COMOS_UBIQULE, environment)
        {
            CodedName = "CUICLS_COMOS_UBIQULE";
            CodedNamespace = "Comos.Interface.Classification";
            CodedDescription = "Comos <-> Ubiqule Object Classification";
        }

        /// <summary>
        /// The prefix argument is ignored, so every call returns the same type name.
        /// </summary>
        public override string InheritanceString(string prefix)
        {
            return typeof(IComosUbiqule).FullName;
        }
    }
}
