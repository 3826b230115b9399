/*
 * Describes the Kfa table for the Firebird data layer: the column list, a key-column list attached
 * as column metadata, and the SQL text and typed parameters for reading, inserting, updating and
 * deleting KFA rows. All of it is set in the constructor on members inherited from BaseDAL.
 * KomData.ZatvoriRac creates one, narrows its SELECT with a WHERE on Broj and Datum, fills Table
 * and writes the changed row back with Update.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
 /// <summary>
 /// Maps the eleven KFA columns to Table; each parameter's source column names one of them, so
 /// renaming a column means changing Polje, the SQL text and every matching parameter together.
 /// </summary>
 [Obfuscation(Exclude = true)]  //for disabling obfuscation on this class
 public class TKfa : BaseDAL
 {
  /// <summary>
  /// Setup runs in a fixed order: table name and columns first, then the key-column metadata that
  /// needs the Id_rac column, then the four commands.
  /// </summary>
  public TKfa()
  {
   Table.TableName = "Kfa";
   // Order here matches the SELECT and INSERT column lists, and each name is also the source
   // column of the parameters below.
   Polje = new string[] { 
 "Broj",
 "Datum",
 "MPId_limpBroj",
 "MPId_logor",
 "ukPPP",
 "Valuta",
 "ukZat",
 "datZat",
 "storno",
 "Id_rac",
 "MPId_kpPsifra"};

   Data.AddTableColumns(Table, Polje);
   // Ten names are stored under "KeyColumns" on the Id_rac column; SifraPos, SifraZap, NazivPos,
   // NazivZap, BrLogor and BrPrimopred are not in Polje, so the list is not limited to this
   // table's columns.
   string[] KeyColumns = { "Id_rac", "MPId_logor", "MPId_limpBroj", "MPId_kpPsifra", "SifraPos", "SifraZap", "NazivPos", "NazivZap", "BrLogor", "BrPrimopred" };
   // Table.Columns["Id_rac"] must exist by now, otherwise the indexer yields null and this call
   // throws; Polje includes Id_rac.
   Table.Columns["Id_rac"].ExtendedProperties.Add("KeyColumns", KeyColumns);

   // Must stay without a WHERE or ORDER BY, because KomData.ZatvoriRac appends " where broj=@Broj
   // and datum=@Datum" to this text.
   SelectCmnd.CommandText = @"SELECT Broj, Datum, MPId_limpBroj, MPId_logor, ukPPP, Valuta, ukZat, datZat, storno, Id_rac, MPId_kpPsifra FROM KFA";
   // Inserts all eleven columns; each placeholder has a parameter of the same name below, taking
   // the Current version of its source column.
   InsertCmnd.CommandText =
  @"INSERT INTO KFA(Broj, Datum, MPId_limpBroj, MPId_logor, ukPPP, Valuta, ukZat, datZat, storno, Id_rac, MPId_kpPsifra) " +
       "VALUES(@Broj, @Datum, @MPId_limpBroj, @MPId_logor, @ukPPP, @Valuta, @ukZat, @datZat, @storno, @Id_rac, @MPId_kpPsifra)";
   // Arguments are name, type, size, direction, nullable flag, precision, scale, source column,
   // row version and value; Broj is sent as a CHAR of 5.
   InsertCmnd.Parameters.Add(new FbParameter("Broj", FbDbType.Char, 5, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Broj", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("Datum", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Datum", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("MPId_limpBroj", FbDbType.Char, 3, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_limpBroj", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("MPId_logor", FbDbType.VarChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_logor", DataRowVersion.Current, null));
   // Only the Double amounts ukPPP and ukZat give precision 13 and scale 2; every other parameter
   // passes 0 for both.
   InsertCmnd.Parameters.Add(new FbParameter("ukPPP", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukPPP", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("Valuta", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Valuta", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("ukZat", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukZat", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("datZat", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datZat", DataRowVersion.Current, null));
   // storno is an Integer; KomData.ZatvoriRac sets it to 1 once the remaining amount is within
   // 0.01.
   InsertCmnd.Parameters.Add(new FbParameter("storno", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "storno", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("Id_rac", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id_rac", DataRowVersion.Current, null));
   InsertCmnd.Parameters.Add(new FbParameter("MPId_kpPsifra", FbDbType.Char, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_kpPsifra", DataRowVersion.Current, null));
   // Sets every column, Id_rac included, and finds the stored row by the Original values of
   // Id_rac, Broj and Datum, so a row whose Broj or Datum was edited in memory still matches the
   // record it was loaded from.
   UpdateCmnd.CommandText =
  "UPDATE KFA SET Broj=@Broj, Datum=@Datum, MPId_limpBroj=@MPId_limpBroj, MPId_logor=@MPId_logor, ukPPP=@ukPPP,  " +
  "Valuta=@Valuta, ukZat=@ukZat, datZat=@datZat, storno=@storno, Id_rac=@Id_rac, MPId_kpPsifra=@MPId_kpPsifra " +
  "WHERE Id_rac=@Original_ID_rac AND Broj=@Original_Broj AND Datum=@Original_Datum";
   // These eleven take the Current version, the values written by the SET list.
   UpdateCmnd.Parameters.Add(new FbParameter("Broj", FbDbType.Char, 5, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Broj", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Datum", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Datum", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("MPId_limpBroj", FbDbType.Char, 3, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_limpBroj", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("MPId_logor", FbDbType.VarChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_logor", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("ukPPP", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukPPP", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Valuta", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Valuta", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("ukZat", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukZat", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("datZat", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datZat", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("storno", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "storno", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Id_rac", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id_rac", DataRowVersion.Current, null));
   UpdateCmnd.Parameters.Add(new FbParameter("MPId_kpPsifra", FbDbType.Char, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_kpPsifra", DataRowVersion.Current, null));
   // The Original_ parameters read the values as loaded or last accepted, not the edited ones;
   // Original_ID_rac is spelled with upper-case ID but its source column is Id_rac.
   UpdateCmnd.Parameters.Add(new FbParameter("Original_Broj", FbDbType.Char, 5, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Broj", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_Datum", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Datum", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_MPId_limpBroj", FbDbType.Char, 3, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_limpBroj", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_MPId_logor", FbDbType.VarChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_logor", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_ukPPP", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukPPP", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_Valuta", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Valuta", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_ukZat", FbDbType.Double, 8, ParameterDirection.Input, false, ((System.Byte)(13)), ((System.Byte)(2)), "ukZat", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_datZat", FbDbType.Date, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "datZat", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_storno", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "storno", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_ID_rac", FbDbType.Integer, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Id_rac", DataRowVersion.Original, null));
   UpdateCmnd.Parameters.Add(new FbParameter("Original_MPId_kpPsifra", FbDbType.Char, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MPId_kpPsifra", DataRowVersion.Original, null));
   // Deletes by the same three-column match as the update; every parameter reads the Original
   // version, since a deleted row has no Current values.
   DeleteCmnd.CommandText = "DELETE FROM KFA WHERE Id_rac=@Original_ID_rac AND Broj=@Original_Broj AND Datum=@Original_Datum";
   // Same name, type, size and source column as the matching Original_ update parameter.
   DeleteCmnd.Parameters.Add(new FbParameter("Original_Broj", FbDbType.Char, 5, ParameterDirection.Input, false, (Byte)0, (Byte)0, "Broj", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_Datum", FbDbType.Date, 8, ParameterDirection.Input, false, (Byte)0, (Byte)0, "Datum", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_MPId_limpBroj", FbDbType.Char, 3, ParameterDirection.Input, false, (Byte)0, (Byte)0, "MPId_limpBroj", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_MPId_logor", FbDbType.VarChar, 40, ParameterDirection.Input, false, (Byte)0, (Byte)0, "MPId_logor", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_ukPPP", FbDbType.Double, 8, ParameterDirection.Input, false, (Byte)13, (Byte)2, "ukPPP", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_Valuta", FbDbType.Date, 8, ParameterDirection.Input, false, (Byte)0, (Byte)0, "Valuta", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_ukZat", FbDbType.Double, 8, ParameterDirection.Input, false, (Byte)13, (Byte)2, "ukZat", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_datZat", FbDbType.Date, 8, ParameterDirection.Input, false, (Byte)0, (Byte)0, "datZat", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_storno", FbDbType.Integer, 4, ParameterDirection.Input, false, (Byte)0, (Byte)0, "storno", DataRowVersion.Original, null));
   DeleteCmnd.Parameters.Add(new FbParameter("Original_ID_rac", FbDbType.Integer, 4, ParameterDirection.Input, false, (Byte)0, (Byte)0, "Id_rac", DataRowVersion.Original, null));
   // Last of eleven delete parameters, one per Polje column, matching the update's Original_ set
   // in name and order.
   DeleteCmnd.Parameters.Add(new FbParameter("Original_MPId_kpPsifra", FbDbType.Char, 2, ParameterDirection.Input, false, (Byte)0, (Byte)0, "MPId_kpPsifra", DataRowVersion.Original, null));
  }
 }
}
