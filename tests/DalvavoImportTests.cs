/*
 * Drives the DALVAVO turnaround workflow through a TurnaroundFixture. It covers project creation
 * from a template, the JSON import jobs and the Excel import action that queue proxies, and the
 * apply action that turns queued proxies into content. Actions and jobs only schedule interface
 * executions, and nothing changes until the host platform runs its pending executions. Each step
 * therefore pairs a schedule with RunPendingExecutions before it checks the status or the objects.
 * Created and Run wrap that pairing, All reads typed objects straight from the environment, and
 * Xlsx writes a small workbook for the Excel path. The closing tests cover a missing interface
 * administration, when apply is offered and per-project query filters.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using CYVIVEX.DALVAVO;
using CYVIVEX.DALVAVO.Actions;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.Service;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Xunit;

namespace CYVIVEX.Tests
{
    public class DalvavoImportTests
    {
        /// <summary>The fixture's project TA1, created from the template by the host's run of the creation action.</summary>
        static TurnaroundFixture Created()
        {
            // Starting from Undefined lets the creation action run; Single on the pending
            // executions asserts that the action scheduled exactly one execution.
            TurnaroundFixture ta = new TurnaroundFixture(ProjectCreationStatus.Undefined);
            Assert.True(ta.RunAction(ActionContentProvider.TURNAROUND_PROJECT_CREATION_UID, ta.Project));
            Assert.Equal(InterfaceExecutionStatus.Ok, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);
            return ta;
        }

        /// <summary>
        /// Sets the job's JSON, schedules the job and runs every pending execution. The scheduled
        /// execution is returned so the caller can read its final Status after the run.
        /// </summary>
        static InterfaceExecution Run(TurnaroundFixture ta, ImportJob job, string json)
        {
            job.SetImportJson(json);
            InterfaceExecution execution = job.Schedule();
            ta.Host.Platform.RunPendingExecutions();
            return execution;
        }

        /// <summary>
        /// Takes every object of type T in the environment, not only those of the fixture's
        /// project.
        /// </summary>
        static T[] All<T>(TurnaroundFixture ta) { return ta.Host.Environment.Objects.Values.OfType<T>().ToArray(); }

        /// <summary>An .xlsx with one sheet: the first row holds the column names; numbers are number cells, other text inline strings.</summary>
        static string Xlsx(params string[][] rows)
        {
            // A fresh GUID in each file name keeps separate calls from writing to the same temp
            // path.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            const string ns = "http://schemas.openxmlformats.org/", rel = ns + "officeDocument/2006/relationships";
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // Each part gets its own StreamWriter, which is disposed before the next entry is
                // created, because a ZipArchive in Create mode allows only one open entry at a
                // time.
                Action<string, string> part = (name, xml) => { using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml); };
                // The content types and the two relationship parts link the package root to
                // xl/workbook.xml, and the workbook's r1 to the one sheet named Data.
                part("[Content_Types].xml", "<Types xmlns='" + ns + "package/2006/content-types'><Default Extension='rels' ContentType='application/vnd.openxmlformats-package.relationships+xml'/><Default Extension='xml' ContentType='application/xml'/>"
                    + "<Override PartName='/xl/workbook.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml'/><Override PartName='/xl/worksheets/sheet1.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml'/></Types>");
                part("_rels/.rels", "<Relationships xmlns='" + ns + "package/2006/relationships'><Relationship Id='r1' Type='" + rel + "/officeDocument' Target='xl/workbook.xml'/></Relationships>");
                part("xl/workbook.xml", "<workbook xmlns='" + ns + "spreadsheetml/2006/main' xmlns:r='" + rel + "'><sheets><sheet name='Data' sheetId='1' r:id='r1'/></sheets></workbook>");
                part("xl/_rels/workbook.xml.rels", "<Relationships xmlns='" + ns + "package/2006/relationships'><Relationship Id='r1' Type='" + rel + "/worksheet' Target='worksheets/sheet1.xml'/></Relationships>");
                // Cells have no references, so a cell's column is its place in the row. A value
                // double.TryParse accepts, such as 47484 or 2, becomes a number cell; anything
                // else, such as Dismantle, becomes an inline string.
                part("xl/worksheets/sheet1.xml", "<worksheet xmlns='" + ns + "spreadsheetml/2006/main'><sheetData>" + string.Concat(rows.Select(r => "<row>" + string.Concat(r.Select(c =>
                    double.TryParse(c, out double _) ? "<c><v>" + c + "</v></c>" : "<c t='inlineStr'><is><t>" + c + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            }
            return path;
        }

        [Fact]
        public void D7_ProjectCreationCopiesTheTemplateContentIntoTheProject()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture(ProjectCreationStatus.Undefined))
            {
                // A temporary template marked as a TA template. The user and filter below get the
                // same marker and no project link, and after creation each appears once in the
                // project.
                TurnaroundProject template = (TurnaroundProject)TurnaroundProject.SystemMetaClass(ta.Host.Environment).CreateTemporaryInstance();
                template.IS_TEMPLATE = (int)TemplateType.TATemplate;
                ta.New<DalvavoUser>(GuidUtility.DALVAVO_USER_UID, u => { u.IS_TEMPLATE = template.IS_TEMPLATE; u.LK_PROJECT_TURNAROUND = null; u.Name = "Planner"; u.LOGINNAME = "planner"; });
                ta.New<DalvavoFilter>(GuidUtility.DALVAVO_FILTER_UID, f => { f.IS_TEMPLATE = template.IS_TEMPLATE; f.LK_PROJECT_TURNAROUND = null; f.Name = "My orders"; });

                Assert.True(ta.RunAction(ActionContentProvider.TURNAROUND_PROJECT_CREATION_UID, ta.Project));
                // The action only moves the status to Scheduled; the copy happens when the single
                // pending execution runs, and the status is Created after that.
                Assert.Equal(ProjectCreationStatus.Scheduled, ta.Project.CreationStatus);
                Assert.Equal(InterfaceExecutionStatus.Ok, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);

                Assert.Equal(ProjectCreationStatus.Created, ta.Project.CreationStatus);
                // The project's proxy points back to the project itself.
                Assert.Same(ta.Project, ((Proxy)ta.Project.GetProxy()).Target);
                // Except keeps the template names that are missing from the project, so an empty
                // result means every template name was copied; extra names in the project do not
                // fail the check.
                Action<System.Collections.Generic.IEnumerable<DalvavoBase>, System.Collections.Generic.IEnumerable<DalvavoBase>> copied = (fromTemplate, inProject) =>
                    Assert.Empty(fromTemplate.Select(t => t.Name).Except(inProject.Select(c => c.Name)));
                copied(template.Functionalities(), ta.Project.Functionalities());
                copied(template.ActivityCodes(), ta.Project.ActivityCodes());
                copied(template.WBSEquipmentTypes(), ta.Project.WBSEquipmentTypes());
                copied(template.WBSEquipmentGroups(), ta.Project.WBSEquipmentGroups());
                copied(template.CommissioningCodes(), ta.Project.CommissioningCodes());
                copied(template.DalvavoViews(), ta.Project.DalvavoViews());
                Assert.Equal("planner", Assert.Single(ta.Project.DalvavoUsers()).LOGINNAME);
                Assert.Equal("My orders", Assert.Single(ta.Project.DalvavoFilters()).Name);
                UseCaseAdminToolQuery query = ta.Project.UseCaseAdminToolQueries().First(q => q.Name == "Activity Codes");
                // The copied Activity Codes query filters on the ActivityCode meta class, and the
                // project has as many queries as the template.
                Assert.Same(ActivityCode.SystemMetaClass(ta.Host.Environment), query.FilterClass);
                Assert.Equal(template.UseCaseAdminToolQueries().Count, ta.Project.UseCaseAdminToolQueries().Count);
            }
        }

        [Fact]
        public void D8_ImportJobsAndTheExcelImportActionQueueProxiesOfTheProject()
        {
            using (TurnaroundFixture ta = Created())
            {
                // The second row names no Project, and Single shows that only the TA1 row became a
                // WorkorderProxy.
                InterfaceExecution execution = Run(ta, new ImportWorkorderJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"WORKORDER\":\"5001\",\"DESCRIPTION\":\"Pump overhaul\"},{\"WORKORDER\":\"5002\"}]}");
                Assert.Equal(InterfaceExecutionStatus.Ok, execution.Status);
                WorkorderProxy order = Assert.Single(All<WorkorderProxy>(ta));
                // The key joins the project name and the workorder number with a tilde: TA1 and
                // 5001 give TA1~5001.
                Assert.Equal("TA1~5001", order.Key);
                Assert.Equal(ProxyImportStatus.Queued, order.ImportStatus);
                Assert.Same(ta.Project.GetProxy(), order.TurnaroundProject);

                ImportAction action = ta.Host.Get<ImportAction>(ActionContentProvider.IMPORT_OPERATION_UID);
                Assert.True(action.IsApplicable(ta.Project));
                // With no picked file the action schedules nothing. Once FILE_PICK holds the
                // workbook path, the second call creates an ExcelImporteDocument on the project
                // and schedules its import.
                action.Execute(ta.Project);
                Assert.Empty(ta.Host.Platform.PendingExecutions());
                ta.Host.Environment.Settings[EventManager.FILE_PICK] = Xlsx(new[] { "OPERATIONID", "WORKORDER", "SHORTTEXT", "eStart", "Number" }, new[] { "5001-0010", "5001", "Dismantle", "47484", "2" });
                action.Execute(ta.Project);
                ExcelImporteDocument document = Assert.Single(All<ExcelImporteDocument>(ta));
                Assert.Same(ta.Project, document.LK_PROJECT_TURNAROUND);
                Assert.Equal(InterfaceExecutionStatus.Ok, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);
                OperationProxy operation = Assert.Single(All<OperationProxy>(ta));
                Assert.Equal("TA1~5001-0010", operation.Key);
                // ESTART and NUMBER are read from the eStart and Number columns. The numeric
                // eStart cell comes back as the date asserted here, and Number comes back as the
                // string 2.
                Assert.True(operation.TryGetImportValue("ESTART", out DateTime start, out DateTime? _));
                Assert.Equal(new DateTime(2030, 1, 1), start);
                Assert.True(operation.TryGetImportValue("NUMBER", out string number, out DateTime? _) && number == "2");
            }
        }

        [Fact]
        public void D9_ApplyImportedDataTurnsTheQueuedProxiesIntoContent()
        {
            using (TurnaroundFixture ta = Created())
            {
                // Later rows refer to keys from earlier ones: the workorder names equipment P-100,
                // the operation names workorder 5001 and company C1, and the material, document
                // and user point at those.
                Run(ta, new ImportContractorJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"COMPANYCODE\":\"C1\",\"COMPANY\":\"Acme\"}]}");
                Run(ta, new ImportEquipmentJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"EQUIPMENTID\":\"P-100\",\"EQUIPMENTDESCRIPTION\":\"Feed pump\",\"EQUIPMENTTYPE\":\"SV\"}]}");
                Run(ta, new ImportWorkorderJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"WORKORDER\":\"5001\",\"DESCRIPTION\":\"Pump overhaul\",\"EQUIPMENTID\":\"P-100\"}]}");
                Run(ta, new ImportOperationJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"OPERATIONID\":\"5001-0010\",\"WORKORDER\":\"5001\",\"COMPANYCODE\":\"C1\",\"ACTIVITYCODE\":\"pcmqrf\",\"SHORTTEXT\":\"Dismantle\"}]}");
                Run(ta, new ImportMaterialJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"OPERATIONID\":\"5001-0010\",\"MATERIALNR\":\"M-7\",\"QUANTITY\":3}]}");
                Run(ta, new ImportPreparationDocumentJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"FILEPATH\":\"prep/5001.pdf\",\"FILENAME\":\"Drain list\",\"Workorder\":\"5001\"}]}");
                Run(ta, new ImportUserJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"DesktopLogin\":\"jdoe\",\"NAME\":\"John Doe\",\"COMPANYCODE\":\"C1\",\"ReportingUserrights\":\"Read Right\"}]}");
                // Apply also only schedules; the content below exists only after its single
                // pending execution runs.
                Assert.True(ta.RunAction(ActionContentProvider.APPLY_IMPORTED_DATA_UID, ta.Project));
                Assert.Equal(InterfaceExecutionStatus.Ok, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);

                // COMPANYCODE becomes the company's Name and COMPANY its Description.
                Company acme = Assert.Single(ta.Project.Contractors());
                Assert.Equal("Acme", acme.Description);
                Assert.Equal("C1", acme.Name);
                Equipment pump = Assert.Single(All<Equipment>(ta));
                Assert.Equal("Feed pump", pump.MP_EQUIPMENT_DESCRIPTION);
                Assert.Equal("SV", pump.LK_EQUIPMENT_TYPE.Name);
                WorkOrder order = ta.Project.Workorders().Single(w => w.MP_WORKORDER_NUMBER == "5001");
                Assert.Same(pump, order.LK_EQUIPMENT_NUMBER);
                Operation operation = Assert.Single(order.Operations());
                Assert.Same(ta.Project, operation.LK_PROJECT_TURNAROUND);
                Assert.Same(acme, operation.LK_CONTRACTOR);
                Assert.Equal("pcmqrf", operation.ActivityCode.Name);
                Assert.Equal("Dismantle", operation.MP_OPERATION_DESCRIPTION);
                Material material = Assert.Single(All<Material>(ta));
                Assert.Same(operation, material.LK_OPERATION_NUMBER);
                Assert.Equal(3, material.MP_REQUIREMENT_QUANTITY);
                DalvavoUser user = ta.Project.DalvavoUsers().Single(u => u.LOGINNAME == "jdoe");
                Assert.Same(acme, user.LK_COMPANY);
                // The ReportingUserrights text Read Right comes out as USER_RIGHTS 5.
                Assert.Equal(5, user.USER_RIGHTS);
                Assert.Same(order, Assert.Single(All<PreparationDocument>(ta)).LK_WORKORDER_NUMBER);
                // No proxy is still Queued once apply has run.
                Assert.DoesNotContain(All<Proxy>(ta), p => p.ImportStatus == ProxyImportStatus.Queued);
            }
        }

        // --- rules the jobs rest on ---

        [Fact]
        public void AnImportWithoutItsInterfaceAdministrationFails()
        {
            using (TurnaroundFixture ta = Created())
            {
                // With the JSON import administration removed from the environment's objects, the
                // scheduled job still runs, and its execution ends Failed.
                ta.Host.Environment.Objects.Remove(GuidUtility.INTERFACE_ADMIN_DALVAVO_JSON_IMPORT);
                InterfaceExecution execution = Run(ta, new ImportContractorJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"COMPANYCODE\":\"C1\"}]}");
                Assert.Equal(InterfaceExecutionStatus.Failed, execution.Status);
            }
        }

        [Fact]
        public void ApplyIsOfferedOnlyForAnImportNewerThanTheLastApply()
        {
            using (TurnaroundFixture ta = Created())
            {
                // Each check first sleeps 1100 ms, which puts more than a second between the last
                // import or apply and the question whether apply is offered.
                Func<bool> offered = () => { Thread.Sleep(1100); return ta.Host.Get<StandardAction>(ActionContentProvider.APPLY_IMPORTED_DATA_UID).IsApplicable(ta.Project); };
                Assert.False(offered());
                Run(ta, new ImportContractorJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"COMPANYCODE\":\"C1\"}]}");
                // Because of &&, the action runs only if it was offered; its execution stays
                // pending until the next line runs it.
                Assert.True(offered() && ta.RunAction(ActionContentProvider.APPLY_IMPORTED_DATA_UID, ta.Project));
                ta.Host.Platform.RunPendingExecutions();
                Assert.False(offered());
                // A newer import after the last apply makes apply offered again.
                Run(ta, new ImportContractorJob(ta.Project), "{\"Data\":[{\"Project\":\"TA1\",\"COMPANYCODE\":\"C2\"}]}");
                Assert.True(offered());
            }
        }

        [Fact]
        public void EachCreatedProjectsAdminToolQueriesFilterThatProject()
        {
            using (TurnaroundFixture ta = Created())
            {
                // A second project, TA2, gets its own creation run, so each project has its own
                // copied queries.
                TurnaroundProject second = ta.New<TurnaroundProject>(GuidUtility.DALVAVO_TA_PROJECT_UID, p => p.Name = "TA2");
                Assert.True(ta.RunAction(ActionContentProvider.TURNAROUND_PROJECT_CREATION_UID, second));
                ta.Host.Platform.RunPendingExecutions();
                Relationship body = ta.Host.Environment.GetSystemRelation(SystemObjects.BODY);
                foreach (TurnaroundProject project in new[] { ta.Project, second })
                    Assert.Equal(project.ID, Assert.Single(project.UseCaseAdminToolQueries().First(q => !q.IsProjectQuery()).RelatedObjects(body).OfType<QueryItem>()).FilterValue);
            }
        }
    }
}
