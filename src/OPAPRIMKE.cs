using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Altetro
{
///<summary>
///Primka sa odabirom dobavljača
///</summary>
public class VrtFakOpca : Ifa2Fak
{
#region Deklaracije & Konstruktor & Run
private TKfa TK;
private TRoditelj TKn;
public VrtFakOpca()
{
TK = new TKfa();
Ifa = new DataView(TK.Table);
TKn = new TRoditelj();
}
[STAThread]
public static DialogResult Run()
{ VrtFakOpca VrtFakOpcaFrm = new VrtFakOpca();
  return VrtFakOpcaFrm.ShowDialog();
}
#endregion

#region Load & Init
protected override void Ifa2Fak_Load(object sender, EventArgs e)
{
TKn.Da.Fill(TKn.Table);
Kupci = new DataView(TKn.Table);

Broj.Value = Data.Rb("SELECT MAX(RB) FROM IFA", "JLSIFAKOPA");
IfaInit();
xRac.Mod = "SELECT * FROM XRAC WHERE IDXRAC = :IDXRAC";
xRac.Koment = "SELECT KOMENT FROM XRAC WHERE IDXRAC = :IDXRAC";
BindData();
}
#endregion

#region Knjiženje
protected override void Knjizit_Click(object sender, EventArgs e)
{
if ( IZNOS.Value == 0 )
{
Javi.Poruka("JLSIFAKOPA1");
return;
}

// The pending edit must be committed, or the adapter Update does not send it.
drv.EndEdit();

// Update Ifa
TK.Da.Update(TK.Table);

UpisUGk();

if ( xRac.TipDostave > 1 )
  // Dostava racuna fakxml formatu
  Dostava.Faktura(xRac, Racline, Porez);

Close();
}
#endregion
}
///<summary>
///Ispis tiskane FAKTURE 
///</summary>
public class Ifa2FakRep : StandardReport
{
private Ifa2Fak IfaFrm;
private DataRowView row;

/// <summary>
/// Ispis tiskanog računa
/// Preko IfaFrm pristupamo i lookupima.
/// </summary>
/// <param name="frm"></param>
public Ifa2FakRep(Ifa2Fak frm)
{
IfaFrm = frm;

// Tip pdf dokumenta i redni index
string NazivDocs = "Primka-" + IfaFrm.Broj.TrimText;
// PDF naziv sa putanjom
PdfFilePath = Udf.GetArhivaDir("Fakkup") + NazivDocs;

dataView = IfaFrm.Racline; // DataView detalja računa
PageHeader.dataView = IfaFrm.Ifa; // DataView zaglavlja računa
// The header view must hold at least one row.
row = IfaFrm.Ifa[0]; // Zaglavlje - 1 red
rowPos = 0; // Aktivni red

// Veličine zaglavlja i podnožja, fontovi i indentovanje kolumni
#region
PageHeader.Labels.Clear();
PageHeader.Height = 360;

// Zaglavlje
int ry = 0; // za margine
// ry is where the large header ends; the frame line goes 5 units below it.
ry = myReport.Zaglavlje(PageHeader); // veliko zaglavlje

// Donja linija zaglavlja
PageHeader.DrawFrame(0, ry + 5, bandW, 0);

myReport.KupacFakture(PageHeader, IfaFrm.xRac);

// Tablica detalja
myReport.RacunFaktureX(PageHeader, IfaFrm.xRac, "ULAZNE NABAVNE PRIMKE");

  // Velicina Detail bandi
  ColumnHeader.Height = 35;
  ColumnHeader.Font = font12b;

  // Detalji računa
  DetailBand.Height = 40;
  DetailBand.Font = font12;
  SumaryBand.Font = font12;

//Kolone
Columns = new string[3]{"R.br.", "Naziv", "Kol."};
#endregion

// Footer računa
int ry2 = myReport.IznosFaktureX(SumaryBand, IfaFrm.xRac);
ry2 += 25;
myReport.PotpisFakture(SumaryBand, bandW, ry2, "PRIMIO", "PRIMIO");
}

#region Overrides
protected override void printDoc_PrintPage(object Sender, PrintPageEventArgs ev)
{
bandY = ev.MarginBounds.Top;
strFormat.FormatFlags = StringFormatFlags.NoWrap;

pageNo ++;
Strana.Text = "Stranica : " + pageNo.ToString();

// Ispis zaglavlja računa
DrawBand(PageHeader, ev);

lineY = bandY; // kolone idu do margine

// Indentovanje kolona
DrawBand(ColumnHeader, ev);

// Priprema reda tablice i ispis
int vlimit = ev.MarginBounds.Height - (PageFooter.Height + 4);

// rowsProcessed carries over between PrintPage calls, so each page resumes at the first row not
// yet printed.
for ( int ix = rowsProcessed; ix <= rowsCount; ix++ )
  {
  // Treba za PrintSerial
  rowPos = ix;

  // 1. Visina DetailBand-a ostaje korisnička
  // 2. NazivArtikla se sprema u niz za viselinijski unos
  // 3. Propisuje se visina niza - broj redova

  // Provjera visine reda
  string svim = dataView[rowPos]["NAZIVPR"].ToString();
  // The detail band grows to fit each name and is restored after drawing, so every row is measured
  // from zero.
  int DHeightTemp = DetailBand.Height; // zapamti staru visinu

  string[] RedoviSvim = svim.Split("\n".ToCharArray()); // redovi naziva

  // Labels[1] is the Naziv column; its width sets where names wrap.
  ReportLabel rlSvim = DetailBand.Labels[1]; // label naziva u detalju primke
  SizeF LayoutAreaSvim = new SizeF(rlSvim.Width, 0); // sirina Labela, visina bez ogranicenja
  DetailBand.Height = 0; // reset DetailBanda

  int CharactersFittedSvim, LinesFilledSvim;
  int j;

  // Visim redovnih naziva
  for ( j = 0; j < RedoviSvim.Length; j++ ) // po elementima niza
    {
    ev.Graphics.MeasureString(RedoviSvim[j], DetailBand.Font, LayoutAreaSvim, new StringFormat(), out CharactersFittedSvim, out LinesFilledSvim);

    int redoPuniP = (int) ev.Graphics.MeasureString(RedoviSvim[j], DetailBand.Font).Height; // visina jednog reda

    // Paragraph height is one line height times the wrapped lines. Example: a line height of 19
    // and 3 lines gives 57. Each "\n" part is measured and added.
    redoPuniP *= LinesFilledSvim; // visina cijelog paragrafa

    DetailBand.Height += redoPuniP; // cijeli niz
    }

  // Expands all labels that have printed in detail-band
  foreach ( ReportLabel l in DetailBand.Labels ) l.Height = DetailBand.Height;

  DrawBand(DetailBand, ev);
  DetailBand.Height = DHeightTemp; // stara visina
  rowsProcessed ++;

  // After the last row, no further page is requested.
  if ( rowsProcessed > rowsCount ) // nema redova u dataView
    {
    ev.HasMorePages = false;
    break;
    }

  ev.HasMorePages = true;

  // The check runs after drawing, so a row is never split across pages.
  if ( bandY > vlimit ) break; // puna stranica
  }

// Gotova realizacija dataView-a
if ( ev.HasMorePages )
  {
  // Pages that are not the last get only the page footer. The summary prints only once every row
  // has been printed.
  DrawBand(PageFooter, ev);
  return;
  }

// Sumary nakon uspješne realizacije dataView-a
// Račun fakturira (fizičko sumiranje ) se ne štampa na nepotpunom skupu
if (sumaryIdent) { DrawBand(PageFooter, ev); return; }
DrawBand(SumaryBand, ev);
}

#endregion
}

}
