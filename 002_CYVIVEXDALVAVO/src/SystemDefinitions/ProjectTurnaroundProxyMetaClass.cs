/*
 * Declares the turnaround project proxy under ProjectProxyMetaClass, targeting TaProjectMetaClass.
 * Like the engineering proxy, it defines no proxy properties of its own and only sets uid,
 * strings, module id, parent and target type. The parent stays fixed because the Inheritance
 * setter throws.
 */
using System;

using CYVIVEX.Kernel;
using CYVIVEX.Data;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ProjectTurnaroundProxyMetaClass : SystemDesignMetaProxy 
    {
        private const string NAME = "PX_TURNAROUND";
        private const string NAMESPACE = "System.Matap.Import";
        private const string DESCRIPTION = "Turnaround Project Proxy";

        private ProjectProxyMetaClass _parent;

        public ProjectTurnaroundProxyMetaClass(CYVIVEXEnvironment environment, ProjectProxyMetaClass parent, TaProjectMetaClass target) : base()
        {
            InitUidAndEnvironment(GuidUtility.PX_PROJECT_TURNAROUND_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);

            _parent = parent;

            SetTargetType(target);
        }

        public override MetaClass Inheritance
        {
            get { return _parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.ProxyMetaClass; } 
            // The setter ignores the value, so the type is always ProxyMetaClass.
            set {}
        }
    }
}
