/*
 * An action type that adds nothing to BaseAction except lookup and identity checks for its own
 * system metaclass UID.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO.Actions
{
    public class StandardAction : BaseAction
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_STANDARD_ACTION);
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(GuidUtility.DALVAVO_STANDARD_ACTION) == true;
        }


        public StandardAction() : base() { }
    }
}
