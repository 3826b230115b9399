using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace Altetro
{
    /// <summary>
    /// Works a workbook in Excel for the year-end report: opens a file, picks a sheet, reads and
    /// writes cells and ranges by address (e.g. "B12", "C5:C40"), and sums the balance by account
    /// group.
    /// </summary>
    public class VkExcel
    {
        public bool vk_read_only = true;
        public bool vk_save_changes = false;
        public bool vk_route_workbook = false;
        public Dictionary<string, Worksheet> excelSheets = new Dictionary<string, Worksheet>();

        private Application app;
        private Workbook book;
        private Worksheet sheet;

        public VkExcel(bool visible)
        {
            app = new Application { Visible = visible, DisplayAlerts = false };
        }

        /// <summary>
        /// Opens the workbook; returns "OK", or the reason it could not be opened.
        /// </summary>
        public string OpenFile(string file, string password)
        {
            try
            {
                book = app.Workbooks.Open(file, vk_read_only, password);
                return "OK";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public void GetExcelSheets()
        {
            excelSheets.Clear();
            foreach (Worksheet s in book.Worksheets)
                excelSheets[s.Name] = s;
        }

        /// <summary>
        /// Makes the named sheet the one that cells are read from and written to; false where the
        /// workbook has no such sheet.
        /// </summary>
        public bool FindExcelWorksheet(string name)
        {
            Worksheet s;
            if (!excelSheets.TryGetValue(name, out s)) return false;
            sheet = s;
            return true;
        }

        public string GetCellValue(string cell)
        {
            string v;
            return sheet != null && sheet.Cells.TryGetValue(cell.ToUpper(), out v) ? v : "";
        }

        public void SetCellValue(string cell, object value)
        {
            sheet.Cells[cell.ToUpper()] = value == null ? "" : value.ToString();
        }

        /// <summary>
        /// The values of a one-column range such as "C5:C40", top to bottom.
        /// </summary>
        public string[] GetRange(string range)
        {
            Match m = Regex.Match(range.ToUpper(), @"^([A-Z]+)(\d+):([A-Z]+)(\d+)$");
            if (!m.Success) return new string[] { GetCellValue(range) };
            int first = int.Parse(m.Groups[2].Value), last = int.Parse(m.Groups[4].Value);
            string[] values = new string[last - first + 1];
            for (int i = first; i <= last; i++)
                values[i - first] = GetCellValue(m.Groups[1].Value + i);
            return values;
        }

        public void CloseFile()
        {
            if (book == null) return;
            book.Close(vk_save_changes);
            book = null;
            sheet = null;
            excelSheets.Clear();
        }

        public void stopExcel()
        {
            CloseFile();
            app.Quit();
        }

        /// <summary>
        /// Writes each balance row's SALDO: opening balance plus debit less credit.
        /// </summary>
        public static void Saldo(DataView bilanca)
        {
            Data.AddTableColumns(bilanca.Table, "SALDO");
            foreach (DataRowView r in bilanca)
            {
                r.BeginEdit();
                r["SALDO"] = Broj(r, "POCETNO") + Broj(r, "DUGUJE") - Broj(r, "POTRAZUJE");
                r.EndEdit();
            }
        }

        /// <summary>
        /// The same for the consolidated balance.
        /// </summary>
        public static void KonsolSaldo(DataView bilanca)
        {
            Saldo(bilanca);
        }

        /// <summary>
        /// Sum of the column over the balance rows whose account begins with the group.
        /// </summary>
        public static double DblSumGrupa(DataView bilanca, string grupa, string stupac)
        {
            double suma = 0;
            if (grupa == "") return 0;
            foreach (DataRowView r in bilanca)
                if (r["KONTO"].ToString().Trim().StartsWith(grupa))
                    suma += Broj(r, stupac);
            return suma;
        }

        public static string GetSumGrupa(DataView bilanca, string grupa, string stupac)
        {
            return DblSumGrupa(bilanca, grupa, stupac).ToString("0.00");
        }

        static double Broj(DataRowView r, string stupac)
        {
            if (!r.Row.Table.Columns.Contains(stupac)) return 0;
            object o = r[stupac];
            return o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }
    }
}
