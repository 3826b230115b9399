/*
 * Drives the modal search dialogs with the arguments their calling forms pass. Each test fills a
 * table, then calls Vodi with the dialog's Run and a list of steps. Vodi starts a timer before Run
 * blocks in ShowDialog; each tick looks for the next newly shown, visible form whose grid is bound
 * and posts the next step to it. A step types into the search box and presses OK or Esc, and the
 * test then asserts on Run's result and on the caller's view. Messages are answered through
 * TestDb, so no message box blocks a step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    /// <summary>
    /// The search dialogs, opened as their calling forms open them; a timer drives each dialog
    /// that ShowDialog opens (types into its search box, presses OK or Esc).
    /// </summary>
    public class TraziTests
    {
        public TraziTests() { TestDb.Init(); }

        /// Runs the dialog; each step is done on the next newly shown form, once its rows are bound.
        static T Vodi<T>(Func<T> run, params Action<Form>[] koraci)
        {
            Application.DoEvents();   // what earlier tests left queued goes first
            // Steps are taken in order, one for each new form, so a dialog that opens a second
            // form needs a second step.
            Queue<Action<Form>> q = new Queue<Action<Form>>(koraci);
            List<Form> bili = new List<Form>();
            // Forms already open before Run are recorded so that none of them is taken for the
            // dialog.
            foreach (Form o in Application.OpenForms) bili.Add(o);
            // zadnji is the form that last got a step, so one form never gets two steps; the next
            // step waits for a different form.
            Form zadnji = null;
            // A Windows Forms timer ticks through the message loop that ShowDialog runs, so it
            // keeps firing while run() below is blocked.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                if (q.Count == 0 || Application.OpenForms.Count == 0) return;
                // The form opened last is taken as the one in front.
                Form f = Application.OpenForms[Application.OpenForms.Count - 1];
                DataGridView g = f.Controls["Grid"] as DataGridView;
                // Waiting until the grid has its DataSource makes row counts read in a step
                // reflect the loaded data.
                if (f == zadnji || bili.Contains(f) || !f.Visible || (g != null && g.DataSource == null)) return;
                zadnji = f;
                Action<Form> korak = q.Dequeue();
                // BeginInvoke lets the tick handler return before the step runs; a step can open
                // another modal form, such as the customer entry, which would otherwise block
                // inside the handler.
                f.BeginInvoke((MethodInvoker)(() => korak(f)));
            };
            t.Start();
            // The timer is disposed even when Run throws, so it cannot drive the forms of a later
            // test.
            try { return run(); } finally { t.Dispose(); }
        }

        /// <summary>
        /// Counts read right after Upisi assume the dialog narrows its grid as soon as the search
        /// text changes.
        /// </summary>
        static int Redova(Form f) { return ((DataGridView)f.Controls["Grid"]).Rows.Count; }
        static void Upisi(Form f, string s) { f.Controls["Trazi"].Text = s; }
        /// <summary>
        /// An empty string presses OK without narrowing, so whichever row is current is taken.
        /// </summary>
        static Action<Form> Odaberi(string s) { return f => { Upisi(f, s); ((Button)f.Controls["btnOk"]).PerformClick(); }; }
        static void Esc(Form f) { ((Button)f.Controls["btnIzlaz"]).PerformClick(); }

        static DataTable Tablica(string sql)
        {
            DataTable t = new DataTable();
            Data.FillTable(t, sql);
            return t;
        }

        [Fact]
        public void KontoTrazi_lists_the_accounts_narrows_them_and_returns_the_chosen_one()
        {
            TestDb.Sql("DELETE FROM KONTO");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('1000', 'Blagajna')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('1010', 'Žiro-račun')");
            TestDb.Sql("INSERT INTO KONTO (KONTO, NAZIV) VALUES ('2200', 'Dobavljači')");
            TKonto tKonto = new TKonto();
            tKonto.Da.Fill(tKonto.Table);
            int svi = 0, dva = 0, jedan = 0;
            // Three accounts are shown, "10" narrows them to 1000 and 1010, "101" leaves only
            // 1010, and OK returns it.
            string r = Vodi(() => KontoTrazi.Run(tKonto), f =>
            {
                svi = Redova(f);
                Upisi(f, "10"); dva = Redova(f);
                Upisi(f, "101"); jedan = Redova(f);
                Odaberi("101")(f);
            });
            Assert.Equal(new[] { 3, 2, 1 }, new[] { svi, dva, jedan });
            Assert.Equal("1010", r);
            // The static srchPos keeps its value after the dialog closes; the test expects 1 after
            // this choice.
            Assert.Equal(1, KontoTrazi.srchPos);
        }

        [Fact]
        public void KupTrazi_over_the_callers_empty_filter_lists_all_and_puts_the_filter_back()
        {
            TestDb.Sql("DELETE FROM KUPCI");
            TestDb.Sql("INSERT INTO KUPCI (SIFRA, NAZIV) VALUES ('K1', 'Ana Horvat')");
            TestDb.Sql("INSERT INTO KUPCI (SIFRA, NAZIV) VALUES ('K2', 'Ivo Kovač')");
            TKupci tKupci = new TKupci();
            tKupci.Da.Fill(tKupci.Table);
            // The caller's filter matches no row, yet the dialog must list both customers and
            // leave this filter unchanged when it closes.
            DataView dvKupci = new DataView(tKupci.Table) { RowFilter = "Naziv = 'nema'" };
            int svi = 0;
            string r = Vodi(() => KupTrazi.Run(dvKupci), f => { svi = Redova(f); Odaberi("K2")(f); });
            Assert.Equal(2, svi);
            Assert.Equal("K2", r);
            Assert.Equal("Naziv = 'nema'", dvKupci.RowFilter);
        }

        [Fact]
        public void KupTrazi_a_new_code_opens_the_customer_entry_which_saves_it()
        {
            TestDb.Sql("DELETE FROM KUPCI");
            TKupci tKupci = new TKupci();
            tKupci.Da.Fill(tKupci.Table);
            // The first step enters the unknown code K9 and presses OK; the second runs on the
            // customer entry form that opens next, names the customer and saves, after which K9
            // exists in KUPCI.
            string r = Vodi(() => KupTrazi.Run(tKupci), Odaberi("K9"), f =>
            {
                ((Kupac)f).Naziv.Text = "Novi kupac";
                ((Kupac)f).Snimi.PerformClick();
            });
            Assert.Equal("K9", r);
            Assert.Equal("Novi kupac", Data.ReadStringValue("SELECT NAZIV FROM KUPCI WHERE SIFRA = 'K9'").Trim());
        }

        [Fact]
        public void DobTrazi_Esc_returns_nothing()
        {
            TestDb.Sql("DELETE FROM DOBAV");
            TestDb.Sql("INSERT INTO DOBAV (SIFRA, NAZIV) VALUES ('D1', 'Opskrba d.o.o.')");
            TDobav tDobav = new TDobav();
            tDobav.Da.Fill(tDobav.Table);
            // Esc returns an empty string even after a valid code has been typed.
            string r = Vodi(() => DobTrazi.Run(new DataView(tDobav.Table)), f => { Upisi(f, "D1"); Esc(f); });
            Assert.Equal("", r);
        }

        [Fact]
        public void ImovinaTrazi_returns_the_chosen_inventory_number()
        {
            TestDb.Sql("DELETE FROM IMOVINA");
            TestDb.Sql("INSERT INTO IMOVINA (INVENTURNI, NAZIV) VALUES ('100', 'Stol')");
            TestDb.Sql("INSERT INTO IMOVINA (INVENTURNI, NAZIV) VALUES ('200', 'Računalo')");
            TImovina tim = new TImovina();
            tim.Da.Fill(tim.Table);
            // Typing "2" narrows the list to inventory number 200.
            Assert.Equal("200", Vodi(() => ImovinaTrazi.Run(new DataView(tim.Table)), Odaberi("2")));
        }

        [Fact]
        public void ProTrazi_returns_a_code_the_callers_view_then_finds()
        {
            TestDb.Sql("DELETE FROM PROSTOR");
            TestDb.Sql("INSERT INTO PROSTOR (SIFRA, NAZIV) VALUES ('P1', 'Tržnica')");
            TestDb.Sql("INSERT INTO PROSTOR (SIFRA, NAZIV) VALUES ('P2', 'Dom kulture')");
            TProstor tProstor = new TProstor();
            tProstor.Da.Fill(tProstor.Table);
            DataView dvProstor = new DataView(tProstor.Table);
            string r = Vodi(() => ProTrazi.Run(dvProstor), Odaberi("P2"));
            Assert.Equal("P2", r);
            // DataView.Find needs a Sort, which the test never sets, so this lookup relies on
            // ProTrazi leaving a sort key on the caller's view.
            Assert.Equal("Dom kulture", dvProstor[dvProstor.Find(r)]["Naziv"].ToString());
        }

        [Fact]
        public void KorTrazi_lists_only_the_users_of_the_kind_asked()
        {
            TestDb.Sql("DELETE FROM KORISNIK");
            TestDb.Sql("INSERT INTO KORISNIK (ZIRO, SIFVRS, NAZIV) VALUES ('11', 2, 'Marko')");
            TestDb.Sql("INSERT INTO KORISNIK (ZIRO, SIFVRS, NAZIV) VALUES ('12', 3, 'Luka')");
            TKorisnik kor = new TKorisnik();
            kor.Da.Fill(kor.Table);
            // The caller's filter lets through only the row with SIFVRS 2, so the dialog shows one
            // row and a plain OK returns its ZIRO, "11".
            DataView dv = new DataView(kor.Table) { RowFilter = KOR.SIFVRS + "=2 AND " + KOR.TIPSIF + "<>1" };
            int n = 0;
            string r = Vodi(() => KorTrazi.Run(dv, 2), f => { n = Redova(f); Odaberi("")(f); });
            Assert.Equal(1, n);
            Assert.Equal("11", r);
        }

        [Fact]
        public void PostaTrazi_returns_the_postal_code()
        {
            TestDb.Sql("DELETE FROM POSTA");
            TestDb.Sql("INSERT INTO POSTA VALUES ('10000', 'Zagreb')");
            TestDb.Sql("INSERT INTO POSTA VALUES ('21000', 'Split')");
            Assert.Equal("21000", Vodi(() => PostaTrazi.Run(), Odaberi("21")));
            Assert.Equal("Split", MPosta.GetNaziv("21000"));
        }

        [Fact]
        public void NamjenaTrazi_returns_the_purpose_code_and_nothing_from_an_empty_list()
        {
            TestDb.Sql("DELETE FROM NAMJENA");
            // With NAMJENA empty, OK returns an empty string.
            Assert.Equal("", Vodi(() => NamjenaTrazi.Run(), Odaberi("")));
            TestDb.Sql("INSERT INTO NAMJENA VALUES ('SALA', 'Plaća')");
            TestDb.Sql("INSERT INTO NAMJENA VALUES ('OTHR', 'Ostalo')");
            Assert.Equal("SALA", Vodi(() => NamjenaTrazi.Run(), Odaberi("S")));
        }

        [Fact]
        public void KlasifiTrazi_returns_a_code_of_the_kind_asked()
        {
            TestDb.Sql("DELETE FROM KLASIFI");
            TestDb.Sql("INSERT INTO KLASIFI (KLSIFRA, VRSTAID, NAZIV) VALUES ('01', 1, 'Opće javne usluge')");
            TestDb.Sql("INSERT INTO KLASIFI (KLSIFRA, VRSTAID, NAZIV) VALUES ('0111', 2, 'Izvršna tijela')");
            TKlasifi tkls = new TKlasifi();
            tkls.Da.Fill(tkls.Table);
            // Both codes begin with "01", but kind 2 lets only 0111 through.
            Assert.Equal("0111", Vodi(() => KlasifiTrazi.Run(tkls, 2), Odaberi("01")));
        }

        [Fact]
        public void RadnikTrazi_gives_back_an_unknown_code_as_typed()
        {
            TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME) VALUES ('007', 'Horvat Ivan')");
            DataView dvRadnik = new DataView(Tablica("SELECT * FROM RADNIK"));
            // A code with no matching row comes back exactly as typed.
            Assert.Equal("999", Vodi(() => RadnikTrazi.Run(dvRadnik), Odaberi("999")));
        }

        [Fact]
        public void UraTrazi_returns_the_place_of_the_chosen_invoice_in_the_callers_view()
        {
            TestDb.Sql("DELETE FROM URA");
            TestDb.Sql("INSERT INTO URA (BROJ, DOB_ID, IZNOS) VALUES ('1', 'D1', 100)");
            TestDb.Sql("INSERT INTO URA (BROJ, DOB_ID, IZNOS) VALUES ('2', 'D2', 200)");
            TestDb.Sql("INSERT INTO URA (BROJ, DOB_ID, IZNOS) VALUES ('3', 'D2', 300)");
            TUra tUra = new TUra();
            tUra.Da.Fill(tUra.Table);
            DataView Ura = new DataView(tUra.Table) { RowFilter = "DOB_ID = 'D2'", Sort = "BROJ" };
            // Run returns a position in the caller's view, not a code: with the filter D2 and sort
            // BROJ, invoice 3 is at index 1.
            int i = Vodi(() => UraTrazi.Run(Ura, "D2"), Odaberi("3"));
            Assert.Equal("3", Ura[i]["BROJ"].ToString());
            // A count of 2 shows that the caller's filter is still in place after the dialog.
            Assert.Equal(2, Ura.Count);
        }

        [Fact]
        public void IfaTrazi_returns_the_place_of_the_chosen_invoice()
        {
            TestDb.Sql("DELETE FROM IFA");
            TestDb.Sql("INSERT INTO IFA (BROJ, SIFRA, IZNOS) VALUES ('7', 'K1', 70)");
            TestDb.Sql("INSERT INTO IFA (BROJ, SIFRA, IZNOS) VALUES ('8', 'K1', 80)");
            TIfa tIfa = new TIfa();
            tIfa.Da.Fill(tIfa.Table);
            DataView Ifa = new DataView(tIfa.Table) { Sort = TIfa.Broj };
            int i = Vodi(() => IfaTrazi.Run(Ifa, "K1"), Odaberi("8"));
            Assert.Equal("8", Ifa[i][TIfa.Broj].ToString());
        }

        [Fact]
        public void KfaTrazi_Esc_returns_no_place_and_keeps_the_callers_filter()
        {
            TestDb.Sql("DELETE FROM KFA");
            TKfa tKfa = new TKfa();
            tKfa.Da.Fill(tKfa.Table);
            DataView Kfa = new DataView(tKfa.Table) { RowFilter = "Broj = '00001'" };
            // Esc returns -1, meaning no position, and the caller's filter is restored as it was.
            Assert.Equal(-1, Vodi(() => KfaTrazi.Run(Kfa, "Kupac"), Esc));
            Assert.Equal("Broj = '00001'", Kfa.RowFilter);
        }
    }
}
