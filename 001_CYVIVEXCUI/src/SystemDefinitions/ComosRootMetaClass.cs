/*
 * Defines the root content meta class with a fixed parsed uid and a NamedBaseClassMetaClass parent
 * held through ComosBaseMetaClass. It carries the CUI_CLS_COMOS_CONTENT classification and the
 * uid, label and owner-with-reference meta properties. It is the parent type the native document
 * and device classes require.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosRootMetaClass : ComosBaseMetaClass
    {
        const string NAME = "COMOSROOT";
        const string NAMESPACE = "Comos.Content";
        const string DESCRIPTION = "Comos Root Node";

        public static Guid UID = Guid.Parse("9A8DC2A6-75AC-4401-910F-14B854E3F465");

        public ComosRootMetaClass(CYVIVEXEnvironment environment, NamedBaseClassMetaClass parent) :
            base(UID, environment, parent)
        {
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            DefineClassifications(new List<Guid>() { GuidUtility.CUI_CLS_COMOS_CONTENT });
            DefineMetaProperties(new List<Guid>()
            {
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_UID,
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_LABEL,
                UbiquleMetaProperties440.PROPERTY_UID_COMOS_OWNER_WITH_REF
            });
        }
    }
}
