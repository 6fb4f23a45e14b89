using System;
using System.Linq;
using CYVIVEX.Content;
using CYVIVEX.CUI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Xunit;
using Comos = ComosServer;

namespace CYVIVEX.Tests
{
    /// <summary>A content class of the project's kind: it registers itself for export when saved.</summary>
    public class Pump : ContentClass, IComosUbiqule
    {
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            ComosProxy.UbiquleOnPrepareForSave(this, e);
            base.OnPrepareForSave(e);
        }

        public virtual bool ForceExportOnSave() { return false; }
        public virtual void ResetForceExport() { }
        public virtual bool ForceImportOnSave() { return false; }
        public virtual void ResetForceImport() { }
        public virtual InterfaceAdministration InterfaceAdministration() { return null; }
    }

    /// <summary>
    /// The COMOS stand-in with a project holding an owner folder, and the platform with a login,
    /// a COMOS interface administration and a meta proxy for pumps (name, description, owner,
    /// and the pressure attribute Y00T00001.Y00A00001).
    /// </summary>
    public sealed class ComosScene : IDisposable
    {
        public const string PROJECT = "U:2:PROJ000001";
        public const string PRESSURE = "Y00T00001.Y00A00001";

        public ComosScene()
        {
            Server = new Comos.ComosServer();
            Host = new TestHost();
            Owner = Server.Add(new Comos.ComosObject { ProjectUID = PROJECT, Name = "A1", Label = "Area 1" });
            CDevice = Server.Add(new Comos.ComosObject { ProjectUID = PROJECT, Name = "PUMP", SystemType = 13, Class = "E" });
            CDevice.Spec(PRESSURE);

            ComosProject project = (ComosProject)ComosProject.SystemMetaClass(Environment).CreateNewInstance();
            project.ProjectID = PROJECT;
            project.DbID = "db1";
            project.Save();
            Login = (ComosLogin)ComosLogin.SystemMetaClass(Environment).CreateNewInstance();
            Login.ServiceUrl = Server.Url;
            Login.UserName = Server.User;
            Login.SetPassword(Server.Password);
            Login.SetLinkedObject(ComosNames.LK_PROJECT, project);
            Login.Save();

            Admin = (InterfaceAdministration)Factory.MetaClass(GuidUtility.COMOS_INTERFACE_ADMIN).CreateNewDerivate(Guid.NewGuid());
            Admin.Name = "IF_CUI_RESTAPI";
            Admin.ServiceLogin = Login;
            Admin.Save();

            PumpClass = new MetaClass { UID = Guid.NewGuid(), Name = "PUMP", RuntimeType = typeof(Pump) };
            Environment.AddSystemObject(PumpClass);
            MetaProxy = (ComosMetaProxy)Factory.MetaClass(GuidUtility.COMOS_DEVICE_PROXY).CreateNewDerivate(Guid.NewGuid());
            MetaProxy.TargetType = PumpClass;
            MetaProxy.CDevices = CDevice.UID;
            ComosMetaProxyProperty pressure = (ComosMetaProxyProperty)ComosMetaProxyProperty.SystemMetaClass(Environment).CreateNewInstance();
            pressure.Name = "PRESSURE";
            pressure.TrySetValue(ComosNames.NestedName, PRESSURE);
            pressure.PropertyType = PropertyTypes.String;
            pressure.Save();
            MetaProxy.AddMetaProxyProperty(pressure, ProxyUpdateModes.Update);
            MetaProxy.Save();
            Admin.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", MetaProxy);
        }

        public Comos.ComosServer Server { get; }
        public TestHost Host { get; }
        public CYVIVEXEnvironment Environment { get { return Host.Environment; } }
        public DataFactory Factory { get { return Environment.CYVIVEXDataFactory(); } }
        public Comos.ComosObject Owner { get; }
        public Comos.ComosObject CDevice { get; }
        public ComosLogin Login { get; }
        public InterfaceAdministration Admin { get; }
        public MetaClass PumpClass { get; }
        public ComosMetaProxy MetaProxy { get; }

        public Pump NewPump(string name, string pressure)
        {
            Pump pump = (Pump)PumpClass.CreateNewInstance();
            pump.TrySetValue(ComosNames.Name, name);
            pump.TrySetValue(ComosNames.Description, "Pump " + name);
            pump.TrySetValue(ComosNames.Owner, Owner.UID);
            pump.TrySetValue("PRESSURE", pressure);
            pump.Save();
            return pump;
        }

        public ComosProxy ProxyOf(Pump pump)
        {
            Assert.True(Environment.GetProxyManager().TryLoadProxy(MetaProxy, pump, out Proxy proxy));
            return (ComosProxy)proxy;
        }

        public InterfaceExecution Run(InterfaceUpdateModes mode)
        {
            Assert.True(Admin.Execute(mode, out InterfaceExecution execution, null), "execution " + mode + " failed");
            return execution;
        }

        public void Dispose()
        {
            Host.Dispose();
            Server.Dispose();
        }
    }

    public class CuiComosTests
    {
        [Fact]
        public void C9_SavedUbiquleRegistersForExport()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump pump = scene.NewPump("P-101", "5 bar");
                ComosProxy proxy = scene.ProxyOf(pump);
                Assert.Equal(ProxyExportStatus.EXPORT_READY, proxy.ExportStatus);
                Assert.Equal(scene.CDevice.UID, proxy.GetComosCDevice(ComosProxy.ImportDirection.Export));
                Assert.True(proxy.IsSaved());
            }
        }

        [Fact]
        public void C3_WriteCreatesThenPatchesThenDeletesTheComosObject()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump pump = scene.NewPump("P-101", "5 bar");
                scene.Run(InterfaceUpdateModes.Export);
                ComosProxy proxy = scene.ProxyOf(pump);
                Comos.ComosObject created = scene.Server.Get(proxy.ComosUID);
                Assert.Equal("P-101", created.Name);
                Assert.Equal(scene.Owner.UID, created.OwnerUID);
                Assert.Equal(scene.CDevice.UID, created.CDeviceUID);

                pump.TrySetValue("PRESSURE", "7 bar");
                pump.TrySetValue(ComosNames.Description, "Feed pump");
                pump.Save();
                scene.Run(InterfaceUpdateModes.Export);
                Assert.Equal("7 bar", created.Spec(ComosScene.PRESSURE).Value);
                Assert.Equal("Feed pump", created.Description);

                // A local delete leaves the COMOS object; an export-deleted proxy queued for the
                // writer deletes it.
                pump.Delete();
                pump.Save();
                Assert.Equal(ProxyExportStatus.Ignored, proxy.ExportStatus);
                scene.Run(InterfaceUpdateModes.Export);
                Assert.NotNull(scene.Server.Get(created.UID));
                proxy.ExportStatus = ProxyExportStatus.ReadyForExport;
                proxy.Save();
                scene.Run(InterfaceUpdateModes.ExportToExternalSystem);
                Assert.Null(scene.Server.Get(created.UID));
                Assert.Equal(ProxyExportStatus.NotExported, proxy.ExportStatus);
            }
        }
    }
}
