/*
 * Registers a system classification for export items under a fixed GUID and coded names, and
 * reports the full name of IComosExportItem as its inheritance string.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.CUI
{
    public class CUIComosExportItemClassification : SystemClassification
    {
        public CUIComosExportItemClassification(CYVIVEXEnvironment environment)
            : base(GuidUtility.CUI_CLS_COMOS_EXPORT_ITEM, environment)
        {
            CodedName = "CUICLS_COMOS_EXPORT_ITEM";
            CodedNamespace = "Comos.Interface.Classification";
            CodedDescription = "Comos <-> Export Ubiqule Object Classification";
        }

        /// <summary>
        /// The prefix argument is ignored, so every call returns the same type name.
        /// </summary>
        public override string InheritanceString(string prefix)
        {
            return typeof(IComosExportItem).FullName;
        }
    }
}
