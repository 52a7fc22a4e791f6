// Stand-in for the Jet OLEDB 4.0 Excel provider (System.Data.OleDb throws under Mono): only what
// cLoadOrderFromExcel calls. The connection string's "data source" names the .xls file, the command
// is "SELECT * FROM [Sheet$]"; HDR=Yes (first row gives the column names) is the only mode, and the
// cells keep the types ExcelDataReader reads (double, DateTime, string, bool), as IMEX=1 leaves them.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace JetOleDb
{
    public class OleDbConnection
    {
        public string ConnectionString { get; set; }
        public void Close() { }

        internal string DataSource
        {
            get
            {
                Match m = Regex.Match(ConnectionString ?? "", @"data source=([^;]+)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim() : null;
            }
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public bool AcceptChangesDuringFill { get; set; } = true;

        /// <summary>Fills tbl with the named sheet's rows; returns the number of rows added.</summary>
        public int Fill(DataTable tbl)
        {
            Match m = Regex.Match(SelectCommand.CommandText, @"\[([^\]]+)\$\]");
            string sheet = m.Success ? m.Groups[1].Value : null;
            using (FileStream fs = File.Open(SelectCommand.Connection.DataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(fs))
            {
                do
                {
                    if (sheet != null && !string.Equals(reader.Name, sheet, StringComparison.OrdinalIgnoreCase))
                        continue;
                    return ReadSheet(reader, tbl);
                } while (reader.NextResult());
            }
            throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + sheet + "$'.");
        }

        int ReadSheet(IExcelDataReader reader, DataTable tbl)
        {
            if (!reader.Read())
                return 0;
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object head = reader.GetValue(i);
                string name = (head == null || head.ToString().Trim() == "") ? "F" + (i + 1) : head.ToString().Trim();
                if (!tbl.Columns.Contains(name))
                    tbl.Columns.Add(name, typeof(object));
            }
            int n = 0;
            while (reader.Read())
            {
                DataRow row = tbl.NewRow();
                for (int i = 0; i < reader.FieldCount && i < tbl.Columns.Count; i++)
                    row[i] = reader.GetValue(i) ?? DBNull.Value;
                tbl.Rows.Add(row);
                n++;
            }
            if (AcceptChangesDuringFill)
                tbl.AcceptChanges();
            return n;
        }
    }
}
