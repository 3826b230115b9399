/*
 * Holds program-wide settings as static fields, whose defaults are set once when the type is
 * initialized, and two helpers that build data from them. KontniPlan fills the parallel arrays Kpl
 * and KplNaziv with a code and a name for each slot. Registracija assembles a registration text
 * from RegSud, RegMBS and RegKapital. It adds the accounts listed in Iban, each with a bank name
 * from MBanka.GetNaziv, and then Direktor.
 */
namespace Altetro
{
using a;
using System;
using System.Text;

public partial class User {
  public static string
    Oznaka = q.킯킜(),
    Server = q.탉킻(),
    DataBase = q.탉킁(),
    CfgFile = q.탉킠(),
    Earhiva = q.탉킯(),
    ImePrograma = q.킙큦(),
    Ime = q.킙큦(),
    Naziv = q.킙탇(),
    Ulica = q.킙킏(),
    Mjesto = q.탉탒(),
    Posta = q.탉큳(),
    Grad = q.킙큾(),
    Tel = q.킙탈(),
    Fax = q.킙탐(),
    Email = q.탉탊(),
    MailServer = q.킷킿(),
    Iban = q.탉킼(),
    DefaultIban = q.킙킃(),
    MatBroj = q.탉킆(),
    Oib = q.킙탃(),
    Hzzo = q.탁큽(),
    MIO = q.탁큽(),
    Direktor = q.탉큷(),
    Porezna = q.킙큵(),
    Opcina = q.킙큯(),
    Zupanija = q.탉큨();
  public static int
    PdvObracun = 1,
    PdvPeriod = 0;
  public static String
    RegSud = q.킷큗(),
    RegMBS = q.킷킗(),
    RegKapital = q.킷킑(),
    Djelatnost = q.킙킂();
  public static int ImaSkladiste = -1;
  public static String
    LimitDate = q.킼탒();
  public static bool
    ReadOnly = false,
    AutoUpdate = false;
  public static int MultiUser = 0;
  public static bool Valid = true;
  public static string
    Sifra = q.탉킌(),
    Obrada = q.탉킹();
  public static int Nivo = 0;
  public static string
    Op = q.탉탂(),
    OpIme = q.탉탌(),
    OpPrezime = q.탉킀(),
    OpTel = q.킙탈(),
    OpMob = q.탉큭(),
    OpMail = q.탉탊(),
    OpOib = q.킙탃();
  /// <summary>
  /// Datum and Godina are captured when the type is initialized and do not follow the clock
  /// afterwards.
  /// </summary>
  public static DateTime Datum = DateTime.Now;
  public static int Godina = DateTime.Now.Year;
  public static string
    PrviPrvi = q.탉큿(),
    PrviPrvi2 = q.탉킇(),
    KrajGodine = q.탉킦();
  /// <summary>
  /// Both arrays hold 70 entries, all null until KontniPlan runs; it fills from index 1, so index 0
  /// stays null.
  /// </summary>
  public static string[] Kpl = new string[70], KplNaziv = new string[70];
  public static double Pdv = 0.25, Pot = 0.03;
  public static string WebHelp = q.탉큽();
  public static int IspisVirmana = 1;
  public static int Model05 = 1;
  public static string PdfReader = q.탉탋();

  public static bool versionDownload = false;

  public static string Verzija = q.탁큽();

  /// <summary>
  /// Assigns slots by index. Several slots share one code value (17, 26 and 27), and many get the
  /// same q.탁큽() value that Hzzo, MIO and Verzija start with.
  /// </summary>
  public static void KontniPlan() {
    Kpl[1] = q.킡탂(); KplNaziv[1] = q.킡탌();
    Kpl[2] = q.킡킀(); KplNaziv[2] = q.킡큭();
    Kpl[3] = q.킡큿(); KplNaziv[3] = q.킡킇();
    Kpl[4] = q.킡킦(); KplNaziv[4] = q.킡큽();
    Kpl[5] = q.킡탋(); KplNaziv[5] = q.킡킷();
    Kpl[6] = q.킡킙(); KplNaziv[6] = q.킡킺();
    Kpl[7] = q.킡킡(); KplNaziv[7] = q.킡탉();
    Kpl[8] = q.킡킮(); KplNaziv[8] = q.킡탍();
    Kpl[9] = q.킡킅(); KplNaziv[9] = q.킡킸();
    Kpl[10] = q.킡킜(); KplNaziv[10] = q.킡킉();
    Kpl[11] = q.킡킍(); KplNaziv[11] = q.킡킕();
    Kpl[12] = q.킡타(); KplNaziv[12] = q.킡킞();
    Kpl[13] = q.킡큺(); KplNaziv[13] = q.킡큡();
    Kpl[14] = q.킡큲(); KplNaziv[14] = q.킡킰();
    Kpl[15] = q.킡큶(); KplNaziv[15] = q.킡큸();
    Kpl[16] = q.킡킪(); KplNaziv[16] = q.킡클();
    Kpl[17] = q.킡큘(); KplNaziv[17] = q.킡큮();
    Kpl[18] = q.킡큼(); KplNaziv[18] = q.킡탄();
    Kpl[19] = q.킡킱(); KplNaziv[19] = q.킡탓();
    Kpl[20] = q.킡킩(); KplNaziv[20] = q.킡킵();
    Kpl[21] = q.킡킨(); KplNaziv[21] = q.킡킲();
    Kpl[22] = q.킡킬(); KplNaziv[22] = q.킡킽();
    Kpl[23] = q.킡킖(); KplNaziv[23] = q.킡킟();
    Kpl[24] = q.킡큦(); KplNaziv[24] = q.킡탇();
    Kpl[25] = q.탁큽(); KplNaziv[25] = q.탁큽();
    Kpl[26] = q.킡큘(); KplNaziv[26] = q.킡킏();
    Kpl[27] = q.킡큘(); KplNaziv[27] = q.킡큾();
    Kpl[28] = q.탁큽(); KplNaziv[28] = q.탁큽();
    Kpl[29] = q.탁큽(); KplNaziv[29] = q.탁큽();
    Kpl[30] = q.탁큽(); KplNaziv[30] = q.탁큽();
    Kpl[31] = q.탁큽(); KplNaziv[31] = q.탁큽();
    Kpl[32] = q.킡탃(); KplNaziv[32] = q.킡큝();
    Kpl[33] = q.킡탈(); KplNaziv[33] = q.킡킳();
    Kpl[34] = q.킡탐(); KplNaziv[34] = q.킹탕();
    Kpl[35] = q.킡킃(); KplNaziv[35] = q.킡큵();
    Kpl[36] = q.킡큯(); KplNaziv[36] = q.킡킎();
    Kpl[37] = q.킡킂(); KplNaziv[37] = q.킡킚();
    Kpl[38] = q.킡킘(); KplNaziv[38] = q.킡킑();
    Kpl[39] = q.킡킔(); KplNaziv[39] = q.킡킗();
    Kpl[40] = q.탁큽(); KplNaziv[40] = q.탁큽();
    Kpl[41] = q.킡탑(); KplNaziv[41] = q.킡큗();
    Kpl[42] = q.킡큙(); KplNaziv[42] = q.킡킛();
    Kpl[43] = q.킡탏(); KplNaziv[43] = q.킡킢();
    Kpl[44] = q.탁큽(); KplNaziv[44] = q.탁큽();
    Kpl[45] = q.킡킝(); KplNaziv[45] = q.킡킒();
    Kpl[46] = q.킡킣(); KplNaziv[46] = q.킡큥();
    Kpl[47] = q.킡킭(); KplNaziv[47] = q.킡킐();
    Kpl[48] = q.킡킴(); KplNaziv[48] = q.킡큢();
    Kpl[49] = q.킡킿(); KplNaziv[49] = q.킡킧();
    Kpl[50] = q.킡킾(); KplNaziv[50] = q.킡탅();
    Kpl[51] = q.킡킄(); KplNaziv[51] = q.킡킋();
    Kpl[52] = q.킡큜(); KplNaziv[52] = q.킡탕();
    Kpl[53] = q.킡큚(); KplNaziv[53] = q.킡킊();
    Kpl[54] = q.탁큽(); KplNaziv[54] = q.탁큽();
    Kpl[55] = q.탁큽(); Kpl[55] = q.탁큽();
    Kpl[56] = q.킡킓(); KplNaziv[56] = q.킡큱();
    Kpl[57] = q.킡킥(); KplNaziv[57] = q.킡큤();
    Kpl[58] = q.탁큽(); KplNaziv[58] = q.탁큽();
    Kpl[59] = q.탁큽(); KplNaziv[59] = q.탁큽();
    Kpl[60] = q.킡키(); KplNaziv[60] = q.킡큹();
    Kpl[61] = q.킡큪(); KplNaziv[61] = q.킡큻();
    Kpl[62] = q.킡탆(); KplNaziv[62] = q.킡크();
    Kpl[63] = q.킡큞(); KplNaziv[63] = q.킡큛();
    Kpl[64] = q.킡탖(); KplNaziv[64] = q.킡큣();
    Kpl[65] = q.킡탎(); KplNaziv[65] = q.킡큟();
    Kpl[66] = q.킡킈(); KplNaziv[66] = q.킡큩();
    Kpl[67] = q.킡큧(); KplNaziv[67] = q.킡탔();
    Kpl[68] = q.탁큽(); Kpl[69] = q.탁큽(); KplNaziv[69] = q.탁큽();
  }

  /// <summary>
  /// Reads the static fields at call time, so changes made to them after startup appear in the
  /// result.
  /// </summary>
  public static string Registracija() {
    StringBuilder sb = new StringBuilder();
    sb.Append(q.킡킶()+RegSud+q.킡큰()+RegMBS); // registracija tvrtke
    sb.Append(q.킡킫()+RegKapital+q.큫()); // temeljni kapital      
    int i = 0;
    // Iban may list several accounts and is split on every character of q.킻킉(). Split always
    // returns at least one piece, so aBn[0] exists.
    String[] aBn = Iban.Split(q.킻킉().ToCharArray());
    // A first piece shorter than 11 characters is not treated as an account and is skipped by
    // starting at index 1.
    if (aBn[0].Length < 11) i++;
    // The first account gets the q.킡큠() prefix, and the i++ moves the loop past it so later ones
    // get q.킼큤(). With pieces of lengths 5, 21 and 21, piece 0 is skipped, piece 1 gets the first
    // prefix and piece 2 the second. A single short piece yields no account text.
    if (i < aBn.Length)
      sb.Append(q.킡큠()+aBn[i]+q.탁탍() +MBanka.GetNaziv(aBn[i++].Trim()));
    for(int j = i; j < aBn.Length; j++)
      sb.Append(q.킼큤()+aBn[j]+q.탁탍() +MBanka.GetNaziv(aBn[j].Trim()));
    sb.Append(q.탉큫()+Direktor);
    sb.Append(q.탉탁()); // pad reda
    return sb.ToString();
  }
}
}
