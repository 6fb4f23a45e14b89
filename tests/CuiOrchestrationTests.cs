/*
 * Exercises the CUI orchestration path against a ComosScene, whose Server holds the COMOS objects
 * the tests write to and read from. Local client calls only queue orchestrators, so each step
 * drains the LocalOrchestratorQueue before it checks the server or the pumps. Remote client calls
 * post a request to the scene server, which keeps it in Recorded; the test then applies the
 * recorded parameters itself through the orchestrator the request names. Writes are checked by
 * looking up the proxy's ComosUID on the server, and reads by the pump's PRESSURE property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYVIVEX.Content;
using CYVIVEX.CUI;
using CYVIVEX.CUI.Local;
using CYVIVEX.CUI.Orchestration;
using CYVIVEX.Interface;
using CYVIVEX.Service;
using Newtonsoft.Json.Linq;
using Xunit;
using Comos = ComosServer;
using LocalClient = CYVIVEX.CUI.Local.Client;
using RemoteClient = CYVIVEX.CUI.Orchestration.Client;

namespace CYVIVEX.Tests
{
    public class CuiOrchestrationTests
    {
        /// <summary>Waits until the local queue has run what was queued.</summary>
        static void Drain(ComosScene scene)
        {
            LocalOrchestratorQueue.Instance(scene.Environment).Finish();
        }

        /// <summary>
        /// Fails the test unless the pump carries a PRESSURE value, then returns that string for
        /// the assertions to compare.
        /// </summary>
        static string Pressure(Pump pump)
        {
            Assert.True(pump.TryGetPropertyValue("PRESSURE", out string pressure));
            return pressure;
        }

        [Fact]
        public void C7_LocalClientQueuesTheBatchOrchestratorsWhichWriteAndSynchronize()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump pump = scene.NewPump("P-101", "5 bar");
                LocalClient client = new LocalClient(scene.Environment);
                // This only queues the batch write, so the server lookup by ComosUID below works
                // only after Drain has run it.
                Assert.True(client.QueueBatchWrite(scene.Admin));
                Drain(scene);
                ComosProxy proxy = scene.ProxyOf(pump);
                Comos.ComosObject device = scene.Server.Get(proxy.ComosUID);
                Assert.Equal("P-101", device.Name);

                // Changes the device's pressure on the server and touches it; after the drained
                // delta sync the pump reads 9 bar instead of 5 bar.
                device.Spec(ComosScene.PRESSURE).Value = "9 bar";
                scene.Server.Touch(device);
                Assert.True(client.QueueBatchDeltaSync(scene.Admin));
                Drain(scene);
                Assert.Equal("9 bar", Pressure(pump));

                // A registration file registers an object, which the batch registration reads in.
                Comos.ComosObject registered = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "P-201", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                registered.Spec(ComosScene.PRESSURE).Value = "3 bar";
                // The meta proxy's external key ends with TPUMP00001, the element name the
                // registration XML below gives the new object.
                scene.MetaProxy.ExternalKey = "U:13:TPUMP00001";
                scene.MetaProxy.Save();
                // RegistrationAdmin builds a registration administration and returns the folder
                // whose files it reads; that folder is deleted at the end of the test.
                InterfaceAdministration registration = CuiNotificationTests.RegistrationAdmin(scene, out string folder);
                File.WriteAllText(Path.Combine(folder, "new.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"" + registered.UID + "\" comosCDUid=\"" + scene.CDevice.UID + "\"/></Data></ComosExport>");
                Assert.True(client.QueueBatchRegistration(registration, scene.Admin));
                Drain(scene);
                // Single fails if the registered UID got no proxy or got more than one, so a
                // duplicate registration breaks the test here.
                ComosProxy registeredProxy = scene.MetaProxy.AllInstances().OfType<ComosProxy>().Single(p => p.ComosUID == registered.UID);
                Assert.Equal("3 bar", Pressure(Assert.IsType<Pump>(registeredProxy.Target)));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void C7_JitWriteAndReadTakeJustTheNamedObjects()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump first = scene.NewPump("P-101", "5 bar");
                Pump second = scene.NewPump("P-102", "5 bar");
                // JITWrite is called statically and names only the first pump, so after draining
                // only the first pump has a ComosUID on the server and the second's stays null or
                // empty.
                LocalClient.JITWrite(new List<ContentClass> { first }, scene.Admin);
                Drain(scene);
                Assert.NotNull(scene.Server.Get(scene.ProxyOf(first).ComosUID));
                Assert.True(string.IsNullOrEmpty(scene.ProxyOf(second).ComosUID));

                // The server value changes without Touch, yet the JIT read of the named pump still
                // brings back 9 bar.
                scene.Server.Get(scene.ProxyOf(first).ComosUID).Spec(ComosScene.PRESSURE).Value = "9 bar";
                LocalClient.JITRead(new List<ContentClass> { first }, scene.Admin);
                Drain(scene);
                Assert.Equal("9 bar", Pressure(first));

                // A batch read that names no proxies and follows no execution reads nothing.
                Assert.Null(new BatchReadOrchestrator().ApplyService(new ServiceParameter { RestAPIInterfaceAdmin = scene.Admin.UID }, scene.Environment));
            }
        }

        [Fact]
        public void C7_RemoteClientPostsTheRequestWhichTheEnterpriseServiceApplies()
        {
            using (ComosScene scene = new ComosScene())
            {
                // The request splits this connection string: Initial Catalog cyvivex becomes
                // SQLInitialCatalog, and Integrated Security=SSPI becomes SSPI true, as the
                // assertions below check.
                scene.Environment.Settings["DB_CONNECT_STRING"] = "Data Source=sql1;Initial Catalog=cyvivex;Integrated Security=SSPI";
                // Pointing the project's enterprise service at the scene server's port makes the
                // remote client post its request there.
                scene.Login.Project.EnterpriseServiceUrl = "http://127.0.0.1";
                scene.Login.Project.EnterpriseServicePort = scene.Server.Port;
                scene.Login.Project.Save();
                Pump pump = scene.NewPump("P-101", "5 bar");

                // Nothing is queued locally; the pump is written only when the test applies the
                // recorded request below.
                RemoteClient.JITWrite(new List<ContentClass> { pump }, scene.Admin);
                // Single on the enqueue path fails if the write posted no task request or more
                // than one; the request body is parsed as JSON.
                JObject request = JObject.Parse(Assert.Single(scene.Server.Recorded, r => r.Key == "/api/basicenterpriseservice/enqueuetaskexecution").Value);
                Assert.Equal("CYVIVEX.CUI.Orchestration.BatchWriteOrchestrator", (string)request["ClassFullname"]);
                Assert.Equal("Apply", (string)request["MethodName"]);
                Assert.Equal("cyvivex", (string)request["SQLInitialCatalog"]);
                Assert.True((bool)request["SSPI"]);

                // The service applies it, as it applies the scheduled run and the write of every project.
                new BatchWriteOrchestrator().Apply(new ScanRequest { MethodParametersAsJson = (string)request["MethodParametersAsJson"] }, scene.Environment);
                Assert.Equal("P-101", scene.Server.Get(scene.ProxyOf(pump).ComosUID).Name);

                Pump scheduled = scene.NewPump("P-102", "5 bar");
                // With an export scheduled for now, Execute receives only the admin's UID, runs
                // that export and writes P-102.
                scene.Admin.Schedule(InterfaceUpdateModes.Export, DateTime.Now, out _);
                Assert.True(JsonDeserializer.TrySerialize(new ServiceParameter { RestAPIInterfaceAdmin = scene.Admin.UID }, out string json));
                InterfaceOrchestrator.Execute(new ScanRequest { MethodParametersAsJson = json }, scene.Environment);
                Assert.Equal("P-102", scene.Server.Get(scene.ProxyOf(scheduled).ComosUID).Name);

                Pump everywhere = scene.NewPump("P-103", "5 bar");
                // Passing the general interface-admin UID instead of one admin's UID lets
                // MutliBatchWriteOrchestrator write P-103 as well.
                Assert.True(JsonDeserializer.TrySerialize(new ServiceParameter { RestAPIInterfaceAdmin = GuidUtility.COMOS_INTERFACE_ADMIN }, out json));
                new MutliBatchWriteOrchestrator().Apply(new ScanRequest { MethodParametersAsJson = json }, scene.Environment);
                Assert.Equal("P-103", scene.Server.Get(scene.ProxyOf(everywhere).ComosUID).Name);
            }
        }
    }
}
