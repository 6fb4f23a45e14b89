/*
 * Defines the root meta class for document content, with a fixed parsed uid and a
 * FileDocumentMetaClass parent held through ComosBaseMetaClass. It carries the
 * CUI_CLS_COMOS_CONTENT classification and the uid and label meta properties. The external and
 * revision document classes take it as their parent.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Data.SystemDefinitions;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosDocumentMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSDOCUMENT";
        const string NAMESPACE = "Comos.Document";
        const string DESCRIPTION = "Comos Documents Root Node";

        public static Guid UID = Guid.Parse("8FC5FB16-01A3-49F2-BA83-7BFBCB370F31");

        public ComosDocumentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) :
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            // This is the same classification that ComosRootMetaClass carries.
            DefineClassifications(new List<Guid>() { GuidUtility.CUI_CLS_COMOS_CONTENT });
            DefineMetaProperties(new List<Guid>()
            {
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_UID,
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_LABEL
            });
        }

    }
}
