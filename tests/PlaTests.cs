/*
 * Covers the payroll forms and the PlaData helpers. Tests seed PLADEF, ISPLATE, RADNIK and related
 * tables through TestDb.Sql, then drive a form's private handlers and fields by reflection or open
 * it through PlaMenu items. They check the stored rows or the form's public results. Payouts
 * builds a fixture of two employees shared by the PlaData, JOPPD, card and worker tests. Messages
 * are read from TestDb.Poruke, and forms that close themselves are handled through Javi.Odgovor
 * replies and timers.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class PlaTests
    {
        public PlaTests() { TestDb.Init(); }

        /// <summary>
        /// Finds public and private instance fields alike, so one helper reads both designer
        /// controls and public state; a wrong T throws InvalidCastException.
        /// </summary>
        static T F<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The method is found by name alone, so an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and args must match the parameters exactly.
        /// </summary>
        static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);

        [Fact]
        public void PlaDef_saves_a_new_month_with_its_hours_fund()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE"); TestDb.Sql("DELETE FROM RADNIK");
            // One earlier month that a new month starts from; its PRDFIV of 20 is the value
            // checked as carried over.
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, PRDSEVN, PRDONE, PLACU, PRDTWO, PRDTHR, PRDFOR, PRDFIV, PRDSIX, PRDEIGHT) VALUES ('0226', '2026-02-28', '2026-03-15', 160, 40, 15, 5, 16.5, 20, 35, 0)");
            PlaDef form = new PlaDef();
            form.Show();
            F<TextBox>(form, "txtPeriod").Text = "0326";
            // Leaving the period box prepares that month and decides whether the save button is
            // shown.
            Call(form, "txtPeriod_Leave", form, EventArgs.Empty);
            Assert.True(F<SaveBtn>(form, "btnSave").Visible);
            F<SaveBtn>(form, "btnSave").PerformClick();

            TPladef saved = new TPladef();
            saved.Da.Fill(saved.Table);
            DataRow r = saved.Table.Select("PERIOD = '0326'")[0];
            // The month's last day and the fifteenth of the following month both come from the
            // period 0326.
            Assert.Equal(new DateTime(2026, 3, 31), Convert.ToDateTime(r["DATUM"]));
            Assert.Equal(new DateTime(2026, 4, 15), Convert.ToDateTime(r["PRDSEVN"]));
            // The expected fund comes from Udf.MjesecniFondSati called with the same arguments, so
            // the test follows that helper rather than a fixed number.
            Assert.Equal(Udf.MjesecniFondSati(new DateTime(2026, 3, 31), 7), Convert.ToInt32(r["PRDONE"]));
            Assert.Equal(20.0, Convert.ToDouble(r["PRDFIV"]));   // carried over from the latest month
        }

        [Fact]
        public void PlaDef_hides_save_for_a_month_that_has_payouts()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE");
            // ISPLATE keeps the period with the year first, so '2603' holds the payouts of the
            // month typed on the form as 0326.
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, PERIOD) VALUES ('001', '2603')");
            PlaDef form = new PlaDef();
            form.Show();
            F<TextBox>(form, "txtPeriod").Text = "0326";
            Call(form, "txtPeriod_Leave", form, EventArgs.Empty);
            Assert.False(F<SaveBtn>(form, "btnSave").Visible);
        }

        [Fact]
        public void PlaDef_saves_only_the_period_entered_last()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE"); TestDb.Sql("DELETE FROM RADNIK");
            PlaDef form = new PlaDef();
            form.Show();
            // The second period replaces the first before saving; LIST joins every PERIOD of
            // PLADEF, so a lone 0326 means no row was kept for 0526.
            foreach (string period in new[] { "0526", "0326" })
            {
                F<TextBox>(form, "txtPeriod").Text = period;
                Call(form, "txtPeriod_Leave", form, EventArgs.Empty);
            }
            F<SaveBtn>(form, "btnSave").PerformClick();
            Assert.Equal("0326", Data.ReadStringValue("SELECT LIST(PERIOD) FROM PLADEF"));
        }
    
        [Fact]
        public void PlaPredlozak_saves_templates_and_warns_of_empty_ones()
        {
            TestDb.Sql("DELETE FROM PLAKOEF");
            PlaPredlozak form = new PlaPredlozak();
            form.Show();
            // A full template and one with an empty name and a zero amount; the check must warn
            // exactly once.
            form.Plakoef.Table.Rows.Add(5, "REGRES", 100.0);
            form.Plakoef.Table.Rows.Add(6, "", 0.0);
            form.BindingContext[form.Plakoef].CancelCurrentEdit();   // the grid's empty new row, left unedited
            TestDb.Poruke.Clear();
            // Entering the save button runs the check, and clicking it saves.
            Call(form, "btnSpremi_Enter", form, EventArgs.Empty);
            Assert.Equal(new[] { Udf.Plako_0_naz }, TestDb.Poruke.ToArray());
            Call(form, "BtnSpremi_Click", form, EventArgs.Empty);
            Assert.Equal(100.0, Data.ReadAsDouble("SELECT IZNOS FROM PLAKOEF WHERE SIFRA = 5"));
            // Both rows are expected in PLAKOEF, including the one that drew the warning.
            Assert.Equal(2, Data.ExecuteReader("SELECT * FROM PLAKOEF"));
        }

        [Fact]
        public void PlaPredlozak_warns_of_a_template_without_an_amount()
        {
            TestDb.Sql("DELETE FROM PLAKOEF");
            PlaPredlozak form = new PlaPredlozak();
            form.Show();
            // A missing amount draws the same single message as an empty name.
            form.Plakoef.Table.Rows.Add(7, "REGRES", DBNull.Value);
            form.BindingContext[form.Plakoef].CancelCurrentEdit();
            TestDb.Poruke.Clear();
            Call(form, "btnSpremi_Enter", form, EventArgs.Empty);
            Assert.Equal(new[] { Udf.Plako_0_naz }, TestDb.Poruke.ToArray());
        }
    
        /// <summary>
        /// Menu items are matched on their exact text, including any &amp; mnemonic.
        /// </summary>
        static ToolStripMenuItem PlaGod(string text) =>
            GkTests.Item(GkTests.Item(new PlaMenu(), "OBRAČUN MJESEČNOG POREZA I DOPRINOSA"), text);

        [Fact]
        public void DrdIsplata_numbers_the_first_payout_of_the_year_1()
        {
            TestDb.Sql("DELETE FROM ISPLATE"); TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM RADNIK");
            // A payout of the previous year numbered 7 must not carry the numbering on, so the
            // year's first payout gets 1.
            TestDb.Sql("INSERT INTO ISPLATE (VRSTA, BROJ, DATUM, BRUTO) VALUES ('000', 7, '" + (User.Godina - 1) + "-12-10', 100.5)");
            string prvi = User.PrviPrvi;
            User.PrviPrvi = "01.01." + User.Godina;   // as SetYear sets it at sign-in
            // The form is taken at its first message (no rates are defined). With no worker it closes
            // itself once its window is activated, which may come before the test's timer.
            Form dialog = null;
            // Each reply records the form open at the first message (the last in
            // Application.OpenForms) and answers OK so the flow goes on.
            Javi.Odgovor = (v, t) => { dialog = dialog ?? Application.OpenForms.Cast<Form>().Last(); return DialogResult.OK; };
            Timer timer = new Timer { Interval = 50 };
            // Closing the dialog ends the modal loop that PerformClick below is waiting in.
            timer.Tick += (s, e) => { if (dialog != null && dialog.Visible) dialog.Close(); };
            timer.Start();
            try { GkTests.Item(new PlaMenu(), "&ISPLATA YU NAKNADE...").PerformClick(); }
            finally { User.PrviPrvi = prvi; timer.Dispose(); TestDb.Init(); }
            // The number is read from the form after it has closed.
            Assert.Equal(1, F<BrojEdit>(dialog, "numBroj").Value);
        }

        [Fact]
        public void DrdIsplata_applies_the_stored_rates_to_the_first_kind()
        {
            TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM RADNIK");
            // The stored rates are percentages that the form turns into fractions: 30 becomes 0.15
            // and 40 becomes 0.2.
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, DOPRINOS_NA, DOPRINOS_IZ) VALUES ('0226', '2026-02-28', 30, 40)");
            DrdIsplata form = new DrdIsplata();
            form.Show();   // Load has run; with no worker the form may close itself once activated
            Assert.Equal(0.15, F<double>(form, "contribOnRate"));
            Assert.Equal(0.2, F<double>(form, "contribFromRate"));
            form.Dispose();
        }

        [Fact]
        public void PlaVolonter_saves_each_volunteers_payout_worked_out_from_the_rates()
        {
            TestDb.Sql("DELETE FROM RADNIK"); TestDb.Sql("DELETE FROM PLADEF"); TestDb.Sql("DELETE FROM ISPLATE");
            // Two workers with STATUS 'V' and a third without one; the combo is expected to list
            // only the two.
            TestDb.Sql("INSERT INTO RADNIK (KOD, DJ_ID, PREZIME, IME, ADRESA, MJESTO, STATUS, PREDONO) VALUES ('001', '11', 'Anić', 'Ana', 'Ulica 1', 'Split', 'V', 'P1')");
            TestDb.Sql("INSERT INTO RADNIK (KOD, DJ_ID, PREZIME, STATUS) VALUES ('002', '12', 'Barić', 'V')");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME) VALUES ('003', 'Cvitić')");
            // The rates used below: tax 10.5, PIOL2 16.5, PIOVOL 25.25.
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, OPPAYS, POREZ, PIOL2, PIOVOL) VALUES ('0226', '2026-02-28', 2, 10.5, 16.5, 25.25)");
            TestDb.Sql("DELETE FROM VIR");
            User.IspisVirmana = 0;   // the orders are not printed as slips (Hub3's binding is a hidden string)
            int volonteri = 0;
            // Closing with the payment orders still to make saves them (K_HubTisk), then the ledger
            // lines (K_HubSave), whose report is built first: its preview stops at a hidden string.
            Exception stop = Record.Exception(() => GkTests.Open(GkTests.Item(new PlaMenu(), "V&OLONTERI..."), f =>
            {
                ComboBox djelatnici = F<ComboFindItem>(f, "cmboDjelatnici");
                SaveBtn obracunaj = F<SaveBtn>(f, "the_ok_button");
                // Counted inside the callback, while the form and its combo are still open.
                volonteri = djelatnici.Items.Count;
                djelatnici.Focus(); obracunaj.Focus();   // Anić, on the net the form gives
                obracunaj.PerformClick();   // saved; on to Barić
                F<NumEdit>(f, "txtStopaPoreza").Value = 1234.56;   // his net, typed
                obracunaj.Focus();
                obracunaj.PerformClick();
            }));
            Assert.Equal(2, volonteri);
            DataTable t = new DataTable();
            // Ordered by DJ_ID, so the volunteer whose net was typed comes second.
            Data.FillTable(t, "SELECT DJ_ID, PREDONO, OPPAYS, PIOOD, PIODO, NETOVOL, POREZ, ZDRAVVOL, PIOVOL, GROSSVOL FROM ISPLATE ORDER BY DJ_ID");
            Assert.Equal(2, t.Rows.Count);
            // The pay period is last month: for example, on 14 May od is 1 April and the period
            // ends on 30 April.
            DateTime od = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // For a typed net of 1234.56, 10.5 % gives 129.63, 16.5 % gives 203.70, and 25.25 %
            // gives 311.73, which less 5 % of the net (61.73) is 250.00. The first row follows the
            // same rates from a net of 2753.45.
            Assert.Equal(new object[] { "11", "P1", (short)2, od, od.AddMonths(1).AddDays(-1), 2753.45, 289.11, 454.32, 557.57, 137.67 }, t.Rows[0].ItemArray);
            // 10.5 %, 16.5 %, 25.25 % less 5 and 5 % of the net
            Assert.Equal(new object[] { "12", DBNull.Value, (short)2, od, od.AddMonths(1).AddDays(-1), 1234.56, 129.63, 203.7, 250.0, 61.73 }, t.Rows[1].ItemArray);
            DataTable vir = new DataTable();
            Data.FillTable(vir, "SELECT NALOG, VRIJEDNOST, NAZPRIM FROM VIR ORDER BY NALOG");
            Assert.Equal(new object[] { "M1301", "M1302", "M1310", "M1312" }, vir.Rows.Cast<DataRow>().Select(r => r["NALOG"].ToString().Trim()).ToArray());
            // Each order sums one column over both volunteers: 557.57+250.00=807.57,
            // 454.32+203.70=658.02, 137.67+61.73=199.40 and 289.11+129.63=418.74.
            Assert.Equal(new[] { 807.57, 658.02, 199.4, 418.74 }, vir.Rows.Cast<DataRow>().Select(r => Math.Round(Convert.ToDouble(r["VRIJEDNOST"]), 2)).ToArray());
            // The exception must come from GkTemRep, so a stop anywhere earlier fails the test;
            // its text is shown on failure.
            Assert.True(stop.StackTrace.Contains("GkTemRep"), stop.ToString());
        }

        [Fact]
        public void RadMaticna_lists_the_entered_employees_data_once()
        {
            TestDb.Sql("DELETE FROM RADNIK");
            // One employee with child-deduction fields and one without, so the listing is checked
            // with and without those rows filled.
            TestDb.Sql("INSERT INTO RADNIK (KOD, ID, PREZIME, IME, MJESTO, DD_DJETETU1, DDMJESEC_DJETETU1, DDGODINA_DJETETU1) VALUES ('021', '21', 'Jurić', 'Petra', 'Bars', 0.75, 3, 2020)");
            TestDb.Sql("INSERT INTO RADNIK (KOD, ID, PREZIME, IME, MJESTO) VALUES ('022', '22', 'Kovač', 'Luka', 'Osijek')");
            // The first two snapshots show that listing the same employee again adds no rows (30
            // each), and the third that a new employee replaces the previous one.
            string[] redova = new string[3];
            object prikaz = null;
            // the rows' count, the employee, the surname, name and place and the first blank separator row
            Func<RadMaticna, string> podaci = r => r.Maticna.Count + ": " + string.Join("|", new[] { 0, 1, 2, 4, 9 }.Select(i => r.Maticna[i]["Naziv_polja"] + "=" + r.Maticna[i]["Vrijednost"]));
            GkTests.Open(PlaGod("MATIČNA EVIDENCIJA RADNIKA"), f =>
            {
                RadMaticna r = (RadMaticna)f;
                r.fRadnik.Text = "21";
                r.fRadnik.Focus(); r.Grid.Focus();   // leaving the panel lists the employee
                redova[0] = podaci(r);
                r.fRadnik.Focus(); r.Grid.Focus();   // and again
                redova[1] = podaci(r);
                r.fRadnik.Text = "22";
                r.fRadnik.Focus(); r.Grid.Focus();
                redova[2] = podaci(r);
                // Taken inside the callback to check that the grid was bound.
                prikaz = r.Grid.DataSource;
            });
            string petra = "30: Radnik=21|Prezime=Jurić|Ime=Petra|Mjesto=Bars|=";
            Assert.Equal(new[] { petra, petra, "30: Radnik=22|Prezime=Kovač|Ime=Luka|Mjesto=Osijek|=" }, redova);
            Assert.NotNull(prikaz);
        }

        [Fact]
        public void PlaT0110_lists_the_years_payments_by_employee()
        {
            TestDb.Sql("DELETE FROM PLAAGREGPP");
            // Employee 0001 has two payments, 100.25 and 50.10, expected as one row of 150.35 with
            // a count of 2; 0002 has one payment of 200.05.
            TestDb.Sql("INSERT INTO PLAAGREGPP (RECTYPE, RADNIK, NAZIV, NACIN, ZIRORN2, KUMULATIV, PARTNERID1, PARTNERID4, IZNOSLIP) VALUES (1, '0001', 'Plaća', 'R', 'HR11', '01/26', 1, 1, 100.25)");
            TestDb.Sql("INSERT INTO PLAAGREGPP (RECTYPE, RADNIK, ZIRORN2, KUMULATIV, PARTNERID1, PARTNERID4, IZNOSLIP) VALUES (1, '0001', 'HR11', '03/26', 2, 2, 50.10)");
            TestDb.Sql("INSERT INTO PLAAGREGPP (RECTYPE, RADNIK, ZIRORN2, KUMULATIV, PARTNERID1, PARTNERID4, IZNOSLIP) VALUES (1, '0002', 'HR22', '02/26', 1, 1, 200.05)");
            PlaT0110 t = null;
            GkTests.Open(PlaGod("T0110 GODIŠNJI OBRAČUN ZA RADNIKA"), f =>
            {
                t = (PlaT0110)f;
                // The KUMULATIV values end in the year's last two digits, matching the year typed
                // here.
                t.fGodina.Value = 2026;
                Call(t, "fGodina_Leave", t, EventArgs.Empty);
            });
            Assert.Equal(2, t.Tablica.Count);
            // Compared to two decimals because the sum is a double.
            Assert.Equal(150.35, (double)t.Tablica[0]["Iznos"], 2);
            Assert.Equal(2, t.Tablica[0]["Ukupno"]);
            Assert.Equal(200.05, (double)t.Tablica[1]["Iznos"], 2);
        }

        [Fact]
        public void JoppdBroj_is_the_year_and_the_day_of_the_year()
        {
            // The last two digits of the year, then the day of the year in three digits. 5 March
            // of a leap year is 31+29+5 = day 65, and 31 December of a leap year is day 366.
            Assert.Equal("24065", PlaData.JoppdBroj("05.03.2024"));
            Assert.Equal("26001", PlaData.JoppdBroj("01.01.2026"));
            Assert.Equal("24366", PlaData.JoppdBroj("31.12.2024"));
        }

        [Fact]
        public void PlaData_reads_the_payouts_and_hours_of_the_dates_asked()
        {
            Payouts();
            // December of the earlier year has one payout; March has three payouts of two
            // employees, and each employee is counted once.
            Assert.Equal("1", PlaData.BrojZaposlenih("2025", "12"));
            Assert.Equal("2", PlaData.BrojZaposlenih("2026", "03"));   // 001 has two payouts in March
            TestDb.Sql("DELETE FROM PLABRUTO");
            // Two rows on one date and a third for 001 on an earlier date, so the helper's result
            // depends on which date it reads.
            TestDb.Sql("INSERT INTO PLABRUTO (RADNIK, DATUM, SATI) VALUES ('001', '2026-06-01', 80.5)");
            TestDb.Sql("INSERT INTO PLABRUTO (RADNIK, DATUM, SATI) VALUES ('002', '2026-06-01', 90)");
            TestDb.Sql("INSERT INTO PLABRUTO (RADNIK, DATUM, SATI) VALUES ('001', '2026-05-01', 70)");
            Assert.Equal(17, PlaData.RadniSati("2026", 10));
            TestDb.Sql("DELETE FROM PLADEF");
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, FOND_SATI) VALUES ('0526', '2026-05-31', 168)");
            TestDb.Sql("INSERT INTO PLADEF (PERIOD, DATUM, FOND_SATI) VALUES ('0626', '2026-06-30', 176)");
            Assert.Equal(168, PlaData.FondSati("2026"));   // the fund in force on 1 June
        }

        /// <summary>
        /// Three payouts share one date (two of 001, one of 002) and a fourth, of 001, falls in the
        /// year before, so both the date filters and the year filters have a row to leave out.
        /// </summary>
        static void Payouts()
        {
            TestDb.Sql("DELETE FROM ISPLATE"); TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, OIB, AKTIVAN) VALUES ('001', 'ANIĆ ANA', '11111111111', 'D')");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, OIB, AKTIVAN) VALUES ('002', 'BARIĆ BORIS', '22222222222', 'D')");
            // gross 1000: 15 % and 5 % pillars, tax 20 % of 800 = 160, surtax 10 % = 16, net 624
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, OIB, DATUM, BRUTO, IZDATAK, DOPRINOS_IZ, STAZ, DOPRINOS_NA, POREZ, PRIREZ) VALUES ('001', '11111111111', '2026-03-10', 1000, 0, 150, 50, 165, 160, 16)");
            // Half of the first payout: 500−75−25−80−8 gives a net of 312.
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, OIB, DATUM, BRUTO, IZDATAK, DOPRINOS_IZ, STAZ, DOPRINOS_NA, POREZ, PRIREZ) VALUES ('001', '11111111111', '2026-03-10', 500, 0, 75, 25, 82.5, 80, 8)");
            // 2000 less 140 pillar and 252 tax, with no surtax, gives a net of 1608.
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, OIB, DATUM, BRUTO, IZDATAK, DOPRINOS_IZ, STAZ, DOPRINOS_NA, POREZ, PRIREZ) VALUES ('002', '22222222222', '2026-03-10', 2000, 600, 140, 0, 231, 252, 0)");
            TestDb.Sql("INSERT INTO ISPLATE (RADNIK, OIB, DATUM, BRUTO) VALUES ('001', '11111111111', '2025-12-10', 700)");
        }

        /// <summary>
        /// Finds a form row by its description and returns the text of the column that the amounts
        /// are compared against, or null when there is no such row.
        /// </summary>
        static string Red(PlaJOPPD form, string opis)
        {
            foreach (DataRowView r in form.Obrazac)
                if (r["Odnos prema osiguranoj osobi"].ToString() == opis) return r["Šifra plaćanja"].ToString();
            return null;
        }

        [Fact]
        public void PlaJOPPD_counts_persons_and_totals_the_payouts_of_the_date()
        {
            Payouts();
            PlaJOPPD form = new PlaJOPPD();
            form.Show();
            form.Datum.Value = new DateTime(2026, 3, 10);
            Call(form, "Datum_Leave", form, EventArgs.Empty);
            Assert.Equal(3, form.Isplate.Count);
            // Three payouts, but two persons.
            Assert.Equal(2, form.BrojOsoba);
            // The year 26 and day 69, which is 31+28+10 in a non-leap year.
            Assert.Equal("26069", form.OznakaIzv);
            // Tax 160+80+252 = 492; the line below adds the surtax 16+8+0 to reach 516; gross is
            // 1000+500+2000 = 3500.
            Assert.Equal((492.0).ToString("n2"), Red(form, "Porez na dohodak"));
            Assert.Equal((516.0).ToString("n2"), Red(form, "Ukupni iznos predujma poreza i prireza"));
            Assert.Equal((3500.0).ToString("n2"), Red(form, "Ukupni bruto primitak"));
            // net of each payout: gross less the pillars, tax and surtax (the expense is not withheld)
            Assert.Equal((624.0 + 312 + 1608).ToString("n2"), Red(form, "Neto isplata"));
            // Income of the third payout: 2000 gross less the 600 expense and the 140 pillar is
            // 1260.
            Assert.Equal(1260.0, Convert.ToDouble(form.Isplate[2]["Dohodak"]));
        }

        [Fact]
        public void PlaJOPPD_says_so_when_the_date_has_no_payouts()
        {
            Payouts();
            PlaJOPPD form = new PlaJOPPD();
            form.Show();
            // The day after the payouts, so no row matches.
            form.Datum.Value = new DateTime(2026, 3, 11);
            TestDb.Poruke.Clear();
            Call(form, "Datum_Leave", form, EventArgs.Empty);
            Assert.Contains("Nema zapisa za izvješće!", TestDb.Poruke);
            Assert.Empty(form.Obrazac);
        }

        [Fact]
        public void PlaKartica_totals_an_employees_payouts_of_the_year()
        {
            Payouts();
            PlaKartica form = new PlaKartica();
            form.Show();
            form.Godina.Text = "2026";
            // Index 0 is expected to be the first employee in the combo's order.
            form.CbRadnik.SelectedIndex = 0;   // ANIĆ ANA
            form.Ucitaj();
            Assert.Equal(2, form.Isplate.Count);
            // 1000+500 of the year asked; the 700 of the year before is left out. The net is
            // 624+312 = 936.
            Assert.Equal(1500.0, form.Bruto);
            Assert.Equal(936.0, form.Neto, 2);
        }

        /// <summary>The box's text as typing left it, then the release of the key.</summary>
        static void Key(ComboBox box, string text, Keys key)
        {
            // OnKeyUp is protected on Control, so it is reached by reflection; invoking it through
            // MethodInfo runs any override in the combo's own type.
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void PlaRadnik_shows_the_payout_of_the_employee_typed_and_month()
        {
            Payouts();
            // The gross rises by 0.55 and the surtax becomes NULL, so the expected net
            // 2000.55−140−252 = 1608.55 also shows NULL counted as zero.
            TestDb.Sql("UPDATE ISPLATE SET BRUTO = 2000.55, PRIREZ = NULL WHERE RADNIK = '002'");
            GkTests.Open(GkTests.Item(new PlaMenu(), "&RADNICI..."), f =>
            {
                PlaRadnik form = (PlaRadnik)f;
                // The month is typed as MM.YY, and Broj below is the same month written without
                // the dot.
                form.Mjesec.Text = "03.26";
                Key(form.CbRadnik, "b", Keys.B);   // the last employee
                Assert.Equal("BARIĆ BORIS", form.CbRadnik.Text);
                Assert.Equal("0326", form.Broj);
                Assert.Equal(2000.55, form.BRUTO.Value);
                Assert.Equal(1608.55, form.NETO.Value, 2);
                Assert.Equal("10.03.2026", form.ValutaPlace);
                Key(form.CbRadnik, "B", Keys.Back);   // no completion: the text stays as the key left it
                Assert.Equal("B", form.CbRadnik.Text);
                Key(form.CbRadnik, "a", Keys.A);   // the first employee
                Assert.Equal("ANIĆ ANA", form.CbRadnik.Text);
                Assert.Equal("001", form.rowR[TRadnik.KOD].ToString().Trim());
                form.Mjesec.Text = "04.26";
                // Odaberi loads the typed month again; April has no payout, so row stays null.
                Call(form, "Odaberi");
                Assert.Null(form.row);
            });
        }
    }
}
