/*
 * Lets a user pick an Excel file for an import job, stores it as a document linked to the
 * turnaround project, converts it to JSON and hands the JSON to the job before the job's method
 * runs. ExecuteMethod calls EnrichInstance first and runs the base method only when a file was
 * picked, stored and converted. The dialog and the rest of the sequence run on a separate thread
 * that the caller waits on, so execution blocks until the user finishes. Subclasses can override
 * GetExcelColumnDefinitions to supply other column definitions for the conversion.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CYVIVEX.Interface.Module.Excel;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Service;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Actions
{
    public class ImportAction : BaseAction
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_IMPORT_ACTION);
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(GuidUtility.DALVAVO_IMPORT_ACTION) == true;
        }
        
        /// <summary>
        /// Creates and saves a local ExcelImporteDocument that points at the picked file and links
        /// it to the project. It returns a FileInfo for the path the saved document reports, and
        /// EnrichInstance converts that file rather than the one picked.
        /// </summary>
        protected FileInfo UploadFile(FileInfo file, TurnaroundProject taProject)
        {
            var newExcelFile = (ExcelImporteDocument)ExcelImporteDocument.SystemMetaClass(Environment).CreateNewInstance();
            newExcelFile.IsLocalDoc = true;
            newExcelFile.FullPath = file.FullName;
            newExcelFile.LK_PROJECT_TURNAROUND = taProject;
            newExcelFile.Save();
            return new FileInfo(newExcelFile.DocumentFullPath());
        }
        
        /// <summary>
        /// Returns the converted JSON text, or null when building the converter, reading the
        /// columns or converting throws. EnrichInstance treats null as a failed import.
        /// </summary>
        protected string GetJsonFromFile(FileInfo file, TurnaroundProject project)
        {
            try
            {
                ExcelToJsonConverter excelToJsonConverter = new ExcelToJsonConverter(file);
                List<ColumnDefinition> columns = GetExcelColumnDefinitions(project);
                if (columns != null)
                {
                    excelToJsonConverter.SetColumnDefinition(columns.ToArray());
                }
                return excelToJsonConverter.Convert().ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// These columns apply to every import: the four start and finish columns are read and
        /// written as dates, and the rest as strings.
        /// </summary>
        private static ColumnDefinition[] defaultColumnDefinitions = new[]
        {
            new ColumnDefinition{Name = "eStart", ReadType = ImportType.Date, WriteType = ExportType.Date},
            new ColumnDefinition{Name = "eFinish", ReadType = ImportType.Date, WriteType = ExportType.Date},
            new ColumnDefinition{Name = "lStart", ReadType = ImportType.Date, WriteType = ExportType.Date},
            new ColumnDefinition{Name = "lFinish", ReadType = ImportType.Date, WriteType = ExportType.Date},
            new ColumnDefinition{Name = "Number", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "NormalDuration", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "Work", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "CoordinateLong", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "CoordinateLat", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "CoordinateAltitude", ReadType = ImportType.String, WriteType = ExportType.String},
            new ColumnDefinition{Name = "Quantity", ReadType = ImportType.String, WriteType = ExportType.String},
        };
        
        /// <summary>
        /// Adds the defaults to a new list on each call, so the shared array itself is not changed
        /// here. When a project is given, it appends a Project column with no ReadType set, a
        /// string WriteType and the project's KEY as InitialValue. With a null project only the
        /// eleven defaults are returned.
        /// </summary>
        protected virtual List<ColumnDefinition> GetExcelColumnDefinitions(TurnaroundProject project)
        {
            List<ColumnDefinition> columns = new List<ColumnDefinition>();
            columns.AddRange(defaultColumnDefinitions);
            if (project != null)
            {
                var projectColumn = new ColumnDefinition()
                {
                    Name = "Project",
                    WriteType = ExportType.String,
                    InitialValue = project.KEY
                };
                columns.Add(projectColumn);
            }

            return columns;
        }

        /// <summary>
        /// When no file was imported the base execution is skipped, so a cancelled dialog runs
        /// nothing.
        /// </summary>
        protected override void ExecuteMethod(object instance, BaseClass obj)
        {
            if (EnrichInstance(instance, obj))
            {
                base.ExecuteMethod(instance, obj);
            }
        }
        
        private bool EnrichInstance(object instance, BaseClass obj)
        {
            // The lambda sets this flag, and it is read only after Join, once the thread has
            // finished writing it.
            bool fileWasSelected = false;
            if (instance != null)
            {
                // Only an ImportJob instance is enriched; any other instance, or null, returns
                // false and blocks execution.
                if (instance is ImportJob importJob)
                {
                    Thread importThread = new Thread(() =>
                    {
                        // If the target is not a TurnaroundProject, the thread ends without
                        // showing a dialog and the method returns false.
                        if (obj is TurnaroundProject importProject)
				        {
					        FileInfo pickedFile = Environment.GetEventManager().RequestFilePick(this, "Choose Import Excel", "Excel Files|*.xls;*.xlsx;*.xlsm", new DirectoryInfo(System.Environment.CurrentDirectory)) as FileInfo;
                            // A cancelled pick returns null, and a path that no longer exists is
                            // also rejected.
                            if (pickedFile != null && pickedFile.Exists)
					        {
                                FileInfo movedFile = UploadFile(pickedFile, importProject);
                                if (movedFile != null)
                                {
                                    string importJson = GetJsonFromFile(movedFile, importProject);
                                    if (importJson != null)
                                    {
                                        importJob.SetImportJson(importJson);
                                        fileWasSelected = true;
                                    }
                                }
                            }
                        }
                    });
                    // Apartment state must be set before Start, because it cannot be changed once
                    // a thread is running. Join makes the calling thread wait for the whole pick,
                    // upload and convert sequence.
                    importThread.SetApartmentState(ApartmentState.STA);
                    importThread.Start();
                    importThread.Join();
                }
            }

            return fileWasSelected;
        }

        public ImportAction() : base() { }
    }
}
