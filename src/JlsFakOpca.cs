/*
 * Runs a posting dialog derived from Ifa2Fak: on load it fills the customer table, sets Broj from
 * the maximum RB in IFA and binds the form, and on posting it writes the header back, calls
 * UpisUGk and may send the invoice.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Altetro
{
public class JlsFakOpca : Ifa2Fak
{
#region Constructor & RUN
private TKfa TK;
public JlsFakOpca()
{
TK = new TKfa();
Ifa = new DataView(TK.Table);
}
[STAThread]
public static DialogResult Run()
{ JlsFakOpca JlsFakOpcaFrm = new JlsFakOpca();
  return JlsFakOpcaFrm.ShowDialog();
}
#endregion

#region Load & Init
protected override void Ifa2Fak_Load(object sender, EventArgs e)
{
tKupci.Da.Fill(tKupci.Table);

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
// A zero amount only shows a message, so nothing is saved.
if ( IZNOS.Value == 0 )
{
Javi.Poruka("JLSIFAKOPA1");
return;
}

// Distribucija 
drv["SIFRA"] = 9;

// Ending the edit first lets the update below see the changed row.
drv.EndEdit();

// Update Ifa
TK.Da.Update(TK.Table);

UpisUGk();

// Delivery runs only when TipDostave is above 1, after saving.
if ( xRac.TipDostave > 1 )
  // Dostava racuna fakxml formatu
  Dostava.Faktura(xRac, Racline, Porez);

Close();
}
#endregion
}
}
