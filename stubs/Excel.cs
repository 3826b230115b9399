// Stand-in for Microsoft Office Excel (Microsoft.Office.Interop.Excel), a host program that is not
// here: a workbook is a set of named sheets of cells kept in memory; Save writes them to the
// workbook's file as XML (table "Cell": Sheet, Address, Value) and Open reads such a file back, so a
// test can read what was written. Only the members VkExcel calls.
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible;
        public bool DisplayAlerts;
        public Workbooks Workbooks = new Workbooks();
        public void Quit() { Workbooks.Items.Clear(); }
    }

    public class Workbooks
    {
        internal List<Workbook> Items = new List<Workbook>();

        public Workbook Open(string file, bool readOnly, string password)
        {
            Workbook book = new Workbook { FullName = file, ReadOnly = readOnly };
            if (File.Exists(file))
            {
                DataSet ds = new DataSet();
                try { ds.ReadXml(file); } catch { ds = new DataSet(); }
                if (ds.Tables.Contains("Cell"))
                    foreach (DataRow r in ds.Tables["Cell"].Rows)
                        book.Sheet(r["Sheet"].ToString()).Cells[r["Address"].ToString()] = r["Value"].ToString();
            }
            Items.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        public string FullName;
        public bool ReadOnly;
        public List<Worksheet> Worksheets = new List<Worksheet>();

        public Worksheet Sheet(string name)
        {
            foreach (Worksheet s in Worksheets)
                if (s.Name == name) return s;
            Worksheet sheet = new Worksheet { Name = name };
            Worksheets.Add(sheet);
            return sheet;
        }

        public void Save()
        {
            DataTable t = new DataTable("Cell");
            t.Columns.Add("Sheet"); t.Columns.Add("Address"); t.Columns.Add("Value");
            foreach (Worksheet s in Worksheets)
                foreach (KeyValuePair<string, string> c in s.Cells)
                    t.Rows.Add(s.Name, c.Key, c.Value);
            DataSet ds = new DataSet("Workbook");
            ds.Tables.Add(t);
            ds.WriteXml(FullName);
        }

        public void Close(bool saveChanges) { if (saveChanges && !ReadOnly) Save(); }
    }

    public class Worksheet
    {
        public string Name;
        public Dictionary<string, string> Cells = new Dictionary<string, string>();
    }
}
