namespace Altetro
{
    /// <summary>
    /// Texts of the table browser (DataBws): its title and help page, the catalogue's columns and
    /// the prefix of the table classes, the conditions of its two filter panels with the parts of
    /// the filter each gives.
    /// </summary>
    public static class Resa
    {
        public const string TheProgram = "Pregled podataka - ";
        public const string Sorted = " - sortiranje i filtriranje";
        public const string DataBws_htm = "DataBws.htm";
        /// <summary>The catalogue's filter: no filter, every table of the database.</summary>
        public const string No = "";
        public const string TableFile = "TABLE_NAME";
        public const string TableTitle = "NAZIV_TABELE";
        /// <summary>The prefix of a table's class: table KONTO is read by TKonto.</summary>
        public const string ClassPrefix = "T";
        /// <summary>No column, filter or sort chosen.</summary>
        public const string Nothing = "";
        public const string Condition0 = "jednako";
        public const string Condition1 = "različito";
        public const string Condition2 = "manje ili jednako";
        public const string Condition3 = "veće ili jednako";
        public const string Condition4 = "veće";
        public const string Condition5 = "manje";
        public const string Condition6 = "počinje s";
        public const string Condition7 = "sadrži";
        public const string Condition8 = "završava s";
        // The parts of a filter: the operator opens the quoted value, the end closes it, as in
        // NAZIV = 'x', NAZIV LIKE 'x%', NAZIV LIKE '%x%', NAZIV LIKE '%x'.
        public const string Char_EQ = " = '";
        public const string Char_NE = " <> '";
        public const string Char_LE = " <= '";
        public const string Char_GE = " >= '";
        public const string Char_GT = " > '";
        public const string Char_LT = " < '";
        public const string Char_Like = " LIKE '";
        public const string Char_LikeAny = " LIKE '%";
        public const string Char_Quote = "'";
        public const string Char_AnyQuote = "%'";
        /// <summary>Joins the two panels' filters.</summary>
        public const string And = " AND ";
        public const string RecCount = " zapisa";
        /// <summary>Marks the saved copy of a filtered view.</summary>
        public const string FilteredPrefix = "Filtrirano - ";
    }
}
