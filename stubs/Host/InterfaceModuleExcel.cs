// Stand-in for the host platform: Excel import (CYVIVEX.Interface.Module.Excel). The converter
// reads the first sheet of a real .xlsx (header row = column names) into {"Data":[...]} with the
// ExcelDataReader package.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ExcelDataReader;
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

        /// <summary>
        /// {"Data":[...]}: one object per row below the header row, holding the row's non-empty
        /// cells by column name; a defined column the row lacks gets its InitialValue.
        /// </summary>
        public JObject Convert()
        {
            JArray data = new JArray();
            using (FileStream stream = File.Open(m_file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                List<string> header = null;
                while (reader.Read())
                {
                    if (header == null)
                    {
                        header = Enumerable.Range(0, reader.FieldCount).Select(i => System.Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)).ToList();
                        continue;
                    }
                    JObject row = new JObject();
                    for (int i = 0; i < header.Count; i++)
                    {
                        object value = reader.GetValue(i);
                        if (!string.IsNullOrEmpty(header[i]) && value != null && !(value is string text && text.Length == 0))
                            row[header[i]] = Cell(value, m_columns.FirstOrDefault(c => c.Name == header[i]));
                    }
                    if (!row.HasValues) continue;
                    foreach (ColumnDefinition column in m_columns.Where(c => c.InitialValue != null && row[c.Name] == null))
                        row[column.Name] = column.InitialValue;
                    data.Add(row);
                }
            }
            return new JObject { ["Data"] = data };
        }

        /// <summary>A cell as its column reads it: a date (written as a date or as text), text, or the cell's own value.</summary>
        static JToken Cell(object value, ColumnDefinition column)
        {
            if (column == null || column.ReadType == ImportType.Standard) return new JValue(value);
            if (column.ReadType == ImportType.Date)
            {
                DateTime date = value is DateTime d ? d : value is double oa ? DateTime.FromOADate(oa) : DateTime.Parse(System.Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                return column.WriteType == ExportType.Date ? new JValue(date) : new JValue(date.ToString("s", CultureInfo.InvariantCulture));
            }
            return new JValue(System.Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
