/*
 * Shows unpaid invoices up to a chosen date, grouped by partner, with running per-partner totals
 * and overall totals, and lets the user record a payment on a double-clicked row. RacOtv holds the
 * layout, the partner filter, the summing and the shared update in ZatRac. Subclasses create
 * Racuni, reload it in Datum_Validated and do the closing in Zatvorit_Click. On load the grid is
 * bound to Racuni and Datum_Validated runs, so a subclass must assign Racuni in its constructor
 * before the form is shown. UraOtv loads ULAZ joined with PARTN and closes payments in ULAZ.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Altetro
{
/// <summary>
/// Class for a common opened invoices base
/// </summary>
public abstract class RacOtv : Form
{
#region Deklaracije i konstruktor
private System.ComponentModel.IContainer components;
protected myGridView Grid;
private PrintBtn Nada;
private ExitBtn Brisi;
private Panel PnGlav;
private Label laPeriod;
private Label Lab3;
public ComboBox CBox;
private Panel PnFooter;
private Label Lab4;
public NumEdit TotRAZLIKA;
public NumEdit TotPLACENO;
public NumEdit TotIZNOS;
private Label Lab5;
protected HelpProvider Help;
protected Panel PnZat;
private Label Lab7;
protected DateEdit DATPLA;
protected NumEdit PLACENO;
private Label Lab6;
private Label Lab10;
private ProcesBtn Vrati;
private Button Zatvori;
public DateEdit Datum;
public DataView Racuni;
/// <summary>
/// Row picked by the last double-click; it stays set after the panel is hidden and is what
/// Zatvorit_Click passes to ZatRac.
/// </summary>
protected DataRowView row; // zatvaranje
// Vrsta računa
public string Vrsta = "XXX";
public RacOtv()
{
InitializeComponent();
this.Text = "Otvorene stavke po računima za "+User.Naziv+" !";

// Help namespace
Help.HelpNamespace = User.WebHelp + "Otv.html";

Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);

TotIZNOS.Width = 100;
TotPLACENO.Width = 100;

// The load event runs the first query with this date.
Datum.Value = DateTime.Now;
}

void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
{
Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "Dvokliknite za zatvaranje se³ekcioniranog retka !";
}

protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
  components.Dispose();
base.Dispose(disposing);
}

private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
this.PnGlav = new System.Windows.Forms.Panel();
this.Datum = new Altetro.DateEdit();
this.CBox = new System.Windows.Forms.ComboBox();
this.Lab3 = new System.Windows.Forms.Label();
this.laPeriod = new System.Windows.Forms.Label();
this.PnFooter = new System.Windows.Forms.Panel();
this.TotPLACENO = new Altetro.NumEdit();
this.TotIZNOS = new Altetro.NumEdit();
this.Lab5 = new System.Windows.Forms.Label();
this.TotRAZLIKA = new Altetro.NumEdit();
this.Lab4 = new System.Windows.Forms.Label();
this.Help = new System.Windows.Forms.HelpProvider();
this.PnZat = new System.Windows.Forms.Panel();
this.Zatvori = new System.Windows.Forms.Button();
this.Lab10 = new System.Windows.Forms.Label();
this.Vrati = new Altetro.ProcesBtn();
this.Lab7 = new System.Windows.Forms.Label();
this.DATPLA = new Altetro.DateEdit();
this.PLACENO = new Altetro.NumEdit();
this.Lab6 = new System.Windows.Forms.Label();
this.Grid = new Altetro.myGridView();
this.Nada = new Altetro.PrintBtn();
this.Brisi = new Altetro.ExitBtn();
this.PnGlav.SuspendLayout();
this.PnFooter.SuspendLayout();
this.PnZat.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
this.SuspendLayout();
//
// PnGlav
//
this.PnGlav.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.PnGlav.Controls.Add(this.Datum);
this.PnGlav.Controls.Add(this.CBox);
this.PnGlav.Controls.Add(this.Lab3);
this.PnGlav.Controls.Add(this.laPeriod);
this.PnGlav.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.PnGlav.ForeColor = System.Drawing.Color.Blue;
this.PnGlav.Location = new System.Drawing.Point(0, 0);
this.PnGlav.Name = "PnGlav";
this.PnGlav.Size = new System.Drawing.Size(762, 75);
this.PnGlav.TabIndex = 0;
this.PnGlav.Text = "XX - Otvorene stavke po računima";
//
// Datum
//
this.Datum.Day = 1;
this.Datum.Flags = 0;
this.Datum.Location = new System.Drawing.Point(512, 7);
this.Datum.Month = 1;
this.Datum.Name = "Datum";
this.Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
this.Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
this.Datum.Size = new System.Drawing.Size(100, 29);
this.Datum.TabIndex = 1;
this.Datum.TabStop = false;
this.Datum.Text = "04.10.2003";
this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Datum.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
this.Datum.Year = 2000;
this.Datum.Validated += new System.EventHandler(this.Datum_Validated);
//
// CBox
//
this.CBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.CBox.Items.AddRange(new object[] {
"<--- SVI --->"});
this.CBox.Location = new System.Drawing.Point(250, 38);
this.CBox.Name = "CBox";
this.CBox.Size = new System.Drawing.Size(313, 27);
this.CBox.TabIndex = 3;
this.CBox.SelectedIndexChanged += new System.EventHandler(this.CBox_SelectedIndexChanged);
//
// Lab3
//
this.Lab3.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Lab3.Location = new System.Drawing.Point(190, 41);
this.Lab3.Name = "Lab3";
this.Lab3.Size = new System.Drawing.Size(56, 20);
this.Lab3.TabIndex = 2;
this.Lab3.Text = "Partner";
//
// laPeriod
//
this.laPeriod.Location = new System.Drawing.Point(1, 6);
this.laPeriod.Name = "laPeriod";
this.laPeriod.Size = new System.Drawing.Size(759, 31);
this.laPeriod.TabIndex = 0;
this.laPeriod.Text = "Stanje otvorenih stavki po računima za trenutni datum unosa";
this.laPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
//
// PnFooter
//
this.PnFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.PnFooter.Controls.Add(this.TotPLACENO);
this.PnFooter.Controls.Add(this.TotIZNOS);
this.PnFooter.Controls.Add(this.Lab5);
this.PnFooter.Controls.Add(this.TotRAZLIKA);
this.PnFooter.Controls.Add(this.Lab4);
this.PnFooter.Location = new System.Drawing.Point(0, 496);
this.PnFooter.Name = "PnFooter";
this.PnFooter.Size = new System.Drawing.Size(754, 24);
this.PnFooter.TabIndex = 3;
//
// TotPLACENO
//
this.TotPLACENO.DisplayMask = "n";
this.TotPLACENO.Location = new System.Drawing.Point(481, 0);
this.TotPLACENO.MaxLength = 13;
this.TotPLACENO.Name = "TotPLACENO";
this.TotPLACENO.Size = new System.Drawing.Size(130, 26);
this.TotPLACENO.TabIndex = 16;
this.TotPLACENO.TabStop = false;
this.TotPLACENO.Text = "0.00";
this.TotPLACENO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TotPLACENO.Value = 0;
//
// TotIZNOS
//
this.TotIZNOS.DisplayMask = "n";
this.TotIZNOS.Location = new System.Drawing.Point(380, 0);
this.TotIZNOS.MaxLength = 13;
this.TotIZNOS.Name = "TotIZNOS";
this.TotIZNOS.Size = new System.Drawing.Size(130, 26);
this.TotIZNOS.TabIndex = 15;
this.TotIZNOS.TabStop = false;
this.TotIZNOS.Text = "0.00";
this.TotIZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TotIZNOS.Value = 0;
//
// Lab5
//
this.Lab5.Location = new System.Drawing.Point(308, 1);
this.Lab5.Name = "Lab5";
this.Lab5.Size = new System.Drawing.Size(70, 23);
this.Lab5.TabIndex = 17;
this.Lab5.Text = "UKUPNO :";
//
// TotRAZLIKA
//
this.TotRAZLIKA.BackColor = System.Drawing.Color.Khaki;
this.TotRAZLIKA.DisplayMask = "n";
this.TotRAZLIKA.Location = new System.Drawing.Point(639, 0);
this.TotRAZLIKA.MaxLength = 13;
this.TotRAZLIKA.Name = "TotRAZLIKA";
this.TotRAZLIKA.Size = new System.Drawing.Size(104, 26);
this.TotRAZLIKA.TabIndex = 12;
this.TotRAZLIKA.TabStop = false;
this.TotRAZLIKA.Text = "0.00";
this.TotRAZLIKA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TotRAZLIKA.Value = 0;
//
// Lab4
//
this.Lab4.Location = new System.Drawing.Point(589, 0);
this.Lab4.Name = "Lab4";
this.Lab4.Size = new System.Drawing.Size(40, 23);
this.Lab4.TabIndex = 13;
this.Lab4.Text = "SVI :";
this.Lab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
//
// PnZat
//
this.PnZat.BackColor = System.Drawing.Color.AliceBlue;
this.PnZat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.PnZat.Controls.Add(this.Zatvori);
this.PnZat.Controls.Add(this.Lab10);
this.PnZat.Controls.Add(this.Vrati);
this.PnZat.Controls.Add(this.Lab7);
this.PnZat.Controls.Add(this.DATPLA);
this.PnZat.Controls.Add(this.PLACENO);
this.PnZat.Controls.Add(this.Lab6);
this.PnZat.Location = new System.Drawing.Point(176, 242);
this.PnZat.Name = "PnZat";
this.PnZat.Size = new System.Drawing.Size(406, 139);
this.PnZat.TabIndex = 2;
this.PnZat.Visible = false;
//
// Zatvori
//
this.Zatvori.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Zatvori.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.Zatvori.ImageIndex = 0;
this.Zatvori.Location = new System.Drawing.Point(242, 100);
this.Zatvori.Name = "Zatvori";
this.Zatvori.Size = new System.Drawing.Size(120, 30);
this.Zatvori.TabIndex = 4;
this.Zatvori.Text = "Zaustavi";
this.Zatvori.Click += new System.EventHandler(this.Zatvori_Click);
//
// Lab10
//
this.Lab10.Font = new System.Drawing.Font("Courier New", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Lab10.Location = new System.Drawing.Point(2, 7);
this.Lab10.Name = "Lab10";
this.Lab10.Size = new System.Drawing.Size(401, 22);
this.Lab10.TabIndex = 3;
this.Lab10.Text = "Precijenite izravno u ovom RODU !";
this.Lab10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
//
// Vrati
//
this.Vrati.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Vrati.Location = new System.Drawing.Point(45, 100);
this.Vrati.Name = "Vrati";
this.Vrati.Size = new System.Drawing.Size(120, 30);
this.Vrati.TabIndex = 2;
this.Vrati.Text = "Zatvori došlo";
this.Vrati.Click += new System.EventHandler(this.Zatvorit_Click);
//
// Lab7
//
this.Lab7.Location = new System.Drawing.Point(25, 68);
this.Lab7.Name = "Lab7";
this.Lab7.Size = new System.Drawing.Size(71, 19);
this.Lab7.TabIndex = 0;
this.Lab7.Text = "PPV datum";
//
// DATPLA
//
this.DATPLA.Day = 1;
this.DATPLA.Flags = 65536;
this.DATPLA.Location = new System.Drawing.Point(117, 65);
this.DATPLA.MaxLength = 10;
this.DATPLA.Month = 1;
this.DATPLA.Name = "DATPLA";
this.DATPLA.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
this.DATPLA.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
this.DATPLA.Size = new System.Drawing.Size(87, 26);
this.DATPLA.TabIndex = 1;
this.DATPLA.Text = "01.01.2007";
this.DATPLA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.DATPLA.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
this.DATPLA.Year = 2007;
//
// PLACENO
//
this.PLACENO.DisplayMask = "n";
this.PLACENO.Location = new System.Drawing.Point(224, 37);
this.PLACENO.MaxLength = 15;
this.PLACENO.Name = "PLACENO";
this.PLACENO.Size = new System.Drawing.Size(93, 26);
this.PLACENO.TabIndex = 0;
this.PLACENO.Text = "0.00";
this.PLACENO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.PLACENO.Value = 0;
//
// Lab6
//
this.Lab6.Location = new System.Drawing.Point(25, 40);
this.Lab6.Name = "Lab6";
this.Lab6.Size = new System.Drawing.Size(351, 19);
this.Lab6.TabIndex = 1;
this.Lab6.Text = "Plaćeni iznos u valuti ( oboljela koloca NIJE poceljeiva ) :";
//
// Grid
//
this.Grid.AdjustWidth = 0;
this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
this.Grid.ColArray = null;
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
this.Grid.ColumnHeadersHeight = 24;
this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
this.Grid.EnableHeadersVisualStyles = false;
this.Grid.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Grid.Location = new System.Drawing.Point(0, 75);
this.Grid.Name = "Grid";
this.Grid.ReadOnly = true;
this.Grid.AllowUserToAddRows = false;
this.Grid.RowHeadersVisible = false;
this.Grid.RowHeadersWidth = 25;
this.Grid.Size = new System.Drawing.Size(762, 421);
this.Grid.TabIndex = 1;
this.Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
//
// Nada
//
this.Nada.BackColor = System.Drawing.SystemColors.Control;
this.Nada.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Nada.Location = new System.Drawing.Point(160, 530);
this.Nada.Mod = 0;
this.Nada.Name = "Nada";
this.Nada.PreviewText = "Trenutni prikaz";
this.Nada.PrintText = "Štampa liste";
this.Nada.Simplex = false;
this.Nada.Size = new System.Drawing.Size(120, 30);
this.Nada.TabIndex = 4;
this.Nada.Text = "Štampa liste";
this.Nada.Click += new System.EventHandler(this.Nada_Click);
//
// Brisi
//
this.Brisi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.Brisi.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Brisi.Location = new System.Drawing.Point(500, 530);
this.Brisi.Name = "Brisi";
this.Brisi.Size = new System.Drawing.Size(120, 30);
this.Brisi.TabIndex = 5;
this.Brisi.Text = "Odustani";
//
// RacOtv
//
this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
this.ClientSize = new System.Drawing.Size(762, 573);
this.Controls.Add(this.PnZat);
this.Controls.Add(this.PnFooter);
this.Controls.Add(this.Grid);
this.Controls.Add(this.Nada);
this.Controls.Add(this.Brisi);
this.Controls.Add(this.PnGlav);
this.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
this.Name = "RacOtv";
this.Help.SetShowHelp(this, true);
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Load += new System.EventHandler(this.RacOtv_Load);
this.PnGlav.ResumeLayout(false);
this.PnGlav.PerformLayout();
this.PnFooter.ResumeLayout(false);
this.PnFooter.PerformLayout();
this.PnZat.ResumeLayout(false);
this.PnZat.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
this.ResumeLayout(false);

}
#endregion

#region Load & Grid visualisation
private void RacOtv_Load(object sender, EventArgs e)
{
Grid.DataSource = Racuni;
Grid.ColArray = new string[7]{"Vrsta", "Broj", "PPV", "Valuta", "IZNOS", "PLACENO", "Razlika"};
// Transformira u MainForm promjenjenih podataka
Datum_Validated(Datum, e);
}

virtual protected void Datum_Validated(object sender, System.EventArgs e)
{
}

/// <summary>
/// Adds a name only when it differs from the previous row's name, so it avoids duplicates only if
/// Racuni is ordered by Naziv. For rows A, A, B the items are svi, A, B. Clear resets the
/// selection, so setting index 0 raises SelectedIndexChanged, which clears the filter and
/// recomputes the sums.
/// </summary>
protected void CBoxItems(string svi)
{
CBox.Items.Clear();
string res, tek;
res = svi;
CBox.Items.Add(res);
foreach ( DataRowView dr in Racuni )
  {
  tek = dr["Naziv"].ToString();
  if ( res != tek )
    {
    res = tek;
    CBox.Items.Add(res);
    }
  }
CBox.SelectedIndex = 0;
}

private void CBox_SelectedIndexChanged(object sender, System.EventArgs e)
{
if ( CBox.SelectedIndex > 0 )
  {
  string izabran = CBox.Items[CBox.SelectedIndex].ToString();
  // Apostrophes are doubled so a name such as O'Neil still forms a valid filter expression.
  Racuni.RowFilter = "Naziv = '" + izabran.Replace("'", "''") + "'";
  }
else
  // Inače svi ( index = 0 ) matični partneri
  Racuni.RowFilter = "";
// Sumiranje u row tj. ukupna shema
SumaryFieldFill();
// Prikaz
Grid.DataSource = Racuni;
}

// Rekompozicija sumarnih ukupnih vrijednosti za sve partnere prema filterskim definicijama
protected void SumaryFieldFill()
{
// Only rows that pass the current RowFilter are visited, so the footer totals follow the chosen
// partner. The per-partner columns are running sums that restart when Naziv changes. For partner A
// with IZNOS 100 and 50 and PLACENO 30 and 0, NazivIznos is 100 then 150 and NazivRazlika is 70
// then 120, so a partner's last row holds that partner's total.
double ukIznos = 0, ukPlaceno = 0, ukRazlika = 0;
double naziv = 0, naziva = 0, naziva2 = 0;
string pos = Racuni.Count == 0 ? "" : Racuni[0]["Naziv"].ToString();

foreach ( DataRowView row in Racuni )
  {
  // Razlika
  double iznos = Convert.ToDouble(row["IZNOS"]);
  double placeno = Convert.ToDouble(row["PLACENO"]);
  double razlika = iznos - placeno;
  row["Razlika"] = razlika;

  // Protek vremena u danima
  DateTime tmp = Convert.ToDateTime(row["PPV"]);
  // If PPV is not yet past, Protekli keeps its earlier value.
  if ( DateTime.Now > tmp )
    row["Protekli"] = (DateTime.Now - tmp).Days;

  // Partner razlicit od iduceg : odgoda prvog ispisa [partner]rn
  if ( row["Naziv"].ToString() != pos )
    {
    naziv = 0; naziva = 0; naziva2 = 0;
    pos = row["Naziv"].ToString();
    }

  // Suma po partneru
  naziv += iznos;
  naziva += placeno;
  naziva2 += razlika;

  // Ukupna suma
  ukIznos += iznos;
  ukPlaceno += placeno;
  ukRazlika += razlika;

  // Punjenje tabele ukupnih suma
  row["NazivIznos"] = naziv;
  row["NazivPlaceno"] = naziva;
  row["NazivRazlika"] = naziva2;
  }

// Inicijalizacija textboxova prema grid/Racuni DataView-u
TotIZNOS.Value = ukIznos;
TotPLACENO.Value = ukPlaceno;
TotRAZLIKA.Value = ukRazlika;
}
#endregion

#region Zatvaranje cijelog zapisa iz grida
private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
{
// A click on the column header gives RowIndex -1.
if (e.RowIndex < 0) return;
// Grid row numbers are used as indexes into Racuni, which holds only while the grid shows the view
// in its own order.
row = Racuni[e.RowIndex];

PnZat.Visible = true;
Lab10.Text = "Ulaz u zatvaranje : " + row["BROJ"].ToString().Trim();
// The remaining debt is offered as the default payment.
PLACENO.Value = Convert.ToDouble(row["IZNOS"]) - Convert.ToDouble(row["PLACENO"]);
DATPLA.Value = Convert.ToDateTime(row["Datum"]);
}

virtual protected void Zatvorit_Click(object sender, System.EventArgs e)
{
}

// Zatvaranje iznosa u tabeli koja predstavlja originalni otvoreni racunski zapis
protected void ZatRac(string tabla, DataRowView row, double iznos, string datum)
{
double pl1 = Convert.ToDouble(row["PLACENO"]);
pl1 += iznos; // ukpnoplaceno = vrprslog + iznos
int zatvoren = 0;

// The amount's ToString follows the current culture, which may use a decimal comma, so commas
// become dots for the SQL. The database row is matched on BROJ together with PPV in yyyy-MM-dd
// form.
if ( Convert.ToDouble(row["IZNOS"]) - pl1 <= 0.01 ) zatvoren = 1;

string xdat = Convert.ToDateTime(row["PPV"]).ToString("yyyy-MM-dd");

// Update tekuceg zapisa u vrtnim zaduzenjima
Data.ExecuteCommand("UPDATE " + tabla + " SET PLACENO = " + pl1.ToString().Replace(",", ".") + ", DATPLA = '" + datum + "', ISPLACENO = " + zatvoren + " WHERE BROJ = " + row["BROJ"].ToString() + " AND PPV = '" + xdat + "'");

// A closed invoice leaves the view. An open one keeps its row with the new PLACENO.
if ( zatvoren > 0 )
  // Izravno brisanje iz grida
  row.Delete();
else
  {
  row.BeginEdit();
  row["PLACENO"] = pl1;
  row.EndEdit();
  }
}

private void Zatvori_Click(object sender, EventArgs e)
{
// Hides the panel without saving anything.
PnZat.Visible = false;
}
#endregion

#region Izvjestaj
private void Nada_Click(object sender, EventArgs e)
{
// Mod 0 prints and any other value shows a preview. A PDF is created in both cases.
RacOtvRep rac = new RacOtvRep(this);
// Preview ili print
if ( Nada.Mod == 0 ) rac.Print();
else rac.Preview();

// PDF
rac.CreatePdfFile();
}
#endregion
}

/// <summary>
/// Opened suppliers invoices
/// </summary>
public class UraOtv : RacOtv
{
private TUra TK;
public UraOtv()
{
Vrsta = "Ulazni računi";

// Help namespace
Help.HelpNamespace = User.WebHelp + "OU.html";

// Struktura podataka : Ura Table
TK = new TUra();
// These columns are not read by the query and are filled in memory, among them the ones
// SumaryFieldFill writes. Racuni is then built over this table.
string[] coli = new string[11]{"Storno", "PPartnera", "NPartnera", "MPartnera", "EPartnera", "Medij", "Razlika", "Protekli", "NazivIznos", "NazivPlaceno", "NazivRazlika"};
Data.AddTableColumns(TK.Table, coli);

// Baza podataka 
Racuni = new DataView(TK.Table);
}

[STAThread]
public static DialogResult Run()
{ UraOtv UraOtvFrm = new UraOtv();
  return UraOtvFrm.ShowDialog();
}

protected override void Datum_Validated(object sender, System.EventArgs e)
{
// Selects unpaid invoices (IsplaCeno = 0) dated on or before the date typed in Datum. They are
// ordered by partner name and then number, which is the order CBoxItems and the per-partner sums
// depend on.
StringBuilder sql = new StringBuilder("SELECT Ura.Vrsta, Ura.Broj, Ura.Datum, Ura.PPV, Ura.MedjuValuta, Ura.Iznos, ");
sql.Append("Ura.Placeno, Ura.MjestoPretov, Ura.Partner, Partner.NAZIVPAR AS Naziv, Partner.MJESTOPAR AS Mjesto, ");
sql.Append("Partner.ADRESAPAR AS Adresa, Ura.IdObrac AS Medij, Ura.Vrsta AS Storno, Ura.Valuta ");
sql.Append("FROM PARTN Partner INNER JOIN ULAZ Ura ON Partner.PIDPAR = Ura.Partner ");
sql.Append("WHERE Ura.DATUM <= '" + Datum.Text + "' ");
sql.Append("AND Ura.IsplaCeno = 0 AND Ura.Datum <= '" + Datum.Text + "' ");
sql.Append("ORDER BY Partner.NAZIVPAR, Ura.Broj");

// The table is cleared before each fill so that validating the date again does not add rows on top
// of the old ones.
TK.Table.Clear();
Data.FillTable(TK.Table, sql.ToString());
SumaryFieldFill();

CBoxItems("Svi");
}

protected override void Zatvorit_Click(object sender, System.EventArgs e)
{
// Uses the row from the last double-click and the amount and date entered in the panel.
ZatRac("ULAZ", row, PLACENO.Value, DATPLA.Text);
// Sumiranje u row tj. ukupna shema
SumaryFieldFill();

PnZat.Visible = false;
}
}
}
