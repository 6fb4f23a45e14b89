/*
 * Project job that, once the project is Created, writes the filter values built by
 * FilterDetailsJsonWriter into the JSON of the project's Filters functionality and saves it when
 * needed.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Utils;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecalculateFilterValuesJob : ProjectBasedJob
    {
        public const string RECALCULATE_FILTER_VALUES_NAME = "Recalculate Filter Values";

        public RecalculateFilterValuesJob(TurnaroundProject project) : base(project)
        {}

        public override bool Execute()
        {
            return base.Execute() && RecalculateFilterValues();
        }

        protected bool RecalculateFilterValues()
        {
            // Both lookups are virtual so a subclass can supply a different functionality or
            // writer.
            Functionality func = GetFilterFunctionality();
            // False when the project has no Filters functionality or cannot be resolved, or when
            // the writer comes back null.
            if (func != null && Project != null)
            {
                FilterDetailsJsonWriter filterWriter = GetFilterDetailsJsonWriter(Project);
                if (filterWriter != null)
                {
                    func.JSON = filterWriter.Values();

                    if (!func.IsSaved())
                        func.Save();

                    // Result reports whether the functionality ends up saved.
                    return func.IsSaved();
                }
            }

            return false;
        }

        protected virtual Functionality GetFilterFunctionality()
        {
            return Project.GetFunctionality(FunctionalityType.Filters);
        }

        protected virtual FilterDetailsJsonWriter GetFilterDetailsJsonWriter(TurnaroundProject prj)
        {
            return new FilterDetailsJsonWriter(Project);
        }

        public override string JobName => RECALCULATE_FILTER_VALUES_NAME;
    }
}
