/*
 * Contract for project-bound objects: exposes turnaround and engineering projects, environment and
 * UID, and accepts project assignment.
 */
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    public interface IProjectMember
    {
        TurnaroundProject TurnaroundProject { get; }
        EngineeringProject EngineeringProject { get; }
        CYVIVEXEnvironment Environment { get; }
        Guid UID { get; }

        void AssignProject(Project prj);

        void ManageProjectRelatedLinks();
    }
}
