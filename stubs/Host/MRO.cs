// Stand-in for the host platform: CYVIVEX.MRO types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.MRO
{
    public class MROTaskManager { }
    public interface ITask { }
    public interface ITaskItem { }
    public interface ITaskChild { }
    public interface IJob { }
    public interface IProgressReportingTask { }
    public interface ITaskOwner { }
}
