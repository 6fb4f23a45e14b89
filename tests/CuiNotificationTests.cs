/*
 * Tests the COMOS side of the CUI integration in two ways: objects registered from XML files
 * placed in the project's registration folder, and stored event notifications processed by the
 * scan orchestrator and the scan service. Each test builds a ComosScene, adds COMOS objects to its
 * server, then runs a scheduled registration or a scan. It then checks the resulting proxies, file
 * names, notification statuses and scheduled executions. The helpers share the scene's
 * environment, login and meta proxy. RegistrationAdmin has to run before any file is written,
 * because it creates the folder. Notify saves each notification as not processed so that a later
 * scan finds it.
 */
using System;
using System.IO;
using System.Linq;
using CYVIVEX.CUI;
using CYVIVEX.CUI.EventNotification;
using CYVIVEX.CUI.Orchestration;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Notification.Models;
using Xunit;
using Comos = ComosServer;

namespace CYVIVEX.Tests
{
    /// <summary>An execution whose reader is the registration from the project's folder of XML files.</summary>
    public class RegistrationExecution : ComosInterfaceExecution
    {
        /// <summary>
        /// Supplies this execution's reader as a RegisterComosObjectsExecutor bound to this
        /// execution. An administration whose RuntimeType is RegistrationExecution therefore reads
        /// the files in the registration folder.
        /// </summary>
        protected override IInterfaceExecutor GetExternalDataReader()
        {
            return new RegisterComosObjectsExecutor(this);
        }
    }

    /// <summary>
    /// Carries the scan parameters as a JSON string. Scan passes one with a ScanSize of 100, which
    /// covers every notification these tests create.
    /// </summary>
    public class ScanRequest : CYVIVEX.ServiceTask.TaskExecution.IExecutionRequest
    {
        public string MethodParametersAsJson { get; set; }
    }

    public class CuiNotificationTests
    {
        /// <summary>A stored notification from COMOS: one body per object, each with its events.</summary>
        static EventNotification Notify(ComosScene scene, params Tuple<string, NotificationEventType>[] objects)
        {
            // The notification is created through the system meta class of the scene's environment
            // and cast. Its DBKey and the request's DbKey are both set to "db1".
            EventNotification notification = (EventNotification)EventNotification.SystemMetaClass(scene.Environment).CreateNewInstance();
            notification.DBKey = "db1";
            // Each tuple becomes one body of system type 8 under the scene project, with a single
            // event of the given type. Only a SpecChanged event gets ComosScene.PRESSURE as its
            // nested name; every other event gets null.
            notification.NotificationRequest = new NotificationRequest
            {
                DbKey = "db1",
                Body = objects.Select(o => new NotificationBody
                {
                    ProjectUid = ComosScene.PROJECT, SystemUid = o.Item1, SystemType = 8,
                    Events = new[] { new Event { EventType = (int)o.Item2, NestedName = o.Item2 == NotificationEventType.SpecChanged ? ComosScene.PRESSURE : null } }
                }).ToArray()
            };
            // NotProcessed marks the notification as pending. The tests assert on, or poll for,
            // this status changing after a scan.
            notification.Status = EventNotificationStatus.NotProcessed;
            notification.Save();
            return notification;
        }

        static void Scan(ComosScene scene)
        {
            // The assertions follow this call directly, so the tests rely on Execute having
            // handled the pending notifications by the time it returns.
            EventNotificationScanOrchestrator.Execute(new ScanRequest { MethodParametersAsJson = "{\"ScanSize\":100}" }, scene.Environment);
        }

        /// <summary>A registration administration on the scene's login and meta proxy, reading the files of a new folder.</summary>
        internal static InterfaceAdministration RegistrationAdmin(ComosScene scene, out string folder)
        {
            // A GUID in the folder name gives each call its own folder. The caller receives the
            // path through folder and deletes the folder itself.
            folder = Path.Combine(Path.GetTempPath(), "cui-reg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The project's RegistrationFolder is set and saved before the administration is
            // created, so that the registration run reads this folder.
            scene.Login.Project.RegistrationFolder = folder;
            scene.Login.Project.Save();
            // A new derivate of the interface administration meta class is created with a fresh
            // GUID. RuntimeType ties it to RegistrationExecution. The relation to the scene's meta
            // proxy is added only after the first Save.
            InterfaceAdministration admin = (InterfaceAdministration)scene.Factory.MetaClass(GuidUtility.COMOS_INTERFACE_ADMIN).CreateNewDerivate(Guid.NewGuid());
            admin.Name = "IF_CUI_REGISTRATION";
            admin.RuntimeType = typeof(RegistrationExecution);
            admin.ServiceLogin = scene.Login;
            admin.Save();
            admin.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", scene.MetaProxy);
            return admin;
        }

        [Fact]
        public void C6_RegistrationFilesRegisterTheirObjectsAndAreRenamed()
        {
            using (ComosScene scene = new ComosScene())
            {
                // The template's UID becomes the meta proxy's external key. The files below use
                // the template's name part, TPUMP00001, as their element name.
                Comos.ComosObject template = scene.Server.Add(new Comos.ComosObject { UID = "U:13:TPUMP00001", ProjectUID = ComosScene.PROJECT, Name = "PUMP_TPL", SystemType = 13 });
                scene.MetaProxy.ExternalKey = template.UID;
                scene.MetaProxy.Save();
                Comos.ComosObject device = scene.Server.Add(new Comos.ComosObject { UID = "U:8:PUMP000001", ProjectUID = ComosScene.PROJECT, Name = "P-201", Description = "Feed pump", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                InterfaceAdministration registration = RegistrationAdmin(scene, out string folder);
                // good.xml has one element with a CDevice and one without. bad.xml names an object
                // that was never added to the server, and its second element has no comosUid.
                // broken.xml is not well-formed because its closing tags are missing.
                File.WriteAllText(Path.Combine(folder, "good.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"" + device.UID + "\" comosCDUid=\"" + scene.CDevice.UID + "\"/><TPUMP00001 comosUid=\"U:8:PUMP000003\"/></Data></ComosExport>");
                File.WriteAllText(Path.Combine(folder, "bad.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"U:8:PUMP000004\"/><TPUMP00001 comosCDUid=\"" + scene.CDevice.UID + "\"/></Data></ComosExport>");
                File.WriteAllText(Path.Combine(folder, "broken.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"U:8:PUMP000002\"/>");

                // Run by the host as scheduled: it schedules the next registration run.
                registration.UpdateInvterval = 60;
                // A run is scheduled now and executed by the host's pending-execution loop.
                // Because UpdateInvterval is 60, the run leaves exactly one
                // RegisterObjectsInExternalSystem execution scheduled.
                registration.Schedule(InterfaceUpdateModes.Import, DateTime.Now, out InterfaceExecution execution);
                scene.Host.Platform.RunPendingExecutions();
                Assert.Equal(InterfaceExecutionStatus.Ok, execution.Status);
                Assert.Single(registration.ScheduledExecutions(InterfaceUpdateModes.RegisterObjectsInExternalSystem));
                // Every file is renamed to a name that keeps its base name before a dot and ends
                // in .xml.processed or .xml.error, so no name ends in .xml.
                string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).ToArray();
                Assert.Single(files, f => f.StartsWith("good.") && f.EndsWith(".xml.processed"));
                // a file with one failed element is an error
                Assert.Single(files, f => f.StartsWith("bad.") && f.EndsWith(".xml.error"));
                Assert.Single(files, f => f.StartsWith("broken.") && f.EndsWith(".xml.error"));
                Assert.DoesNotContain(files, f => f.EndsWith(".xml"));

                // an element without a CDevice registers without one
                ComosProxy proxy = scene.MetaProxy.AllInstances().OfType<ComosProxy>().Single(p => p.ComosUID == device.UID);
                // The element in good.xml without comosCDUid produces a proxy with no CDevice. The
                // element with comosCDUid produces a proxy that carries the scene's CDevice.
                Assert.Null(scene.MetaProxy.AllInstances().OfType<ComosProxy>().Single(p => p.ComosUID == "U:8:PUMP000003").GetComosCDevice(ComosProxy.ImportDirection.Import));
                Assert.Equal(scene.CDevice.UID, proxy.GetComosCDevice(ComosProxy.ImportDirection.Import));
                // A freshly registered proxy is NewCreated and points to the execution that
                // created it.
                Assert.Equal(ProxyImportStatus.NewCreated, proxy.ImportStatus);
                Assert.Same(execution, proxy.CreationExecution);

                // The import brings the registered object into content, the next read its values.
                scene.Admin.RuntimeType = typeof(FullImportExecution);
                // Changing the scene administration's RuntimeType to FullImportExecution before
                // the two ImportNN runs makes the first run create the Pump target and the second
                // read the server's Description.
                scene.Run(InterfaceUpdateModes.ImportNN);
                scene.Run(InterfaceUpdateModes.ImportNN);
                Pump pump = Assert.IsType<Pump>(proxy.Target);
                Assert.True(pump.TryGetPropertyValue(ComosNames.Description, out string description));
                Assert.Equal("Feed pump", description);
                Directory.Delete(folder, true);
            }
        }
    

        [Fact]
        public void C8_StoredNotificationsAreProcessedAndTheirStatusWritten()
        {
            using (ComosScene scene = new ComosScene())
            {
                Comos.ComosObject first = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "P-301", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                Comos.ComosObject second = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "P-302", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                // Both objects go into one notification as two bodies, so a single status covers
                // both of them.
                EventNotification created = Notify(scene, Tuple.Create(first.UID, NotificationEventType.NewInstance), Tuple.Create(second.UID, NotificationEventType.NewInstance));

                // New objects are registered (their COMOS base object found over REST) and read at once.
                Scan(scene);
                // After this scan there is one proxy per object, each carrying the scene's
                // CDevice. Their status has already moved past NewCreated, because new objects are
                // read during the scan itself.
                Assert.Equal(EventNotificationStatus.SuccessfullyProcessed, created.Status);
                ComosProxy[] proxies = scene.MetaProxy.AllInstances().OfType<ComosProxy>().OrderBy(p => p.ComosUID).ToArray();
                Assert.Equal(new[] { first.UID, second.UID }, proxies.Select(p => p.ComosUID));
                Assert.All(proxies, p => Assert.Equal(scene.CDevice.UID, p.GetComosCDevice(ComosProxy.ImportDirection.Import)));
                Assert.All(proxies, p => Assert.NotEqual(ProxyImportStatus.NewCreated, p.ImportStatus));

                // With an update interval, changes wait for a scheduled run.
                scene.Admin.UpdateInvterval = 60;
                // The object gets two SpecChanged notifications, the second object gets a Deleted
                // one, and a UID the server does not hold gets a NewInstance one. The first three
                // succeed. The unknown one gets NoProcessorFound. Both changes together leave only
                // one Normal execution scheduled. The proxy count stays at 2, because the unknown
                // UID gets no proxy.
                EventNotification changed = Notify(scene, Tuple.Create(first.UID, NotificationEventType.SpecChanged));
                EventNotification changedAgain = Notify(scene, Tuple.Create(first.UID, NotificationEventType.SpecChanged));
                EventNotification gone = Notify(scene, Tuple.Create(second.UID, NotificationEventType.Deleted));
                EventNotification unknown = Notify(scene, Tuple.Create("U:8:NOTINCOMOS", NotificationEventType.NewInstance));
                Scan(scene);
                Assert.Equal(EventNotificationStatus.SuccessfullyProcessed, changed.Status);
                Assert.Equal(EventNotificationStatus.SuccessfullyProcessed, changedAgain.Status);
                Assert.Equal(EventNotificationStatus.SuccessfullyProcessed, gone.Status);
                Assert.Equal(EventNotificationStatus.NoProcessorFound, unknown.Status);
                Assert.Equal(ProxyImportStatus.ToBeUpdated, proxies[0].ImportStatus);
                Assert.True(proxies[1].ImportDeleted);
                Assert.Single(scene.Admin.ScheduledExecutions(InterfaceUpdateModes.Normal));
                Assert.Equal(2, scene.MetaProxy.AllInstances().Count);
            }
        }

        [Fact]
        public void C8_ProxyLimitCountsProxiesNotNotifications()
        {
            using (ComosScene scene = new ComosScene())
            {
                // A notification no administration handles schedules no proxy: the scan goes on.
                EventNotification unknown = Notify(scene, Tuple.Create("U:8:NOTINCOMOS", NotificationEventType.NewInstance));
                // The service is taken from the environment and limited to one processed proxy.
                // The loop polls at most 100 times every 50 ms, about 5 s, until the notification
                // leaves NotProcessed.
                ScanService service = ScanService.Instance(scene.Environment);
                service.SetMaxProcessedProxies(1);
                service.Start();
                for (int i = 0; i < 100 && unknown.Status == EventNotificationStatus.NotProcessed; i++) System.Threading.Thread.Sleep(50);
                Assert.Equal(EventNotificationStatus.NoProcessorFound, unknown.Status);
                // After another 200 ms the service must not be stopping, which shows that a
                // notification without a processor does not use up the limit of one proxy.
                System.Threading.Thread.Sleep(200);
                Assert.False(service.IsStopping);
            }
        }
    }
}
