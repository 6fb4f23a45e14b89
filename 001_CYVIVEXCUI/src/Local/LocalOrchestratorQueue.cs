using System;
using CYVIVEX.Kernel;
using CYVIVEX.CUI.Orchestration;

namespace CYVIVEX.CUI.Local
{
    /// <summary>
    /// A simple queue for asynchronous task execution.
    /// </summary>
    public class LocalOrchestratorQueue : TaskWorker<QueueItem>
    {
        /// <summary>
        /// Passed to the worker as its sleep duration between polls, in milliseconds.
        /// </summary>
        private const int SLEEP = 2500; // [ms] = 2.5 seconds

        /// <summary>
        /// Only one queue exists per process, shared by all environments; guarded by m_lockObj.
        /// </summary>
        private static LocalOrchestratorQueue m_instance = null;
        private static object m_lockObj = new object();

        /// <summary>
        /// Cyvivex environment.
        /// </summary>
        protected CYVIVEXEnvironment Environment { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalOrchestratorQueue"/> class.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <exception cref="ArgumentNullException">environment</exception>
        private LocalOrchestratorQueue(CYVIVEXEnvironment environment)
        {
            this.Environment = environment ?? throw new ArgumentNullException("environment");
            // The worker is configured not to sleep after an audit.
            this.SleepAfterAudit = false;
            this.SleepDurationMillis = SLEEP;
        }

        /// <summary>
        /// (singleton) Gets the instance of <see cref="LocalOrchestratorQueue"/>.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <returns></returns>
        public static LocalOrchestratorQueue Instance(CYVIVEXEnvironment environment)
        {
            // The lock makes creation race-free; returning outside the lock can hand back an
            // instance that Terminate clears at the same moment.
            lock (m_lockObj)
            {
                if (m_instance == null)
                {
                    // The environment is fixed by the first caller; later calls with another
                    // environment get this same instance.
                    m_instance = new LocalOrchestratorQueue(environment);
                }
            }
            return m_instance;
        }

        /// <summary>
        /// (singleton) Terminates the current instance of <see cref="LocalOrchestratorQueue"/>.
        /// </summary>
        /// <param name="environment">The environment.</param>
        public static void Terminate(CYVIVEXEnvironment environment)
        {
            lock (m_lockObj)
            {
                // Only the environment that owns the instance (or an instance without one) may
                // tear it down; other callers are ignored.
                if (m_instance != null && (m_instance.Environment == null || m_instance.Environment.Equals(environment)))
                {
                    m_instance.Finish();
                    // Clearing the field lets the next Instance call build a fresh queue.
                    m_instance = null;
                }
            }
        }

        /// <summary>
        /// Performs the task asynchronously.
        /// </summary>
        /// <param name="audit">An audit containing information about the task.</param>
        protected override void PerformTask(QueueItem audit)
        {
            CYVIVEXKernel.LogVerbose(System.Reflection.MethodBase.GetCurrentMethod(), CUILogCodes.VER_LOCAL_ORCHESTRATOR_QUEUE_PERFORM_TASK, "Performing task: " + audit.ToString(), this);
            // Runs with the environment stored in the item, not the queue's own Environment.
            audit.Orchestrator.ApplyService(audit.Parameter, audit.Environment);
        }

        /// <summary>
        /// Adds a task to the queue. This task will be performed asynchronously with the other tasks from the queue.
        /// </summary>
        /// <param name="environment">The cyvivex environment.</param>
        /// <param name="orchestrator">The orchestrator to execute.</param>
        /// <param name="parameter">The parameter for executing the orchestrator.</param>
        public void Add(CYVIVEXEnvironment environment, Orchestrator orchestrator, ServiceParameter parameter)
        {
            string msg = "Trying to add task: Orchestrator=" + orchestrator?.GetType()?.Name + ", Parameter=" + parameter?.ToString();
            CYVIVEXKernel.LogVerbose(System.Reflection.MethodBase.GetCurrentMethod(), CUILogCodes.VER_LOCAL_ORCHESTRATOR_QUEUE_ADD_TASK, msg, this);
            // Null orchestrator or parameter is logged above and then dropped without error.
            if (orchestrator != null && parameter != null)
            {
                this.AddTask(new QueueItem()
                {
                    Environment = environment,
                    Orchestrator = orchestrator,
                    Parameter = parameter
                });

                // The worker is started lazily on the first accepted task.
                if (!this.IsStarted)
                {
                    this.Start();
                }
            }
        }
    }

    /// <summary>
    /// A simple container for an orchestarator and its parameter.
    /// </summary>
    public class QueueItem
    {
        /// <summary>
        /// Gets or sets the orchestrator to be executed.
        /// </summary>
        /// <value>
        /// The orchestrator.
        /// </value>
        public Orchestrator Orchestrator { get; set; }
        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        /// <value>
        /// The parameter.
        /// </value>
        public ServiceParameter Parameter { get; set; }
        /// <summary>
        /// Gets or sets the cyvivex environment.
        /// </summary>
        /// <value>
        /// The environment.
        /// </value>
        public CYVIVEXEnvironment Environment { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Null-safe so the item can be logged even when partially filled.
            return "QueueItem{Orchestrator=" + Orchestrator?.GetType()?.Name + ", Parameter=" + Parameter?.ToString() + "}";
        }
    }
}
