/*
 * Builds a fixed set of two commissioning code records: each is fetched or created through the
 * commissioning code meta class by a hard-coded Guid, given a name, description and template flag,
 * saved, and added to the returned list.
 */
using System;
using CYVIVEX.Kernel;
namespace CYVIVEX.DALVAVO
{
    public class CommissioningCodeContentProvider
    {
        /*
         * Create a CommissioningCode content with a set of valid values
         */
        public static CYVIVEXClassList<CommissioningCode> CreateCommissioningCodeContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<CommissioningCode> result = new CYVIVEXClassList<CommissioningCode>();
            MetaClass commissioningCodeMetaClass = environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_COMMISSIONING_CODE_UID);
            // If the meta class lookup gives null, the method returns an empty list and saves
            // nothing.
            if (commissioningCodeMetaClass != null)
            {
                // creat the precom instance
                CommissioningCode precom = commissioningCodeMetaClass.GetOrCreateInstance(new Guid("43CB731D-11E5-4B3B-A569-598A889562BE")) as CommissioningCode;
                // The as cast yields null when the instance is not a CommissioningCode; that
                // record is then neither saved nor returned.
                if (precom != null)
                {
                    precom.Name = "precom";
                    precom.Description = "Pre-commissioning ready";
                    // The enum is stored as its int value.
                    precom.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    precom.Save();
                    result.Add(precom);
                }
                CommissioningCode qchook = commissioningCodeMetaClass.GetOrCreateInstance(new Guid("EA2F577D-7FFF-47FB-88B8-B7410092058F")) as CommissioningCode;
                if (qchook != null)
                {
                    qchook.Name = "qchook";
                    qchook.Description = "Ready for punching";
                    qchook.IS_TEMPLATE = (int)TemplateType.TATemplate;
                    qchook.Save();
                    result.Add(qchook);
                }

            }

            // The list holds zero, one or two entries, depending on which casts succeeded.
            return result;
        }
    }
}
