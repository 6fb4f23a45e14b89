/*
 * Base for this module's actions. It looks up its system metaclass by a fixed UID and decides
 * whether the action applies from the instance that owns the method.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Service;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO.Actions
{
    public class BaseAction : CYVIVEXAction
    {

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_BASE_ACTION);
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(GuidUtility.DALVAVO_BASE_ACTION) == true;
        }

        public override bool IsApplicable(BaseClass obj)
        {
            bool applicable = true;
            // An action whose owner instance is a ServiceJob is offered only when that job allows
            // scheduling. Any other owner, or none, leaves it applicable.
            if(CreateOwnerInstance(this.Environment.GetTypeFromAssemblies(METHODOWNER), obj) is ServiceJob job)
            {
                applicable = job.IsSchedulingAllowed();
            }

            return applicable;
        }

        public BaseAction() : base() { }
    }
}
