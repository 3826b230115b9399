namespace Altetro
{
  /// <summary>
  /// Column names and captions of the communal invoice forms (JlsFakAuto, JlsFakRep,
  /// JlsFakStorno): the invoice row (Kfa), its lines, and the customer rows listed for billing.
  /// </summary>
  public static class Rm
  {
    public const string Broj = "Broj";
    public const string Sifra = "Sifra";
    public const string VrstaFakture = "Vrsta";
    // The extended property of the type column that holds the type names (JlsFak reads the same).
    public const string Uvjet = "ArrayList";
    public const string DatumIzdavanja = "DATUM";
    public const string RokPlacanja = "VALUTA";
    public const string SifFakture = "Broj";
    public const string Za_dobiti = "Za_dobiti";
    public const string Zabiljezi = "Zabiljezi";
    public const string KpNaziv = "Naziv";
    public const string KpUlica = "Ulica";
    public const string KpPosta = "Mjesto";
    public const string Iznos = "IZNOS";
    public const string Stopa = "IZNOS";
    public const string Opis = "OPIS";
    public const string RedBroj = "R.br.";
    public const string Kolicina = "Kolicina";
  }

  /// <summary>Settings keys (MGlobal) of the payment terms of invoices, and their default.</summary>
  public static class Tcp
  {
    public const string Vr0rn = "DAN_VALUTA";
    public const string Roba0rn = "DAN_OD_RAD";
    public const string RnPla = "8";
  }

  /// <summary>Names of control properties used in bindings.</summary>
  public static class KProp
  {
    public const string SelectedValue = "SelectedValue";
  }

  /// <summary>Column names and texts of the grant (dotacija) slip, DotBonova.</summary>
  public static class S
  {
    public const string OIB = "OIB";
    public const string IZNOS = "IZNOS";
    public const string DATUM = "DATUM";
    public const string UPLATA = "Uplata br. ";
    public const string DOTACIJE = "Dotacije";
  }

  /// <summary>Values of the grant slip (DotBonova).</summary>
  public static class Constants
  {
    // The municipality code given to a new entry.
    public const string Cap = "0";
    // The last order number given on a grant slip (kept in the entry's TIP).
    public const string DotBonovaPath = "SELECT COALESCE(MAX(TIP), 0) FROM KORISNIK";
  }

  /// <summary>The kinds of invoice that KomData.ZatvoriRac can close.</summary>
  public enum OznVrRac
  {
    urInt = 1,
    kfa = 2
  }

  /// <summary>Column names of invoice lines (Racline) used by Ifa2Fak.</summary>
  public static class TRacline
  {
    public const string Poz = "Poz";
    public const string Sifra = "Sifra";
    public const string Kolic = "Kol";
    public const string Naziv = "Naziv";
  }

  /// <summary>The help page of the payment orders (HubVir).</summary>
  public static class MID
  {
    public const string VIR = "VIR";
  }

  /// <summary>Separators.</summary>
  public static class fs
  {
    // Several IBANs in one setting are joined by a comma.
    public const string ZARAZ = ",";
  }

  /// <summary>Column names of the payment orders table (VIR), TVir.</summary>
  public static class ColumnName
  {
    public const string ID = "ID";
    public const string DATUM = "DATUM";
    public const string IZNOS = "IZNOS";
    public const string IBAN = "IBAN";
    public const string OPIS = "OPIS";
    public const string OZNAKA = "OZNAKA";
    public const string MODEL2 = "MODEL2";
    public const string MODELPB = "MODELPB";
    public const string KNTRN = "KNTRN";
    public const string NKNTR = "NKNTR";
    public const string NAZIVKNTR = "NAZIVKNTR";
    public const string F2 = "F2";
    public const string FIL = "FIL";
  }
}
