// Stand-in for the host platform: CYVIVEX.ServiceTask.Orchestration types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.ServiceTask.Orchestration
{
    public class OrchestrationParameter { }
    public class InterfaceParameter { }
    public class Orchestrator { }
}
