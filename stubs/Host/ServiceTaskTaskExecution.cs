// Stand-in for the host platform: CYVIVEX.ServiceTask.TaskExecution types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.ServiceTask.TaskExecution
{
    public interface IExecutionRequest { }
}
