using System;
using System.Linq;
using CYVIVEX.CUI;
using CYVIVEX.CUI.Local;
using CYVIVEX.CUI.Orchestration;
using LocalClient = CYVIVEX.CUI.Local.Client;
using RemoteClient = CYVIVEX.CUI.Orchestration.Client;
using CYVIVEX.Interface;
using Xunit;
using Comos = ComosServer;

namespace CYVIVEX.Tests
{
    public class CuiOrchestrationTests
    {
        /// <summary>Waits until the local queue has run what was queued.</summary>
        static void Drain(ComosScene scene)
        {
            LocalOrchestratorQueue.Instance(scene.Environment).Finish();
        }

        [Fact]
        public void C7_LocalClientQueuesTheBatchOrchestratorsWhichWriteAndSynchronize()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump pump = scene.NewPump("P-101", "5 bar");
                LocalClient client = new LocalClient(scene.Environment);
                Assert.True(client.QueueBatchWrite(scene.Admin));
                Drain(scene);
                ComosProxy proxy = scene.ProxyOf(pump);
                Comos.ComosObject device = scene.Server.Get(proxy.ComosUID);
                Assert.Equal("P-101", device.Name);

                device.Spec(ComosScene.PRESSURE).Value = "9 bar";
                scene.Server.Touch(device);
                Assert.True(client.QueueBatchDeltaSync(scene.Admin));
                Drain(scene);
                Assert.True(pump.TryGetPropertyValue("PRESSURE", out string pressure));
                Assert.Equal("9 bar", pressure);
            }
        }
    }
}
