/*
 * Models a document header and builds the DataTables used alongside it. XRac keeps every header
 * value as a string. Eight of its values are properties that raise PropertyChanged when changed;
 * the rest are plain fields that notify no one. ConpleteField fills the date and amount fields of
 * a given XRac from one DataRowView. VRacline builds an empty fifteen-column table. VPorez builds
 * an eight-column table preloaded with a fixed set of coded rows, and its two static dictionaries
 * map codes onto codes in that same set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Data;

namespace Altetro
{
    /// <summary>
    /// Binding to an XRac sees changes only to Naziv, Ulica, Posta, Grad, Oib, Mod, Pob and Koment,
    /// because only their setters raise PropertyChanged.
    /// </summary>
    public class XRac : INotifyPropertyChanged
    {
        /// <summary>
        /// Public fields such as this one are assigned directly, so writing them never raises
        /// PropertyChanged.
        /// </summary>
        public string Sub = Txt.Prazno();
        private string _Naziv = Txt.Prazno();
        private string _Ulica = Txt.Prazno();
        private string _Posta = Txt.Prazno();
        private string _Grad = Txt.Prazno();
        private string _Oib = Txt.Prazno();
        public string Drzava = Txt.Prazno();
        public string Osoba = Txt.Prazno();
        public string Mail = Txt.Prazno();
        public string Broj = Txt.Prazno();
        public string Datum = Txt.Prazno();
        public string Vrijeme = Txt.Prazno();
        public string Valuta = Txt.Prazno();
        public string Opis = Txt.Prazno();
        /// <summary>
        /// These three start from Txt.Nula(), unlike the text fields around them, which start from
        /// Txt.Prazno().
        /// </summary>
        public string Osnovica = Txt.Nula();
        public string Porez = Txt.Nula();
        public string Iznos = Txt.Nula();
        /// <summary>
        /// Dostava.Faktura switches on this value. Cases 2, 3 and 4 each pick a delivery path,
        /// while the default 0, or any other value, makes Faktura do nothing.
        /// </summary>
        public int TipDostave;
        private string _Koment = Txt.Prazno();
        /// <summary>
        /// Unlike the other backing fields, this one starts from Txt.Pol() rather than
        /// Txt.Prazno().
        /// </summary>
        private string _Mod = Txt.Pol();
        private string _Pob = Txt.Prazno();
        public string Namjena = Txt.Prazno();
        public string Iban = Txt.Prazno();
        /// <summary>
        /// ConpleteField fills PrtDatum and PrtValuta with the Txt.Short() format, separately from
        /// Datum and Valuta, so each date is held in two text forms.
        /// </summary>
        public string PrtDatum = Txt.Prazno();
        public string PrtValuta = Txt.Prazno();
        public string PrtRabat = Txt.NulaDecimalna();
        public string PrtIznos = Txt.NulaDecimalna();
        public string VirIznos = Txt.VirmanNula();
        /// <summary>
        /// Dostava sends this path as the attachment for TipDostave 3 and takes the output file
        /// name from it for TipDostave 4.
        /// </summary>
        public string PdfPath = Txt.Prazno();
        /// <summary>
        /// Dostava uses this as the mail recipient for TipDostave 2 and 3, and as the directory
        /// prefix for TipDostave 4.
        /// </summary>
        public string AdresaDostave = Txt.Prazno();

        /// <summary>
        /// Each notifying property follows this pattern. The ordinal string comparison skips the
        /// event when the same value is assigned again. Every setter passes the same Txt.Prazno()
        /// name, so the event args do not tell listeners which property changed.
        /// </summary>
        public string Naziv
        {
            get
            {
                return _Naziv;
            }
            set
            {
                if (value != _Naziv)
                {
                    _Naziv = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Ulica
        {
            get
            {
                return _Ulica;
            }
            set
            {
                if (value != _Ulica)
                {
                    _Ulica = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Posta
        {
            get
            {
                return _Posta;
            }
            set
            {
                if (value != _Posta)
                {
                    _Posta = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Grad
        {
            get
            {
                return _Grad;
            }
            set
            {
                if (value != _Grad)
                {
                    _Grad = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Oib
        {
            get
            {
                return _Oib;
            }
            set
            {
                if (value != _Oib)
                {
                    _Oib = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Mod
        {
            get
            {
                return _Mod;
            }
            set
            {
                if (value != _Mod)
                {
                    _Mod = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Pob
        {
            get
            {
                return _Pob;
            }
            set
            {
                if (value != _Pob)
                {
                    _Pob = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        public string Koment
        {
            get
            {
                return _Koment;
            }
            set
            {
                if (value != _Koment)
                {
                    _Koment = value;
                    NotifyPropertyChanged(Txt.Prazno());
                }
            }
        }
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with no subscribers
        /// the call does nothing.
        /// </summary>
        private void NotifyPropertyChanged(string pn = "")
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(pn));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads through the properties, so the result reflects their current values.
        /// Txt.Odvojnik() follows Ulica and Txt.Razmak() separates Posta from Grad.
        /// </summary>
        public string AdressLine()
        {
            return Ulica + Txt.Odvojnik() + Posta + Txt.Razmak() + Grad;
        }
        /// <summary>
        /// Writes into the xRac argument, not into this instance. Both date cells are converted
        /// before any field is assigned. If either cell holds DBNull or text that does not convert,
        /// Convert.ToDateTime throws and xRac is left unchanged.
        /// </summary>
        public void ConpleteField(ref XRac xRac, DataRowView drv)
        {
            DateTime dts = Convert.ToDateTime(drv[Txt.RacuniDatum()]);
            DateTime dtv = Convert.ToDateTime(drv[Txt.RacuniValuta()]);

            xRac.Opis = drv[Txt.RacuniOpis()].ToString().Trim();
            // Datum and Vrijeme come from the same timestamp with different formats; Valuta gets
            // only the date format.
            xRac.Datum = dts.ToString(Txt.Datum());
            xRac.Vrijeme = dts.ToString(Txt.Vrijeme());
            xRac.Valuta = dtv.ToString(Txt.Datum());
            xRac.Iznos = Udf.NumPointSep(drv[Txt.RacuniIznos()]);
            xRac.PrtDatum = dts.ToString(Txt.Short());
            xRac.PrtValuta = dtv.ToString(Txt.Short());
            xRac.PrtIznos = Convert.ToDouble(drv[Txt.RacuniIznos()]).ToString(Txt.NumFmt());

        }
    }
    /// <summary>
    /// Builds an empty DataTable named Txt.RaclineTname(). Data.AddTableColumns receives the 15
    /// column names in the order of the array, and no rows are added here.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class VRacline
    {
        public DataTable Table;
        public VRacline()
        {
            Table = new DataTable(Txt.RaclineTname());
            string[] s ={
                            Txt.RaclineColSifra(),
                            Txt.RaclineColBrDok(),
                            Txt.RaclineColKonto(),
                            Txt.RaclineColVrDok(),
                            Txt.RaclineColTPorez(),
                            Txt.RaclineColNaziv(),
                            Txt.RaclineColOtpor(),
                            Txt.RaclineColOsnov(),
                            Txt.RaclineColPorez(),
                            Txt.RaclineColCijena(),
                            Txt.RaclineColIznos(),
                            Txt.RaclineColKol(),
                            Txt.RaclineColRabat(),
                            Txt.RaclineColPovRac(),
                            Txt.RaclineColModel()
                       };
            Data.AddTableColumns(Table, s);
        }
    }
    /// <summary>
    /// Each instance builds its own table with 8 columns and 28 fixed rows; only the two
    /// dictionaries below are shared by all instances.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class VPorez
    {
        public DataTable Table;
        public VPorez()
        {
            Table = new DataTable(Txt.PorezTname());
            string[] s ={
                            Txt.PorezColSifra(),
                            Txt.PorezColIme(),
                            Txt.PorezColOtpor(),
                            Txt.PorezColPporez(),
                            Txt.PorezColPime(),
                            Txt.PorezColPotpor(),
                            Txt.PorezColPosnov(),
                            Txt.PorezColPostotak()
                       };
            Data.AddTableColumns(Table, s);

            // Rows are added positionally, so each array must list its cells in the order of s;
            // reordering s without the arrays shifts values into the wrong columns. Every row
            // starts with Txt.Nula() in the last two columns.
            Table.Rows.Add(new object[] { Txt.PorezSifra1(), Txt.PorezIme1(), Txt.PorezOtpor1(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra2(), Txt.PorezIme1(), Txt.PorezOtpor2(), Txt.PorezStopa2(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra3(), Txt.PorezIme1(), Txt.PorezOtpor3(), Txt.PorezStopa3(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            // The rows for PorezSifra4 to PorezSifra12 share PorezIme2 and PorezPotpor2, and they
            // hold Txt.Nula() in the fourth column where the rows above hold a PorezStopa value.
            Table.Rows.Add(new object[] { Txt.PorezSifra4(), Txt.PorezIme2(), Txt.PorezOtpor4(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra5(), Txt.PorezIme2(), Txt.PorezOtpor5(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra6(), Txt.PorezIme2(), Txt.PorezOtpor6(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra7(), Txt.PorezIme2(), Txt.PorezOtpor7(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra8(), Txt.PorezIme2(), Txt.PorezOtpor8(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra9(), Txt.PorezIme2(), Txt.PorezOtpor9(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra10(), Txt.PorezIme2(), Txt.PorezOtpor10(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra11(), Txt.PorezIme2(), Txt.PorezOtpor11(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra12(), Txt.PorezIme2(), Txt.PorezOtpor12(), Txt.Nula(), Txt.PorezPime1(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            // The only row with PorezIme3 and PorezPime2.
            Table.Rows.Add(new object[] { Txt.PorezSifra13(), Txt.PorezIme3(), Txt.PorezOtpor13(), Txt.Nula(), Txt.PorezPime2(), Txt.PorezPotpor2(), Txt.Nula(), Txt.Nula() });
            // The rows for PorezSifra14 to PorezSifra25 reuse PorezIme1, with PorezStopa1, 3 or 2
            // in the fourth column; PorezKaIfa maps each of these codes to the code among
            // PorezSifra1 to 3 that has the same rate.
            Table.Rows.Add(new object[] { Txt.PorezSifra14(), Txt.PorezIme1(), Txt.PorezOtpor14(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra15(), Txt.PorezIme1(), Txt.PorezOtpor15(), Txt.PorezStopa3(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra16(), Txt.PorezIme1(), Txt.PorezOtpor16(), Txt.PorezStopa2(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra17(), Txt.PorezIme1(), Txt.PorezOtpor17(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra18(), Txt.PorezIme1(), Txt.PorezOtpor18(), Txt.PorezStopa3(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra19(), Txt.PorezIme1(), Txt.PorezOtpor19(), Txt.PorezStopa2(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra20(), Txt.PorezIme1(), Txt.PorezOtpor20(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra21(), Txt.PorezIme1(), Txt.PorezOtpor21(), Txt.PorezStopa3(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra22(), Txt.PorezIme1(), Txt.PorezOtpor22(), Txt.PorezStopa2(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra23(), Txt.PorezIme1(), Txt.PorezOtpor23(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra24(), Txt.PorezIme1(), Txt.PorezOtpor24(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra25(), Txt.PorezIme1(), Txt.PorezOtpor25(), Txt.PorezStopa1(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            // The last three codes carry PorezStopa4 to 6; the first two also use their own
            // PorezPime3 and PorezPime4.
            Table.Rows.Add(new object[] { Txt.PorezSifra26(), Txt.PorezIme1(), Txt.PorezOtpor26(), Txt.PorezStopa4(), Txt.PorezPime3(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra27(), Txt.PorezIme1(), Txt.PorezOtpor27(), Txt.PorezStopa5(), Txt.PorezPime4(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
            Table.Rows.Add(new object[] { Txt.PorezSifra28(), Txt.PorezIme1(), Txt.PorezOtpor28(), Txt.PorezStopa6(), Txt.PorezPime1(), Txt.PorezPotpor1(), Txt.Nula(), Txt.Nula() });
        }

        /// <summary>
        /// Static and shared by all instances. The initializer calls Add for each pair, so two keys
        /// that evaluate equal at run time throw and the type fails to initialize. PorezKljuc2 to 4
        /// share one target, and PorezSifra26 to 28 map to themselves.
        /// </summary>
        public static Dictionary<string, string> NazivPoreza = new Dictionary<string, string>
        {
            { Txt.PorezSifra1(), Txt.PorezNaziv1() },
            { Txt.PorezKljuc1(), Txt.PorezSifra4() },
            { Txt.PorezKljuc2(), Txt.PorezSifra13() },
            { Txt.PorezKljuc3(), Txt.PorezSifra13() },
            { Txt.PorezKljuc4(), Txt.PorezSifra13() },
            { Txt.PorezSifra26(), Txt.PorezSifra26() },
            { Txt.PorezSifra27(), Txt.PorezSifra27() },
            { Txt.PorezSifra28(), Txt.PorezSifra28() }
        };
        /// <summary>
        /// Maps each of PorezSifra14 to 25 to PorezSifra1, 2 or 3. For example, the PorezSifra15
        /// row has PorezStopa3 in its fourth column and maps to PorezSifra3, whose row also has
        /// PorezStopa3.
        /// </summary>
        public static Dictionary<string, string> PorezKaIfa = new Dictionary<string, string>
        {
            { Txt.PorezSifra14(), Txt.PorezSifra1() },
            { Txt.PorezSifra15(), Txt.PorezSifra3() },
            { Txt.PorezSifra16(), Txt.PorezSifra2() },
            { Txt.PorezSifra17(), Txt.PorezSifra1() },
            { Txt.PorezSifra18(), Txt.PorezSifra3() },
            { Txt.PorezSifra19(), Txt.PorezSifra2() },
            { Txt.PorezSifra20(), Txt.PorezSifra1() },
            { Txt.PorezSifra21(), Txt.PorezSifra3() },
            { Txt.PorezSifra22(), Txt.PorezSifra2() },
            { Txt.PorezSifra23(), Txt.PorezSifra1() },
            { Txt.PorezSifra24(), Txt.PorezSifra1() },
            { Txt.PorezSifra25(), Txt.PorezSifra1() }
        };
    }
}
