/*
 * Runs xUnit tests of the Comos interface against a Comos.ComosServer. Each test builds its own
 * ComosScene in a using block, creates pumps or drawings through it, runs the interface
 * administration in one update mode after another, and then checks both the server's objects and
 * the proxies' export and import statuses. ComosScene connects the server to the platform. It
 * saves a project and a login that carry the server's URL and credentials, an interface
 * administration that uses the login, and a meta proxy for each content class it creates, related
 * to that administration. Pump and Drawing pass their saves to ComosProxy.UbiquleOnPrepareForSave.
 * The two execution subclasses replace an executor when a test sets one of them as the
 * administration's RuntimeType.
 */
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
        /// <summary>
        /// The proxy hook runs before the base preparation. C9 shows its effect: saving a pump,
        /// with no interface run, already leaves a saved proxy in EXPORT_READY whose export CDevice
        /// is the scene's device.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            ComosProxy.UbiquleOnPrepareForSave(this, e);
            base.OnPrepareForSave(e);
        }

        /// <summary>
        /// Fixed defaults: the pump never asks for a forced export or import, the resets do
        /// nothing, and it names no interface administration of its own. C3 therefore forces the
        /// delete export by setting the proxy status by hand.
        /// </summary>
        public virtual bool ForceExportOnSave() { return false; }
        public virtual void ResetForceExport() { }
        public virtual bool ForceImportOnSave() { return false; }
        public virtual void ResetForceImport() { }
        public virtual InterfaceAdministration InterfaceAdministration() { return null; }
    }

    /// <summary>An execution whose polling executor reads what the poll reports changed.</summary>
    public class DeltaReadExecution : ComosInterfaceExecution
    {
        /// <summary>
        /// C5 sets Admin.RuntimeType to this type before scheduling EX_DELTAREAD, so the scheduled
        /// runs in that test poll through this executor.
        /// </summary>
        protected override IInterfaceExecutor GetExternalPollingExecutor()
        {
            return new CYVIVEX.CUI.DeltaReadExecutor(this);
        }
    }

    /// <summary>A document of the project's kind: it registers itself for export when saved.</summary>
    public class Drawing : CYVIVEX.Document.DocumentClass, IComosUbiqule
    {
        /// <summary>
        /// Same hook and order as Pump. NewDrawing creates instances of this type, and C3 expects
        /// an Export run to upload their file.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            ComosProxy.UbiquleOnPrepareForSave(this, e);
            base.OnPrepareForSave(e);
        }

        /// <summary>
        /// The same fixed defaults as Pump.
        /// </summary>
        public virtual bool ForceExportOnSave() { return false; }
        public virtual void ResetForceExport() { }
        public virtual bool ForceImportOnSave() { return false; }
        public virtual void ResetForceImport() { }
        public virtual InterfaceAdministration InterfaceAdministration() { return null; }
    }

    /// <summary>An execution whose import executor is the admin tool's "FullImportExecutor" snippet.</summary>
    public class FullImportExecution : ComosInterfaceExecution
    {
        /// <summary>
        /// C4 sets this as the administration's RuntimeType before its ImportNN run. That single
        /// run is then expected to create the revision proxy and to carry the pump's read values
        /// into the content.
        /// </summary>
        protected override IInterfaceExecutor GetImportExecutor()
        {
            return new CYVIVEX.CUI.ReadAndImportExecutor(this);
        }
    }

    /// <summary>
    /// The COMOS stand-in with a project holding an owner folder, and the platform with a login,
    /// a COMOS interface administration and a meta proxy for pumps (name, description, owner,
    /// and the pressure attribute Y00T00001.Y00A00001).
    /// </summary>
    public sealed class ComosScene : IDisposable
    {
        /// <summary>
        /// PROJECT goes into every server object's ProjectUID and into the saved ComosProject's
        /// ProjectID. PRESSURE is the spec path read on server objects and the NestedName of each
        /// PRESSURE meta proxy property.
        /// </summary>
        public const string PROJECT = "U:2:PROJ000001";
        public const string PRESSURE = "Y00T00001.Y00A00001";

        /// <summary>
        /// The order matters. The project is saved before the login links it, the login before the
        /// administration takes it, and the administration before NewClass relates the meta proxy
        /// to it; NewClass also needs CDevice. pressureMode only affects the PRESSURE property of
        /// the pump class; the conflict test passes UseCYVIVEX.
        /// </summary>
        public ComosScene(ProxyUpdateModes pressureMode = ProxyUpdateModes.Update)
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
            // The login carries the server's URL, user and password, and it links the project
            // under LK_PROJECT. AddLanguage later reaches that project through Login.Project.
            Login.SetPassword(Server.Password);
            Login.SetLinkedObject(ComosNames.LK_PROJECT, project);
            Login.Save();

            // A fresh derivate of the interface administration meta class, with a new UID, so no
            // two scenes share an administration. Tests later change its RuntimeType and
            // UpdateInvterval.
            Admin = (InterfaceAdministration)Factory.MetaClass(GuidUtility.COMOS_INTERFACE_ADMIN).CreateNewDerivate(Guid.NewGuid());
            Admin.Name = "IF_CUI_RESTAPI";
            Admin.ServiceLogin = Login;
            Admin.Save();

            // The meta proxy comes back through the out parameter because MetaProxy is get-only
            // and can be assigned only here.
            PumpClass = NewClass("PUMP", pressureMode, out ComosMetaProxy metaProxy);
            MetaProxy = metaProxy;
        }

        /// <summary>A content class exported to COMOS devices by a meta proxy of its own.</summary>
        public MetaClass NewClass(string name, ProxyUpdateModes pressureMode, out ComosMetaProxy metaProxy)
        {
            // Each class gets a new UID and RuntimeType Pump. That is why NewPump can cast
            // instances of the VALVE class in C2 to Pump.
            MetaClass metaClass = new MetaClass { UID = Guid.NewGuid(), Name = name, RuntimeType = typeof(Pump) };
            Environment.AddSystemObject(metaClass);
            metaProxy = (ComosMetaProxy)Factory.MetaClass(GuidUtility.COMOS_DEVICE_PROXY).CreateNewDerivate(Guid.NewGuid());
            metaProxy.TargetType = metaClass;
            // Every class made here points at the same device. C9 expects a pump proxy's export
            // CDevice to be CDevice.UID.
            metaProxy.CDevices = CDevice.UID;
            ComosMetaProxyProperty pressure = (ComosMetaProxyProperty)ComosMetaProxyProperty.SystemMetaClass(Environment).CreateNewInstance();
            pressure.Name = "PRESSURE";
            // NestedName ties the property to the device spec PRESSURE. NewPump writes the content
            // value under the property name "PRESSURE".
            pressure.TrySetValue(ComosNames.NestedName, PRESSURE);
            pressure.PropertyType = PropertyTypes.String;
            pressure.Save();
            metaProxy.AddMetaProxyProperty(pressure, pressureMode);
            metaProxy.Save();
            // Relating each meta proxy to the administration lets one run cover several classes.
            // C2 expects both the pump and the valve proxies to be handled.
            Admin.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", metaProxy);
            return metaClass;
        }

        /// <summary>A project language (LCID 1031 at language index 1) and the pumps' multi-language description mapped to it.</summary>
        public void AddLanguage()
        {
            Language german = new Language { UID = Guid.NewGuid(), Environment = Environment, OrderID = 1 };
            Login.Project.AddRelation(ComosNames.LANGUAGE_RELATION, german);
            // The LCID is stored on the data object of the project-language relation, not on the
            // Language itself.
            Login.Project.GetRelationDataObject(ComosNames.LANGUAGE_RELATION, german).TrySetValue(ComosNames.LCID, "1031");
            ComosMetaProxyProperty description = (ComosMetaProxyProperty)ComosMetaProxyProperty.SystemMetaClass(Environment).CreateNewInstance();
            description.Name = ComosNames.MultiLanguageDescription;
            description.PropertyType = PropertyTypes.String;
            description.MultiLanguage = true;
            description.Save();
            // The description property is added in Update mode whatever mode the scene was built
            // with. Call this after construction, because it needs Login.Project and MetaProxy.
            MetaProxy.AddMetaProxyProperty(description, ProxyUpdateModes.Update);
            MetaProxy.Save();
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

        /// <summary>
        /// Each call saves a new instance with a name, a description, the owner and a pressure. For
        /// example, NewPump("P-101", "5 bar") stores the description "Pump P-101". A null metaClass
        /// means PumpClass.
        /// </summary>
        public Pump NewPump(string name, string pressure, MetaClass metaClass = null)
        {
            Pump pump = (Pump)(metaClass ?? PumpClass).CreateNewInstance();
            pump.TrySetValue(ComosNames.Name, name);
            pump.TrySetValue(ComosNames.Description, "Pump " + name);
            pump.TrySetValue(ComosNames.Owner, Owner.UID);
            pump.TrySetValue("PRESSURE", pressure);
            pump.Save();
            return pump;
        }

        /// <summary>A document in a temporary file, owned by the owner folder, exported by a meta proxy of its own.</summary>
        public Drawing NewDrawing(string text, out ComosMetaProxy metaProxy)
        {
            // Each call creates a new DRAWING class and a meta proxy of the external document
            // kind. Unlike NewClass, this meta proxy gets no CDevices.
            MetaClass drawings = new MetaClass { UID = Guid.NewGuid(), Name = "DRAWING", RuntimeType = typeof(Drawing) };
            Environment.AddSystemObject(drawings);
            metaProxy = (ComosMetaProxy)Factory.MetaClass(GuidUtility.COMOS_EXTERNAL_DOCUMENT_PROXY).CreateNewDerivate(Guid.NewGuid());
            metaProxy.TargetType = drawings;
            metaProxy.Save();
            Admin.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", metaProxy);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".txt");
            System.IO.File.WriteAllText(file, text);

            Drawing drawing = (Drawing)drawings.CreateNewInstance();
            // C3 expects the uploaded object's FileName to be this file's name and its content to
            // be the text in UTF-8.
            drawing.FullPath = file;
            drawing.TrySetValue(ComosNames.Owner, Owner.UID);
            drawing.Save();
            return drawing;
        }

        /// <summary>
        /// The assertion fails the test at this point if no proxy exists, instead of returning
        /// null. Without a meta proxy argument only pump-class content is found, so drawings and
        /// valves must pass their own.
        /// </summary>
        public ComosProxy ProxyOf(ContentClass content, MetaProxy metaProxy = null)
        {
            Assert.True(Environment.GetProxyManager().TryLoadProxy(metaProxy ?? MetaProxy, content, out Proxy proxy));
            return (ComosProxy)proxy;
        }

        /// <summary>
        /// A failed run stops the test with a message such as "execution Export failed". Tests that
        /// need the execution itself, such as the poll test, use the return value.
        /// </summary>
        public InterfaceExecution Run(InterfaceUpdateModes mode)
        {
            Assert.True(Admin.Execute(mode, out InterfaceExecution execution, null), "execution " + mode + " failed");
            return execution;
        }

        /// <summary>
        /// The host is disposed before the server.
        /// </summary>
        public void Dispose()
        {
            Host.Dispose();
            Server.Dispose();
        }
    }

    /// <summary>
    /// Every test creates and disposes its own scene, so tests share no server objects, proxies or
    /// administration.
    /// </summary>
    public class CuiComosTests
    {
        [Fact]
        public void C9_SavedUbiquleRegistersForExport()
        {
            using (ComosScene scene = new ComosScene())
            {
                // Only a save happens here; no interface run comes before the status checks.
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
                // The first Export run is expected to create the server object with the pump's
                // name, owner, device and pressure, and to mark the proxy Processed.
                scene.Run(InterfaceUpdateModes.Export);
                ComosProxy proxy = scene.ProxyOf(pump);
                Comos.ComosObject created = scene.Server.Get(proxy.ComosUID);
                Assert.Equal("P-101", created.Name);
                Assert.Equal(scene.Owner.UID, created.OwnerUID);
                Assert.Equal(scene.CDevice.UID, created.CDeviceUID);
                Assert.Equal("5 bar", created.Spec(ComosScene.PRESSURE).Value);
                Assert.Equal(ProxyExportStatus.Processed, proxy.ExportStatus);

                // Both changes are expected on the same server object after the next Export run,
                // so it is patched and not created a second time.
                pump.TrySetValue("PRESSURE", "7 bar");
                pump.TrySetValue(ComosNames.Description, "Feed pump");
                pump.Save();
                scene.Run(InterfaceUpdateModes.Export);
                Assert.Equal("7 bar", created.Spec(ComosScene.PRESSURE).Value);
                Assert.Equal("Feed pump", created.Description);

                // A local delete leaves the COMOS object; an export-deleted proxy queued for the
                // writer deletes it.
                pump.Delete();
                // After the delete is saved, the proxy is Ignored, and a plain Export run leaves
                // the server object in place.
                pump.Save();
                Assert.Equal(ProxyExportStatus.Ignored, proxy.ExportStatus);
                scene.Run(InterfaceUpdateModes.Export);
                Assert.NotNull(scene.Server.Get(created.UID));
                // Setting ReadyForExport by hand queues the deleted content for
                // ExportToExternalSystem. That run removes the object and leaves the proxy
                // NotExported.
                proxy.ExportStatus = ProxyExportStatus.ReadyForExport;
                proxy.Save();
                scene.Run(InterfaceUpdateModes.ExportToExternalSystem);
                Assert.Null(scene.Server.Get(created.UID));
                Assert.Equal(ProxyExportStatus.NotExported, proxy.ExportStatus);
            }
        }

        [Fact]
        public void C4_ReadAndImportBringsTheComosValueIntoContent()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump pump = scene.NewPump("P-101", "5 bar");
                scene.Run(InterfaceUpdateModes.Export);
                ComosProxy proxy = scene.ProxyOf(pump);
                // Marking the proxy ReadSucceeded before the server change sets up the import that
                // ImportNN runs below.
                proxy.ImportStatus = ProxyImportStatus.ReadSucceeded;
                proxy.Save();

                Comos.ComosObject device = scene.Server.Get(proxy.ComosUID);
                device.Spec(ComosScene.PRESSURE).Value = "9 bar";
                device.Description = "Main pump";
                scene.Server.Touch(device);

                // A native document read before: its revisions with at least three elements become revision proxies.
                Comos.ComosObject document = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "D-1", SystemType = 29, OwnerUID = scene.Owner.UID });
                // The loop runs with i = 2, 1, 0 and adds elements dated two days before, one day
                // before and at this time. The CTS check below expects the latest of them.
                DateTime created = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
                Comos.Revision revision = new Comos.Revision { UID = scene.Server.NewUID(29), Name = "A" };
                for (int i = 2; i >= 0; i--) revision.Elements.Add(new Comos.RevisionElement { Created = created.AddDays(-i) });
                document.Revisions.Add(revision);
                // Revision B has a single element, so Assert.Single below also shows that only
                // revision A becomes a proxy.
                document.Revisions.Add(new Comos.Revision { UID = scene.Server.NewUID(29), Name = "B", Elements = { new Comos.RevisionElement { Created = created } } });
                ComosMetaProxy documents = (ComosMetaProxy)scene.Factory.MetaClass(GuidUtility.COMOS_NATIVE_DOCUMENT_PROXY).CreateNewDerivate(Guid.NewGuid());
                documents.Save();
                scene.Admin.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", documents);
                // The document proxy is found or prepared from the document's UID alone, as if a
                // read had registered it.
                Proxy documentProxy = scene.Environment.GetProxyManager().FindOrPrepareProxy(documents, new IExternalPrimaryKey[] { new ExternalPrimaryKey<string>(ComosNames.UID, document.UID) });
                documentProxy.ImportStatus = ProxyImportStatus.ReadSucceeded;
                documentProxy.Save();

                scene.Admin.RuntimeType = typeof(FullImportExecution);
                scene.Run(InterfaceUpdateModes.ImportNN);
                ComosRevisionProxy revisionProxy = Assert.Single(ComosRevisionProxy.SystemMetaClass(scene.Environment).AllInstances().OfType<ComosRevisionProxy>());
                Assert.Equal(revision.UID, revisionProxy.ComosUID);
                Assert.Equal(document.UID, revisionProxy.GetComosOwner(ComosProxy.ImportDirection.Import));
                Assert.Equal(created, revisionProxy.GetComosCTS(ComosProxy.ImportDirection.Import));
                Assert.Equal(ProxyImportStatus.New, revisionProxy.ImportStatus);

                // The server values reach both the proxy's import value and the pump. The server
                // description "Main pump" replaces the "Pump P-101" set at creation.
                Assert.True(proxy.TryGetImportValue("PRESSURE", out string pressure, out _));
                Assert.Equal("9 bar", pressure);
                Assert.True(pump.TryGetPropertyValue("PRESSURE", out string imported));
                Assert.Equal("9 bar", imported);
                Assert.True(pump.TryGetPropertyValue(ComosNames.Description, out string description));
                Assert.Equal("Main pump", description);
            }
        }

        [Fact]
        public void C2_ExportUpdatesChangedProxiesAndResetsUnchangedOnesOfEveryMetaProxy()
        {
            using (ComosScene scene = new ComosScene())
            {
                // VALVE is a second class with its own meta proxy, built by the same helper as the
                // pumps.
                MetaClass valves = scene.NewClass("VALVE", ProxyUpdateModes.Update, out ComosMetaProxy valveProxies);
                Pump pump = scene.NewPump("P-101", "5 bar");
                Pump valve = scene.NewPump("V-101", "2 bar", valves);
                // After the first run, the pump proxy is ReadyForExport and the valve proxy holds
                // "2 bar" as its export value.
                scene.Run(InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL);
                ComosProxy pumpProxy = scene.ProxyOf(pump);
                ComosProxy valveProxy = scene.ProxyOf(valve, valveProxies);
                Assert.Equal(ProxyExportStatus.ReadyForExport, pumpProxy.ExportStatus);
                Assert.True(valveProxy.TryGetExportValue("PRESSURE", out string exported, out _));
                Assert.Equal("2 bar", exported);

                // Saved again without a change: both are reset, whichever meta proxy they belong to.
                pump.Save();
                // Neither object changed since the last run, so both proxies go to EXPORT_NOT_SET.
                valve.Save();
                scene.Run(InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL);
                Assert.Equal(ProxyExportStatus.EXPORT_NOT_SET, pumpProxy.ExportStatus);
                Assert.Equal(ProxyExportStatus.EXPORT_NOT_SET, valveProxy.ExportStatus);

                // Only the valve changes here, and the next run makes its proxy ReadyForExport
                // again with the new value "3 bar".
                valve.TrySetValue("PRESSURE", "3 bar");
                valve.Save();
                scene.Run(InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL);
                Assert.Equal(ProxyExportStatus.ReadyForExport, valveProxy.ExportStatus);
                Assert.True(valveProxy.TryGetExportValue("PRESSURE", out exported, out _));
                Assert.Equal("3 bar", exported);
            }
        }

        [Fact]
        public void C4_ReadConflictSendsEachObjectsOwnValueBackInUseCyvivexMode()
        {
            using (ComosScene scene = new ComosScene(ProxyUpdateModes.UseCYVIVEX))
            {
                // The language read runs on the same proxies after the device read.
                scene.AddLanguage();
                // The first Export run puts 5 bar and 6 bar on the server; these become the last
                // exported values that the conflict check expects back.
                Pump first = scene.NewPump("P-101", "5 bar");
                Pump second = scene.NewPump("P-102", "6 bar");
                scene.Run(InterfaceUpdateModes.Export);
                // K-601 registered from COMOS and read into content before; later changed in COMOS only.
                Comos.ComosObject registered = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "K-601", OwnerUID = scene.Owner.UID, CDeviceUID = scene.CDevice.UID });
                registered.Spec(ComosScene.PRESSURE).Value = "300 m3/h";
                Proxy fromComos = scene.Environment.GetProxyManager().FindOrPrepareProxy(scene.MetaProxy, new IExternalPrimaryKey[] { new ExternalPrimaryKey<string>(ComosNames.UID, registered.UID) });
                fromComos.ImportStatus = ProxyImportStatus.ReadSucceeded;
                fromComos.Save();
                scene.Run(InterfaceUpdateModes.Import);
                scene.Run(InterfaceUpdateModes.ImportNN);
                // After that, K-601 changes only on the server.
                registered.Spec(ComosScene.PRESSURE).Value = "310 m3/h";
                // Each pump is marked read and its server value is set to 20 bar; its content is
                // then changed to 11 or 12 bar, so each value changes on both sides.
                foreach (Pump pump in new[] { first, second })
                {
                    ComosProxy proxy = scene.ProxyOf(pump);
                    proxy.ImportStatus = ProxyImportStatus.ReadSucceeded;
                    proxy.Save();
                    scene.Server.Get(proxy.ComosUID).Spec(ComosScene.PRESSURE).Value = "20 bar";
                }
                first.TrySetValue("PRESSURE", "11 bar");
                first.Save();
                second.TrySetValue("PRESSURE", "12 bar");
                second.Save();

                // Changed on both sides: each object gets its own last exported value back.
                scene.Run(InterfaceUpdateModes.Import);
                // In UseCYVIVEX mode the first pump is in Conflict, and the server holds 5 and 6
                // bar again, not the 20 bar written there or the 11 and 12 bar in content.
                Assert.Equal(ProxyImportStatus.Conflict, scene.ProxyOf(first).ImportStatus);
                Assert.Equal("5 bar", scene.Server.Get(scene.ProxyOf(first).ComosUID).Spec(ComosScene.PRESSURE).Value);
                Assert.Equal("6 bar", scene.Server.Get(scene.ProxyOf(second).ComosUID).Spec(ComosScene.PRESSURE).Value);
                // K-601 changed on one side only, so it is not in conflict, and ImportNN brings
                // its 310 m3/h value into its target.
                Assert.NotEqual(ProxyImportStatus.Conflict, fromComos.ImportStatus);
                scene.Run(InterfaceUpdateModes.ImportNN);
                Assert.True(fromComos.Target.TryGetPropertyValue("PRESSURE", out string flow));
                Assert.Equal("310 m3/h", flow);
            }
        }

        [Fact]
        public void C3_WriteUploadsADocumentToItsComosOwner()
        {
            using (ComosScene scene = new ComosScene())
            {
                // The drawing is owned by the scene's owner folder. The Export run is expected to
                // upload it under that owner and to leave its proxy with the import status
                // Modified.
                Drawing drawing = scene.NewDrawing("pump data sheet", out ComosMetaProxy metaProxy);
                scene.Run(InterfaceUpdateModes.Export);

                ComosProxy proxy = scene.ProxyOf(drawing, metaProxy);
                Comos.ComosObject uploaded = scene.Server.Get(proxy.ComosUID);
                Assert.Equal(scene.Owner.UID, uploaded.OwnerUID);
                Assert.Equal(System.IO.Path.GetFileName(drawing.FullPath), uploaded.FileName);
                Assert.Equal("pump data sheet", System.Text.Encoding.UTF8.GetString(uploaded.Content));
                Assert.Equal(ProxyImportStatus.Modified, proxy.ImportStatus);
            }
        }

        [Fact]
        public void C5_DeltaReadBringsInJustTheObjectsChangedInComosSinceTheLastRun()
        {
            using (ComosScene scene = new ComosScene())
            {
                Pump first = scene.NewPump("P-101", "5 bar");
                Pump second = scene.NewPump("P-102", "5 bar");
                scene.Run(InterfaceUpdateModes.Export);
                // Dating every server object an hour back keeps them inside the first run's reach
                // of a day.
                foreach (Comos.ComosObject o in scene.Server.Objects) o.Changed = DateTime.UtcNow.AddHours(-1);
                scene.Admin.UpdateInvterval = 60;
                scene.Admin.RuntimeType = typeof(DeltaReadExecution);
                // A single EX_DELTAREAD run is scheduled for now. Each run is expected to schedule
                // the next one itself.
                scene.Admin.Schedule(InterfaceUpdateModes.EX_DELTAREAD, DateTime.Now, out _);

                // The first run reaches back a day; it schedules the next one after itself.
                Assert.True(scene.Admin.ExecuteNextScheduled(out InterfaceExecution initial));
                // Both pumps fall within the first run's reach, so two distinct proxies are
                // processed.
                Assert.Equal(2, initial.Results.Select(r => r.ProxyInstance).Distinct().Count());
                Comos.ComosObject device = scene.Server.Get(scene.ProxyOf(first).ComosUID);
                device.Spec(ComosScene.PRESSURE).Value = "9 bar";
                scene.Server.Touch(device);

                // The second run is the one the first scheduled: its InfoTag is the first
                // execution. Only the touched device's pump is read, and exactly one EX_DELTAREAD
                // run stays scheduled afterwards.
                Assert.True(scene.Admin.ExecuteNextScheduled(out InterfaceExecution delta));
                Assert.Same(initial, delta.InfoTag);
                Assert.Equal(new Proxy[] { scene.ProxyOf(first) }, delta.Results.Select(r => r.ProxyInstance).Distinct());
                Assert.True(scene.ProxyOf(first).TryGetImportValue("PRESSURE", out string pressure, out _));
                Assert.Equal("9 bar", pressure);
                Assert.Single(scene.Admin.ScheduledExecutions(InterfaceUpdateModes.EX_DELTAREAD));
            }
        }

        [Fact]
        public void C5_PollCreatesAProxyForANewRevisionOfAKnownDocument()
        {
            using (ComosScene scene = new ComosScene())
            {
                Drawing drawing = scene.NewDrawing("pump data sheet", out ComosMetaProxy metaProxy);
                scene.Run(InterfaceUpdateModes.Export);
                string document = scene.ProxyOf(drawing, metaProxy).ComosUID;
                // A new server object of class "R", owned by the uploaded document's UID, is
                // created. The poll is expected to give it a revision proxy with the status
                // READ_FROM_COMOS.
                Comos.ComosObject revision = scene.Server.Add(new Comos.ComosObject { ProjectUID = ComosScene.PROJECT, Name = "01", Class = "R", OwnerUID = document });

                // This run uses the administration's own RuntimeType; DeltaReadExecution is not
                // set in this test.
                InterfaceExecution poll = scene.Run(InterfaceUpdateModes.EX_DELTAREAD);
                ComosRevisionProxy proxy = Assert.Single(poll.Results.Select(r => r.ProxyInstance).OfType<ComosRevisionProxy>());
                Assert.Equal(revision.UID, proxy.ComosUID);
                Assert.Equal(ProxyImportStatus.READ_FROM_COMOS, proxy.ImportStatus);
            }
        }
}
}
