using System.Data;

namespace Altetro
{
    /// <summary>
    /// Base of the document (invoice) pickers: lists the caller's view dv as it is filtered and
    /// ordered, showing the columns that DokumentSet names in repColumns, narrows it by the first of
    /// them as the user types, and returns in Slog the chosen row's place in dv (-1 for none).
    /// </summary>
    public class DokTrazi : BaseTrazi
    {
        protected string[] repColumns;
        public int Slog = -1;

        public DokTrazi()
        {
            Novi = false;
        }

        public DataView dv
        {
            get { return Dv; }
            set { Dv = value; }
        }

        protected override bool Sortira { get { return false; } }

        protected override bool Unutar { get { return true; } }

        /// <summary>
        /// The first of repColumns that the view holds, else its first column.
        /// </summary>
        protected override string TraziPolje()
        {
            foreach (string c in Stupci())
                return c;
            return Dv.Table.Columns[0].ColumnName;
        }

        private System.Collections.Generic.List<string> Stupci()
        {
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            if (repColumns != null)
                foreach (string c in repColumns)
                    if (Dv.Table.Columns.Contains(c)) l.Add(c);
            return l;
        }

        protected override void Zatvoren(int slog)
        {
            Slog = slog;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            System.Collections.Generic.List<string> l = Stupci();
            if (l.Count > 0) Grid.ColArray = l.ToArray();
        }
    }
}
