using System;
using System.Linq;
using System.Reflection;
using CYVIVEX.Host;
using CYVIVEX.Kernel;

// The plug-ins keep process-wide singletons (definition providers, push manager, queues), as a host
// runs one environment per process: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CYVIVEX.Tests
{
    /// <summary>Starts the platform on both plug-ins the way examples/Host does, in a fresh environment.</summary>
    public sealed class TestHost : IDisposable
    {
        public TestHost()
        {
            Environment = new CYVIVEXEnvironment();
            Platform = Platform.Start(Environment, new[] { typeof(CYVIVEX.DALVAVO.DalvaVoPlugin).Assembly, typeof(CYVIVEX.CUI.CUIPlugin).Assembly });
        }

        public CYVIVEXEnvironment Environment { get; }
        public Platform Platform { get; }

        public T Get<T>(Guid uid) where T : BaseClass
        {
            return Environment.CYVIVEXDataFactory().ContentObject(uid) as T;
        }

        public void Dispose() { Platform.Dispose(); }
    }
}
