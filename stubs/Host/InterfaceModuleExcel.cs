// Stand-in for the host platform: Excel import (CYVIVEX.Interface.Module.Excel). The converter
// reads the first sheet of a real .xlsx (header row = column names) into {"Data":[...]}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CYVIVEX.Interface.Module.Excel
{
    public enum ImportType { Standard, String, Date, DisplayValue }

    public enum ExportType { String, Date }

    /// <summary>How one column is read and written; InitialValue fills a column the sheet lacks.</summary>
    public class ColumnDefinition
    {
        public string Name { get; set; }
        public ImportType ReadType { get; set; }
        public ExportType WriteType { get; set; }
        public string InitialValue { get; set; }
    }

    public class ExcelToJsonConverter
    {
        readonly FileInfo m_file;
        ColumnDefinition[] m_columns = new ColumnDefinition[0];

        public ExcelToJsonConverter(FileInfo file) { m_file = file; }

        public void SetColumnDefinition(ColumnDefinition[] columns) { m_columns = columns ?? new ColumnDefinition[0]; }

        public JObject Convert()
        {
            throw new NotSupportedException("Excel reading is added with the import job.");
        }
    }
}
