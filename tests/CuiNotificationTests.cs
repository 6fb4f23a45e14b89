using System;
using System.IO;
using System.Linq;
using CYVIVEX.CUI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Xunit;
using Comos = ComosServer;

namespace CYVIVEX.Tests
{
    /// <summary>An execution whose reader is the registration from the project's folder of XML files.</summary>
    public class RegistrationExecution : ComosInterfaceExecution
    {
        protected override IInterfaceExecutor GetExternalDataReader()
        {
            return new RegisterComosObjectsExecutor(this);
        }
    }

    public class CuiNotificationTests
    {
        /// <summary>A registration administration on the scene's login and meta proxy, reading the files of a new folder.</summary>
        static InterfaceAdministration RegistrationAdmin(ComosScene scene, out string folder)
        {
            folder = Path.Combine(Path.GetTempPath(), "cui-reg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            scene.Login.Project.RegistrationFolder = folder;
            scene.Login.Project.Save();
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
                Comos.ComosObject template = scene.Server.Add(new Comos.ComosObject { UID = "U:13:TPUMP00001", ProjectUID = ComosScene.PROJECT, Name = "PUMP_TPL", SystemType = 13 });
                scene.MetaProxy.ExternalKey = template.UID;
                scene.MetaProxy.Save();
                Comos.ComosObject device = scene.Server.Add(new Comos.ComosObject { UID = "U:8:PUMP000001", ProjectUID = ComosScene.PROJECT, Name = "P-201", Description = "Feed pump", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                InterfaceAdministration registration = RegistrationAdmin(scene, out string folder);
                File.WriteAllText(Path.Combine(folder, "good.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"" + device.UID + "\" comosCDUid=\"" + scene.CDevice.UID + "\"/></Data></ComosExport>");
                File.WriteAllText(Path.Combine(folder, "bad.xml"), "<ComosExport><Data><TPUMP00001 comosCDUid=\"" + scene.CDevice.UID + "\"/></Data></ComosExport>");
                File.WriteAllText(Path.Combine(folder, "broken.xml"), "<ComosExport><Data><TPUMP00001 comosUid=\"U:8:PUMP000002\"/>");

                // Run by the host as scheduled: it schedules the next registration run.
                registration.UpdateInvterval = 60;
                registration.Schedule(InterfaceUpdateModes.Import, DateTime.Now, out InterfaceExecution execution);
                scene.Host.Platform.RunPendingExecutions();
                Assert.Equal(InterfaceExecutionStatus.Ok, execution.Status);
                Assert.Single(registration.ScheduledExecutions(InterfaceUpdateModes.RegisterObjectsInExternalSystem));
                string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).ToArray();
                Assert.Single(files, f => f.StartsWith("good.") && f.EndsWith(".xml.processed"));
                Assert.Single(files, f => f.StartsWith("bad.") && f.EndsWith(".xml.error"));
                Assert.Single(files, f => f.StartsWith("broken.") && f.EndsWith(".xml.error"));
                Assert.DoesNotContain(files, f => f.EndsWith(".xml"));

                ComosProxy proxy = scene.MetaProxy.AllInstances().OfType<ComosProxy>().Single();
                Assert.Equal(device.UID, proxy.ComosUID);
                Assert.Equal(scene.CDevice.UID, proxy.GetComosCDevice(ComosProxy.ImportDirection.Import));
                Assert.Equal(ProxyImportStatus.NewCreated, proxy.ImportStatus);
                Assert.Same(execution, proxy.CreationExecution);

                // The import brings the registered object into content, the next read its values.
                scene.Admin.RuntimeType = typeof(FullImportExecution);
                scene.Run(InterfaceUpdateModes.ImportNN);
                scene.Run(InterfaceUpdateModes.ImportNN);
                Pump pump = Assert.IsType<Pump>(proxy.Target);
                Assert.True(pump.TryGetPropertyValue(ComosNames.Description, out string description));
                Assert.Equal("Feed pump", description);
                Directory.Delete(folder, true);
            }
        }
    }
}
