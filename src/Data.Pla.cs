using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// Payroll's part of Data: the commands of the payroll table classes, and the column names,
    /// filters and texts of the travel order (Pnalog, PnalogList, PnRelTrazi).
    /// </summary>
    public static partial class Data
    {
        /// <summary>
        /// Gives a table class the commands of its table: all rows, and an insert, update and
        /// delete over its Polje whose key columns match on the values as loaded. An identity
        /// column ID is left to the database on insert.
        /// </summary>
        public static void PlaCommands(BaseDAL t, string tablica, params string[] kljuc)
        {
            t.Table.TableName = tablica;
            AddTableColumns(t.Table, t.Polje);
            t.SelectCmnd.CommandText = "SELECT * FROM " + tablica;
            string cols = "", vals = "", set = "", where = "";
            foreach (string c in t.Polje)
            {
                bool key = System.Array.IndexOf(kljuc, c) >= 0;
                if (!(key && c == "ID"))
                {
                    cols += (cols == "" ? "" : ",") + c;
                    vals += (vals == "" ? "@" : ",@") + c;
                    t.InsertCmnd.Parameters.Add(new FbParameter("@" + c, null) { SourceColumn = c });
                }
                if (!key)
                {
                    set += (set == "" ? "" : ",") + c + "=@" + c;
                    t.UpdateCmnd.Parameters.Add(new FbParameter("@" + c, null) { SourceColumn = c });
                }
            }
            foreach (string k in kljuc)
            {
                where += (where == "" ? "" : " AND ") + k + "=@Original_" + k;
                t.UpdateCmnd.Parameters.Add(new FbParameter("@Original_" + k, null) { SourceColumn = k, SourceVersion = DataRowVersion.Original });
                t.DeleteCmnd.Parameters.Add(new FbParameter("@Original_" + k, null) { SourceColumn = k, SourceVersion = DataRowVersion.Original });
            }
            t.InsertCmnd.CommandText = "INSERT INTO " + tablica + " (" + cols + ") VALUES (" + vals + ")";
            t.UpdateCmnd.CommandText = "UPDATE " + tablica + " SET " + set + " WHERE " + where;
            t.DeleteCmnd.CommandText = "DELETE FROM " + tablica + " WHERE " + where;
        }

        // Travel order (Pnalog): columns of PNALOG
        public const string Broj = "BROJ", Datum = "DATUM", RadnikIdKolona = "RADNIK", ZadatakKolona = "ZADATAK",
            OdredisteKolona = "ODREDISTE", PolazakKolona = "POLAZAK", PovratakKolona = "POVRATAK",
            Polazak = "POLAZAK", Povratak = "POVRATAK", DnevnicaKolona = "DNEVNICA", KmVozilom = "KM_VOZILOM",
            PotrosakKolona = "POTROSAK", OstaloKolona = "OSTALO", UkupnoKolona = "UKUPNO";
        // its route rows (as RELACIJE), other costs and destinations
        public const string Stavka = "STAVKA", StavkaKolona = "STAVKA",
            PrethodniMjestoPolaskaKolona = "POLAZISTE", StavkaPrethodniMjestoPolaskaKolona = "POLAZISTE",
            TekuciMjestoPolaskaKolona = "ODREDISTE", StavkaTekuciMjestoPolaskaKolona = "ODREDISTE", CiljMjestoKolona = "ODREDISTE",
            Udaljenost = "KM", UdaljenostKolona = "KM", Naziv = "CIJENA", Cijena = "CIJENA", Tarifa = "TARIFA",
            RedniBroj = "RB", Iznos = "IZNOS";
        // the route filter on RELACIJE: MjestoFilter + from + I + to + C
        public const string MjestoFilter = "POLAZISTE = '", I = "' AND ODREDISTE = '", C = "'";
        // employees, captions, settings keys, defaults
        public const string Empty = "", Text = "Text", Aktivni = "AKTIVAN = 'D'", Sort1 = TRadnik.PREZIME_IME,
            RadnoMjesto = TRadnik.ODJEL;
        public const string PutniNalog = "PUTNI NALOG - ", Zoom5 = "", PnalogHtm = "#Plaće_Putni_nalog", Nalog = "PNALOG";
        public const string TekuciNaslov = "Odredište", PrethodniNaslov = "Polazište", TarifaNaslov = "Km",
            IznosNaslov = "Iznos", OpisNaslov = "Opis", PoslovnoPutovanje = "Poslovno putovanje";
        public const string PutniNalogDnevnica = "PUTNI_NALOG", Inactive = "DNEVNICA", PutniNalogUmanjenje = "PUTNI_NALOG",
            PutniNalogDnevnicePprva = "UMANJENJE", Gorivo = "PUTNI_NALOG", GorivoCijena = "GORIVO";
        public const string Grad = "", Sarajevo = "SARAJEVO";
    }
}
