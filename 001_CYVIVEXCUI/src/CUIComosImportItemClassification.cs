/*
 * Registers a system classification for import items under a fixed GUID and coded names, and
 * reports the full name of IComosImportItem as its inheritance string.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.CUI
{
    public class CUIComosImportItemClassification : SystemClassification
    {
        public CUIComosImportItemClassification(CYVIVEXEnvironment environment)
            : base(GuidUtility.CUI_CLS_COMOS_IMPORT_ITEM, environment)
        {
            CodedName = "CUICLS_COMOS_IMPORT_ITEM";
            CodedNamespace = "Comos.Interface.Classification";
            CodedDescription = "Comos <-> Import Ubiqule Object Classification";
        }

        /// <summary>
        /// The prefix argument is ignored, so every call returns the same type name.
        /// </summary>
        public override string InheritanceString(string prefix)
        {
            return typeof(IComosImportItem).FullName;
        }
    }
}
