/*
 * Sets up the data access for the table named by IME_TABLICE on Firebird. The constructor names
 * the in-memory table and registers its 48 columns. It hangs fixed string lists on some of them
 * and fills in the text and parameters of the select, insert, update and delete commands inherited
 * from BaseDAL. All of these reuse the same column-name constants in one fixed order, so the
 * column list, the four SQL strings and the three parameter sets must change together. Insert
 * binds each column to the row's Current value and delete binds each to its Original value. Update
 * sets Current values and matches the Original value in every column, so a row changed elsewhere
 * since it was read is left untouched. The constructor itself executes none of the commands.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Reflection;

namespace Altetro
{
    [Obfuscation(Exclude = true)]
    public partial class TRadnik : BaseDAL
    {
        /// <summary>
        /// The order of steps matters. Table is named and given its columns first, because the
        /// Katalog steps index Table.Columns by name. An unknown name there yields null, and the
        /// following ExtendedProperties access would throw a NullReferenceException. The SQL
        /// section only reads the name constants and the command objects, so it does not depend on
        /// the Katalog step. Within it, each command's text and its parameter list belong together
        /// and must name the same placeholders.
        /// </summary>
        public TRadnik()
        {
            #region Inizijalizacija
            // Gives the DataTable the same name the SQL statements below use, so the in-memory
            // table and the database table are referred to by one constant.
            Table.TableName = IME_TABLICE;
            // Polje lists 48 column names in a fixed order. The INSERT column list, its VALUES
            // list, the UPDATE SET list, both WHERE clauses and the three parameter lists all
            // repeat this order. Adding, removing or renaming a column means editing every one of
            // those places. Otherwise the command text and its parameters stop describing the same
            // set of columns.
            Polje = new string[]{KOD,BROJ_KARTICE,PASSWORD,ZAPOSLEN,PREZIME_IME,KUCNI_TEL,
				ULICA,MJESTO,E_POSTA,DATUM_RODJ_SQLDB,MJESTO_ROD,BROJ_CLAN,
				SPOL,BURZA,UGOVOR_BR,OSNOVNO_PLACA,MB,PLACA_OD,BANKA,VRSTA_UGOVORA,
				E_BANKA,ZIRO_RACUN,BONUS_SATI,BROJ_OSIGURANJA,PREDNOST,PREKVALIFIKACIJA,KODJ_KARTICE,SMJENA,ORG_JEDINICA,STRUCNA_SPREMA,
				VOZACKA_DOZVOLA,KOD_SKLADISTA,CJENIK_PRODAJA,KOD_JEDINICE,ODJEL,
				NADREDJENI,LICE_ZA_RAD,BOLNICKI,PRAZNIC,IMA_PRAVO_RADA,MIN_RSTR_SAT,
				MAX_RSTR_SAT,NEPRESTANI_RAD,MAX_RSTR_TJ,MIN_PAUZA,STATUS_SKLADISTA,SIFRA_ZANIMANJA,STATUS_RADNIKA};
            // Hands the table and the name list to Data.AddTableColumns. The Katalog assignments
            // below index Table.Columns by these same names, so they rely on this call having
            // created a column for each of them.
            Data.AddTableColumns(Table, Polje);

            #region ExtendedProperties
            // Each Katalog value is a plain string array stored under the key "Katalog" in one
            // column's ExtendedProperties. Code that reads the key gets the array itself, with its
            // entries in the order written here. ExtendedProperties is a Hashtable-based
            // PropertyCollection, so adding "Katalog" a second time to the same column throws an
            // ArgumentException.
            string[] katKomb = { "prijave", "protabmu" };
            // The column is chosen by the constant in the indexer, not by the array variable's
            // name. Moving a list to another column only means changing this index.
            Table.Columns[PLACA_OD].ExtendedProperties.Add("Katalog", katKomb);

            // Six entries, kept in this order; the letters are stored exactly as written,
            // including the one with a caron.
            string[] katSpr = { "VSS", "VŠS", "SSS", "KV", "NKV", "PKV" };
            // Attaches the six-entry list to the BANKA column under the same "Katalog" key used
            // for every list in this block.
            Table.Columns[BANKA].ExtendedProperties.Add("Katalog", katSpr);

            // The third entry is an empty string, so an empty choice is part of this list as a
            // real item. A reader of the list sees three values, not two.
            string[] katBur = { "N", "Da", "" };
            // Attaches the three-entry list to VRSTA_UGOVORA.
            Table.Columns[VRSTA_UGOVORA].ExtendedProperties.Add("Katalog", katBur);

            // Six entries that differ in letter case and length. They are not normalized, so a
            // comparison against them behaves as an ordinal string match unless the reader chooses
            // otherwise. One entry is again an empty string.
            string[] katSta = { "da", "ne", "", "D", "N", "ostalo" };
            // Attaches the six-entry list to STATUS_RADNIKA.
            Table.Columns[STATUS_RADNIKA].ExtendedProperties.Add("Katalog", katSta);

            // Three entries, kept in the order written.
            string[] katD2dan = { "prvi", "drugi", "treći" };
            // Attaches the three-entry list to SMJENA.
            Table.Columns[SMJENA].ExtendedProperties.Add("Katalog", katD2dan);

            // Four entries. Some contain spaces and a slash, so a reader that splits or trims
            // values would change them.
            string[] katOd = { "OP/S UPRAVA", "PRODAVAONICE", "NADZOR", "BONUS" };
            // Attaches the four-entry list to ORG_JEDINICA.
            Table.Columns[ORG_JEDINICA].ExtendedProperties.Add("Katalog", katOd);

            // Two single-letter entries.
            string[] katSpl = { "M", "Ž" };
            // Attaches the two-entry list to BONUS_SATI.
            Table.Columns[BONUS_SATI].ExtendedProperties.Add("Katalog", katSpl);

            // Ten entries, the digits 0 through 9 as strings rather than integers, so a reader
            // compares text, not numbers.
            string[] katRaz = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            // katRaz is one array instance. This line and the next store the same reference on two
            // columns, so changing an element through one column's property changes what the other
            // column returns.
            Table.Columns[KODJ_KARTICE].ExtendedProperties.Add("Katalog", katRaz);
            // Second use of the shared katRaz array. Both KODJ_KARTICE and PREKVALIFIKACIJA now
            // hold one reference.
            Table.Columns[PREKVALIFIKACIJA].ExtendedProperties.Add("Katalog", katRaz);
            #endregion
            #endregion Inizijalizacija

            #region SQL
            // SelectCmnd reads all employees; the forms filter and sort them in their views.
            SelectCmnd.CommandText = "SELECT * FROM " + IME_TABLICE;
            // Builds the INSERT from the same constants as Polje. Every column name goes into the
            // column list, and the same name prefixed with @ goes into VALUES, in identical order.
            // If a constant's value were ABC, the text would contain ABC in the list and @ABC in
            // the VALUES clause. A column missing from one list but present in the other would
            // leave the statement with unequal column and value counts.
            InsertCmnd.CommandText = "INSERT INTO " + IME_TABLICE +" (" +
				KOD + "," + BROJ_KARTICE + "," + PASSWORD + "," + ZAPOSLEN + "," + PREZIME_IME + "," + KUCNI_TEL + "," +
				ULICA + "," + MJESTO + "," + E_POSTA + "," + DATUM_RODJ_SQLDB + "," + MJESTO_ROD + "," + BROJ_CLAN + "," +
				SPOL + "," + BURZA + "," + UGOVOR_BR + "," + OSNOVNO_PLACA + "," + MB + "," + PLACA_OD + "," + BANKA + "," + VRSTA_UGOVORA + "," +
				E_BANKA + "," + ZIRO_RACUN + "," + BONUS_SATI + "," + BROJ_OSIGURANJA + "," + PREDNOST + "," + PREKVALIFIKACIJA + "," + KODJ_KARTICE + "," + SMJENA + "," + ORG_JEDINICA + "," + STRUCNA_SPREMA + "," +
				VOZACKA_DOZVOLA + "," + KOD_SKLADISTA + "," + CJENIK_PRODAJA + "," + KOD_JEDINICE + "," + ODJEL + "," +
				NADREDJENI + "," + LICE_ZA_RAD + "," + BOLNICKI + "," + PRAZNIC + "," + IMA_PRAVO_RADA + "," + MIN_RSTR_SAT + "," +
				MAX_RSTR_SAT + "," + NEPRESTANI_RAD + "," + MAX_RSTR_TJ + "," + MIN_PAUZA + "," + STATUS_SKLADISTA + "," + SIFRA_ZANIMANJA + "," + STATUS_RADNIKA +")" +
				" VALUES (@" + KOD + ",@" + BROJ_KARTICE + ",@" + PASSWORD + ",@" + ZAPOSLEN + ",@" + PREZIME_IME + ",@" + KUCNI_TEL + ",@" +
				ULICA + ",@" + MJESTO + ",@" + E_POSTA + ",@" + DATUM_RODJ_SQLDB + ",@" + MJESTO_ROD + ",@" + BROJ_CLAN + ",@" +
				SPOL + ",@" + BURZA + ",@" + UGOVOR_BR + ",@" + OSNOVNO_PLACA + ",@" + MB + ",@" + PLACA_OD + ",@" + BANKA + ",@" + VRSTA_UGOVORA + ",@" +
				E_BANKA + ",@" + ZIRO_RACUN + ",@" + BONUS_SATI + ",@" + BROJ_OSIGURANJA + ",@" + PREDNOST + ",@" + PREKVALIFIKACIJA + ",@" + KODJ_KARTICE + ",@" + SMJENA + ",@" + ORG_JEDINICA + ",@" + STRUCNA_SPREMA + ",@" +
				VOZACKA_DOZVOLA + ",@" + KOD_SKLADISTA + ",@" + CJENIK_PRODAJA + ",@" + KOD_JEDINICE + ",@" + ODJEL + ",@" +
				NADREDJENI + ",@" + LICE_ZA_RAD + ",@" + BOLNICKI + ",@" + PRAZNIC + ",@" + IMA_PRAVO_RADA + ",@" + MIN_RSTR_SAT + ",@" +
				MAX_RSTR_SAT + ",@" + NEPRESTANI_RAD + ",@" + MAX_RSTR_TJ + ",@" + MIN_PAUZA + ",@" + STATUS_SKLADISTA + ",@" + SIFRA_ZANIMANJA + ",@" + STATUS_RADNIKA +")";

            // Add Insert parameters.
            InsertCmnd.Parameters.Add(new FbParameter(KOD, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, KOD, DataRowVersion.Current, null));
            // Every insert parameter reads the Current version of its source column. An added
            // DataRow has no Original version, so Current is the only version that can be read for
            // a new row. A DBNull in the row goes to the database as SQL NULL.
            InsertCmnd.Parameters.Add(new FbParameter(BROJ_KARTICE, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, BROJ_KARTICE, DataRowVersion.Current, null));
            // VarChar with size 30. The size here is the length the parameter declares; the other
            // string parameters below declare their own lengths in the same way.
            InsertCmnd.Parameters.Add(new FbParameter(PASSWORD, FbDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, PASSWORD, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(ZAPOSLEN, FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, ZAPOSLEN, DataRowVersion.Current, null));
            // Same pattern as the lines around it: the first and the eighth arguments both name
            // the column. The parameter therefore matches its @ placeholder and takes its value
            // from the DataRow column of the same name.
            InsertCmnd.Parameters.Add(new FbParameter(PREZIME_IME, FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, PREZIME_IME, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(KUCNI_TEL, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, KUCNI_TEL, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(ULICA, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, ULICA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MJESTO, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, MJESTO, DataRowVersion.Current, null));
            // The Double parameters carry precision 13 and scale 2. The constants go through
            // Decimal.ToByte, and 13 and 2 both fit in a byte, so the conversion cannot overflow.
            InsertCmnd.Parameters.Add(new FbParameter(E_POSTA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), E_POSTA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(DATUM_RODJ_SQLDB, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), DATUM_RODJ_SQLDB, DataRowVersion.Current, null));
            // A Date parameter; the row value for this column is sent as a date, or as NULL when
            // the row holds DBNull.
            InsertCmnd.Parameters.Add(new FbParameter(MJESTO_ROD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, MJESTO_ROD, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(BROJ_CLAN, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), BROJ_CLAN, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(SPOL, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, SPOL, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(BURZA, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, BURZA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(UGOVOR_BR, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, UGOVOR_BR, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(OSNOVNO_PLACA, FbDbType.VarChar, 40, ParameterDirection.Input, false, 0, 0, OSNOVNO_PLACA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MB, FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, MB, DataRowVersion.Current, null));
            // A 4-byte Integer parameter. A value in the DataRow column must be convertible to a
            // 32-bit integer when the command runs.
            InsertCmnd.Parameters.Add(new FbParameter(PLACA_OD, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PLACA_OD, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(BANKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BANKA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(VRSTA_UGOVORA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, VRSTA_UGOVORA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(E_BANKA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, E_BANKA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(ZIRO_RACUN, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, ZIRO_RACUN, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(BONUS_SATI, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BONUS_SATI, DataRowVersion.Current, null));
            // Char with size 15. The same 15 appears for this column in the update and delete
            // parameter lists further down.
            InsertCmnd.Parameters.Add(new FbParameter(BROJ_OSIGURANJA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, BROJ_OSIGURANJA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(PREDNOST, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, PREDNOST, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(PREKVALIFIKACIJA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PREKVALIFIKACIJA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(KODJ_KARTICE, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, KODJ_KARTICE, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(SMJENA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, SMJENA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(ORG_JEDINICA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, ORG_JEDINICA, DataRowVersion.Current, null));
            // The shortest string parameter in the insert, declared with size 2.
            InsertCmnd.Parameters.Add(new FbParameter(STRUCNA_SPREMA, FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, STRUCNA_SPREMA, DataRowVersion.Current, null));
            // Another Double with precision 13 and scale 2; its update and delete counterparts use
            // the same settings.
            InsertCmnd.Parameters.Add(new FbParameter(VOZACKA_DOZVOLA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), VOZACKA_DOZVOLA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(KOD_SKLADISTA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, KOD_SKLADISTA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(CJENIK_PRODAJA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, CJENIK_PRODAJA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(KOD_JEDINICE, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, KOD_JEDINICE, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(ODJEL, FbDbType.Char, 10, ParameterDirection.Input, false, 0, 0, ODJEL, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(NADREDJENI, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, NADREDJENI, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(LICE_ZA_RAD, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, LICE_ZA_RAD, DataRowVersion.Current, null));
            // Char with size 20; the declared size matches the entries for this column in the
            // other two commands.
            InsertCmnd.Parameters.Add(new FbParameter(BOLNICKI, FbDbType.Char, 20, ParameterDirection.Input, false, 0, 0, BOLNICKI, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(PRAZNIC, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, PRAZNIC, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(IMA_PRAVO_RADA, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, IMA_PRAVO_RADA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MIN_RSTR_SAT, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_RSTR_SAT, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MAX_RSTR_SAT, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_SAT, DataRowVersion.Current, null));
            // Date parameter, bound like the other date columns to the row's Current value.
            InsertCmnd.Parameters.Add(new FbParameter(NEPRESTANI_RAD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, NEPRESTANI_RAD, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MAX_RSTR_TJ, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_TJ, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(MIN_PAUZA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_PAUZA, DataRowVersion.Current, null));
            // VarChar with size 11; the update and delete lists repeat this size for the column.
            InsertCmnd.Parameters.Add(new FbParameter(STATUS_SKLADISTA, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, STATUS_SKLADISTA, DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter(SIFRA_ZANIMANJA, FbDbType.Char, 12, ParameterDirection.Input, false, 0, 0, SIFRA_ZANIMANJA, DataRowVersion.Current, null));
            // Last of the 48 insert parameters, closing the list in the same position
            // STATUS_RADNIKA has in Polje and in the INSERT text. No Original-version parameters
            // exist for the insert, because a new row has nothing to compare against.
            InsertCmnd.Parameters.Add(new FbParameter(STATUS_RADNIKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, STATUS_RADNIKA, DataRowVersion.Current, null));

            // SET assigns every column, KOD included, from @name placeholders. WHERE requires
            // every column to still equal its @ORIG_ value, using IS NOT DISTINCT FROM so that a
            // column that was NULL when read still matches a NULL in the database. Plain = would
            // give unknown for NULL and skip the row. If another session changed any one column
            // after the read, no row matches and zero rows are affected. If two rows are identical
            // in all 48 columns, both match and both are updated.
            UpdateCmnd.CommandText = "UPDATE "+IME_TABLICE+ " SET "+
				KOD+"=@"+KOD+"," + BROJ_KARTICE +"=@"+BROJ_KARTICE+"," + PASSWORD +"=@"+PASSWORD+"," + ZAPOSLEN +"=@"+ZAPOSLEN+"," + PREZIME_IME +"=@"+PREZIME_IME+","+KUCNI_TEL +"=@"+KUCNI_TEL+"," +
				ULICA + "=@" + ULICA + "," + MJESTO + "=@" + MJESTO + "," + E_POSTA + "=@" + E_POSTA+"," + DATUM_RODJ_SQLDB + "=@" + DATUM_RODJ_SQLDB + "," + MJESTO_ROD + "=@" + MJESTO_ROD + "," + BROJ_CLAN + "=@" + BROJ_CLAN + "," +
				SPOL + "=@" + SPOL + "," + BURZA + "=@" + BURZA + "," + UGOVOR_BR + "=@" + UGOVOR_BR + "," + OSNOVNO_PLACA + "=@" + OSNOVNO_PLACA + "," + MB + "=@" + MB + "," + PLACA_OD + "=@" + PLACA_OD + "," + BANKA + "=@" + BANKA + "," + VRSTA_UGOVORA + "=@" + VRSTA_UGOVORA + "," +
				E_BANKA + "=@" + E_BANKA + "," + ZIRO_RACUN + "=@" + ZIRO_RACUN + "," + BONUS_SATI + "=@" + BONUS_SATI + "," + BROJ_OSIGURANJA + "=@" + BROJ_OSIGURANJA + "," + PREDNOST + "=@" + PREDNOST + "," + PREKVALIFIKACIJA + "=@" + PREKVALIFIKACIJA + "," + KODJ_KARTICE + "=@" + KODJ_KARTICE + "," + SMJENA + "=@" + SMJENA + "," + ORG_JEDINICA + "=@" + ORG_JEDINICA + "," + STRUCNA_SPREMA + "=@" + STRUCNA_SPREMA + "," +
				VOZACKA_DOZVOLA +"=@"+VOZACKA_DOZVOLA+"," + KOD_SKLADISTA +"=@"+KOD_SKLADISTA+"," + CJENIK_PRODAJA +"=@"+CJENIK_PRODAJA+"," + KOD_JEDINICE +"=@"+KOD_JEDINICE+"," + ODJEL +"=@"+ODJEL+"," +
				NADREDJENI +"=@"+NADREDJENI+"," + LICE_ZA_RAD+"=@" + LICE_ZA_RAD + "," + BOLNICKI +"=@" + BOLNICKI + "," + PRAZNIC +"=@" + PRAZNIC + "," + IMA_PRAVO_RADA +"=@" + IMA_PRAVO_RADA + "," + MIN_RSTR_SAT + "=@" + MIN_RSTR_SAT + "," +
				MAX_RSTR_SAT + "=@" + MAX_RSTR_SAT + "," + NEPRESTANI_RAD + "=@" + NEPRESTANI_RAD  + "," + MAX_RSTR_TJ + "=@" + MAX_RSTR_TJ  + "," + MIN_PAUZA + "=@" + MIN_PAUZA + "," + STATUS_SKLADISTA +"=@" + STATUS_SKLADISTA + "," + SIFRA_ZANIMANJA + "=@" + SIFRA_ZANIMANJA + "," + STATUS_RADNIKA + "=@" + STATUS_RADNIKA +
                " WHERE " +
	            KOD+" IS NOT DISTINCT FROM "+"@"+ORIG_KOD+" AND " + BROJ_KARTICE +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_KARTICE+" AND " + PASSWORD +" IS NOT DISTINCT FROM "+"@"+ORIG_PASSWORD+" AND " + ZAPOSLEN +" IS NOT DISTINCT FROM "+"@"+ORIG_ZAPOSLEN+" AND " + PREZIME_IME +" IS NOT DISTINCT FROM "+"@"+ORIG_PREZIME_IME+" AND " + KUCNI_TEL +" IS NOT DISTINCT FROM "+"@"+ORIG_KUCNI_TEL+" AND " +
				ULICA+" IS NOT DISTINCT FROM "+"@"+ORIG_ULICA+" AND " + MJESTO +" IS NOT DISTINCT FROM "+"@"+ORIG_MJESTO+" AND " + E_POSTA +" IS NOT DISTINCT FROM "+"@"+ORIG_E_POSTA+" AND " + DATUM_RODJ_SQLDB +" IS NOT DISTINCT FROM "+"@"+ORIG_DATUM_RODJ_SQLDB+" AND " + MJESTO_ROD +" IS NOT DISTINCT FROM "+"@"+ORIG_MJESTO_ROD+" AND " + BROJ_CLAN +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_CLAN+" AND " +
				SPOL +" IS NOT DISTINCT FROM "+"@"+ORIG_SPOL+" AND " + BURZA +" IS NOT DISTINCT FROM "+"@"+ORIG_BURZA+" AND " + UGOVOR_BR +" IS NOT DISTINCT FROM "+"@"+ORIG_UGOVOR_BR+" AND " + OSNOVNO_PLACA +" IS NOT DISTINCT FROM "+"@"+ORIG_OSNOVNO_PLACA+" AND " + MB +" IS NOT DISTINCT FROM "+"@"+ORIG_MB+" AND " + PLACA_OD +" IS NOT DISTINCT FROM "+"@"+ORIG_PLACA_OD+" AND " + BANKA +" IS NOT DISTINCT FROM "+"@"+ORIG_BANKA+" AND " + VRSTA_UGOVORA +" IS NOT DISTINCT FROM "+"@"+ORIG_VRSTA_UGOVORA+" AND " +
				E_BANKA +" IS NOT DISTINCT FROM "+"@"+ORIG_E_BANKA+" AND " + ZIRO_RACUN +" IS NOT DISTINCT FROM "+"@"+ORIG_ZIRO_RACUN+" AND " + BONUS_SATI +" IS NOT DISTINCT FROM "+"@"+ORIG_BONUS_SATI+" AND " + BROJ_OSIGURANJA +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_OSIGURANJA+" AND " + PREDNOST +" IS NOT DISTINCT FROM "+"@"+ORIG_PREDNOST+" AND " + PREKVALIFIKACIJA +" IS NOT DISTINCT FROM "+"@"+ORIG_PREKVALIFIKACIJA+" AND " + KODJ_KARTICE +" IS NOT DISTINCT FROM "+"@"+ORIG_KODJ_KARTICE+" AND " + SMJENA +" IS NOT DISTINCT FROM "+"@"+ORIG_SMJENA+" AND " + ORG_JEDINICA +" IS NOT DISTINCT FROM "+"@"+ORIG_ORG_JEDINICA+" AND " + STRUCNA_SPREMA +" IS NOT DISTINCT FROM "+"@"+ORIG_STRUCNA_SPREMA+" AND " +
				VOZACKA_DOZVOLA +" IS NOT DISTINCT FROM "+"@"+ORIG_VOZACKA_DOZVOLA+" AND " + KOD_SKLADISTA +" IS NOT DISTINCT FROM "+"@" + ORIG_KOD_SKLADISTA + " AND " + CJENIK_PRODAJA + " IS NOT DISTINCT FROM " + "@" + ORIG_CJENIK_PRODAJA + " AND "+ KOD_JEDINICE + " IS NOT DISTINCT FROM " + "@" + ORIG_KOD_JEDINICE + " AND " + ODJEL + " IS NOT DISTINCT FROM " + "@" + ORIG_ODJEL + " AND " +
				NADREDJENI + " IS NOT DISTINCT FROM " + "@" + ORIG_NADREDJENI + " AND " + LICE_ZA_RAD + " IS NOT DISTINCT FROM " + "@" + ORIG_LICE_ZA_RAD + " AND " + BOLNICKI + " IS NOT DISTINCT FROM " + "@" + ORIG_BOLNICKI + " AND " + PRAZNIC + " IS NOT DISTINCT FROM " + "@" + ORIG_PRAZNIC + " AND " + IMA_PRAVO_RADA + " IS NOT DISTINCT FROM " + "@" + ORIG_IMA_PRAVO_RADA + " AND " + MIN_RSTR_SAT + " IS NOT DISTINCT FROM " + "@" + ORIG_MIN_RSTR_SAT + " AND " +
				MAX_RSTR_SAT + " IS NOT DISTINCT FROM " + "@" + ORIG_MAX_RSTR_SAT + " AND " + NEPRESTANI_RAD + " IS NOT DISTINCT FROM " + "@" + ORIG_NEPRESTANI_RAD + " AND " + MAX_RSTR_TJ + " IS NOT DISTINCT FROM " + "@" + ORIG_MAX_RSTR_TJ + " AND " + MIN_PAUZA + " IS NOT DISTINCT FROM " + "@" + ORIG_MIN_PAUZA + " AND " + STATUS_SKLADISTA + " IS NOT DISTINCT FROM " + "@" + ORIG_STATUS_SKLADISTA + " AND " + SIFRA_ZANIMANJA + " IS NOT DISTINCT FROM " + "@" + ORIG_SIFRA_ZANIMANJA + " AND " + STATUS_RADNIKA + " IS NOT DISTINCT FROM " + "@" + ORIG_STATUS_RADNIKA;

			//   Add Update parameters.         
            UpdateCmnd.Parameters.Add(new FbParameter(KOD, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, KOD, DataRowVersion.Current, null));
            // The SET parameters use DataRowVersion.Current, the edited values that will be
            // written. Because the row is found through the Original values in WHERE, a key column
            // such as KOD can itself be changed by this update.
            UpdateCmnd.Parameters.Add(new FbParameter(BROJ_KARTICE, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, BROJ_KARTICE, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(PASSWORD, FbDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, PASSWORD, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ZAPOSLEN, FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, ZAPOSLEN, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(PREZIME_IME, FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, PREZIME_IME, DataRowVersion.Current, null));
            // Current-version VarChar of size 11, paired with an Original-version twin in the
            // block below.
            UpdateCmnd.Parameters.Add(new FbParameter(KUCNI_TEL, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, KUCNI_TEL, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ULICA, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, ULICA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MJESTO, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, MJESTO, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(E_POSTA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), E_POSTA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(DATUM_RODJ_SQLDB, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), DATUM_RODJ_SQLDB, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MJESTO_ROD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, MJESTO_ROD, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BROJ_CLAN, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), BROJ_CLAN, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(SPOL, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, SPOL, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BURZA, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, BURZA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(UGOVOR_BR, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, UGOVOR_BR, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(OSNOVNO_PLACA, FbDbType.VarChar, 40, ParameterDirection.Input, false, 0, 0, OSNOVNO_PLACA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MB, FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, MB, DataRowVersion.Current, null));
            // Integer SET parameter bound to the Current value; its ORIG twin is declared with the
            // same type and size.
            UpdateCmnd.Parameters.Add(new FbParameter(PLACA_OD, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PLACA_OD, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BANKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BANKA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(VRSTA_UGOVORA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, VRSTA_UGOVORA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(E_BANKA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, E_BANKA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ZIRO_RACUN, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, ZIRO_RACUN, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BONUS_SATI, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BONUS_SATI, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BROJ_OSIGURANJA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, BROJ_OSIGURANJA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(PREDNOST, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, PREDNOST, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(PREKVALIFIKACIJA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PREKVALIFIKACIJA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(KODJ_KARTICE, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, KODJ_KARTICE, DataRowVersion.Current, null));
            // Example of the pairing: a row read with SMJENA 1 and edited to 2 sends 2 through
            // this parameter. Its ORIG twin sends 1, so the database row is changed only if it
            // still holds 1.
            UpdateCmnd.Parameters.Add(new FbParameter(SMJENA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, SMJENA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORG_JEDINICA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, ORG_JEDINICA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(STRUCNA_SPREMA, FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, STRUCNA_SPREMA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(VOZACKA_DOZVOLA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), VOZACKA_DOZVOLA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(KOD_SKLADISTA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, KOD_SKLADISTA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(CJENIK_PRODAJA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, CJENIK_PRODAJA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(KOD_JEDINICE, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, KOD_JEDINICE, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ODJEL, FbDbType.Char, 10, ParameterDirection.Input, false, 0, 0, ODJEL, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(NADREDJENI, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, NADREDJENI, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(LICE_ZA_RAD, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, LICE_ZA_RAD, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(BOLNICKI, FbDbType.Char, 20, ParameterDirection.Input, false, 0, 0, BOLNICKI, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(PRAZNIC, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, PRAZNIC, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(IMA_PRAVO_RADA, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, IMA_PRAVO_RADA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MIN_RSTR_SAT, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_RSTR_SAT, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MAX_RSTR_SAT, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_SAT, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(NEPRESTANI_RAD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, NEPRESTANI_RAD, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MAX_RSTR_TJ, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_TJ, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(MIN_PAUZA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_PAUZA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(STATUS_SKLADISTA, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, STATUS_SKLADISTA, DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter(SIFRA_ZANIMANJA, FbDbType.Char, 12, ParameterDirection.Input, false, 0, 0, SIFRA_ZANIMANJA, DataRowVersion.Current, null));
            // Ends the 48 SET parameters. The 48 ORIG parameters that follow bind the same source
            // columns, with the same types and sizes, to the Original version.
            UpdateCmnd.Parameters.Add(new FbParameter(STATUS_RADNIKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, STATUS_RADNIKA, DataRowVersion.Current, null));
			// ORIGINAL
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_KOD, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, KOD, DataRowVersion.Original, null));
            // Each ORIG parameter uses its own ORIG_ name, so it can sit in the same collection as
            // the Current parameter without a name clash. Its source column is still the plain
            // column name, so both parameters read the same DataRow column, just different
            // versions. Type and size must match the Current twin for the comparison to see the
            // same value.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_KARTICE, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, BROJ_KARTICE, DataRowVersion.Original, null));
            // Original-version VarChar of size 30, compared in WHERE against the value currently
            // stored in the database.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PASSWORD, FbDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, PASSWORD, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_ZAPOSLEN, FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, ZAPOSLEN, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PREZIME_IME, FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, PREZIME_IME, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_KUCNI_TEL, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, KUCNI_TEL, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_ULICA, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, ULICA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MJESTO, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, MJESTO, DataRowVersion.Original, null));
            // Original-version Double. The WHERE clause compares it for exact equality, so the
            // database must still hold the identical value for the row to match.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_E_POSTA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), E_POSTA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_DATUM_RODJ_SQLDB, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), DATUM_RODJ_SQLDB, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MJESTO_ROD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, MJESTO_ROD, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_CLAN, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), BROJ_CLAN, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_SPOL, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, SPOL, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BURZA, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, BURZA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_UGOVOR_BR, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, UGOVOR_BR, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_OSNOVNO_PLACA, FbDbType.VarChar, 40, ParameterDirection.Input, false, 0, 0, OSNOVNO_PLACA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MB, FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, MB, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PLACA_OD, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PLACA_OD, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BANKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BANKA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_VRSTA_UGOVORA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, VRSTA_UGOVORA, DataRowVersion.Original, null));
            // Original-version Date; a NULL original matches only a NULL in the database, through
            // IS NOT DISTINCT FROM.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_E_BANKA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, E_BANKA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_ZIRO_RACUN, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, ZIRO_RACUN, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BONUS_SATI, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BONUS_SATI, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_OSIGURANJA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, BROJ_OSIGURANJA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PREDNOST, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, PREDNOST, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PREKVALIFIKACIJA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PREKVALIFIKACIJA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_KODJ_KARTICE, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, KODJ_KARTICE, DataRowVersion.Original, null));
            // Original-version Integer for SMJENA. In the example above it carries 1 while the SET
            // parameter carries 2.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_SMJENA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, SMJENA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_ORG_JEDINICA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, ORG_JEDINICA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_STRUCNA_SPREMA, FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, STRUCNA_SPREMA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_VOZACKA_DOZVOLA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), VOZACKA_DOZVOLA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_KOD_SKLADISTA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, KOD_SKLADISTA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_CJENIK_PRODAJA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, CJENIK_PRODAJA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_KOD_JEDINICE, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, KOD_JEDINICE, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_ODJEL, FbDbType.Char, 10, ParameterDirection.Input, false, 0, 0, ODJEL, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_NADREDJENI, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, NADREDJENI, DataRowVersion.Original, null));
            // Original-version Char of size 15, same declaration as its Current twin.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_LICE_ZA_RAD, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, LICE_ZA_RAD, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_BOLNICKI, FbDbType.Char, 20, ParameterDirection.Input, false, 0, 0, BOLNICKI, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_PRAZNIC, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, PRAZNIC, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_IMA_PRAVO_RADA, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, IMA_PRAVO_RADA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MIN_RSTR_SAT, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_RSTR_SAT, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MAX_RSTR_SAT, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_SAT, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_NEPRESTANI_RAD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, NEPRESTANI_RAD, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MAX_RSTR_TJ, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_TJ, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_MIN_PAUZA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_PAUZA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_STATUS_SKLADISTA, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, STATUS_SKLADISTA, DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_SIFRA_ZANIMANJA, FbDbType.Char, 12, ParameterDirection.Input, false, 0, 0, SIFRA_ZANIMANJA, DataRowVersion.Original, null));
            // Last of the 96 update parameters, 48 Current and 48 Original. When these commands
            // run through a DbDataAdapter, an update that affects zero rows is reported as a
            // concurrency violation (DBConcurrencyException) unless ContinueUpdateOnError is set.
            UpdateCmnd.Parameters.Add(new FbParameter(ORIG_STATUS_RADNIKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, STATUS_RADNIKA, DataRowVersion.Original, null));

            // DELETE has only the WHERE part, the same 48 IS NOT DISTINCT FROM tests as the
            // update. A row is removed only if every column still equals the value read, NULLs
            // included. A row changed elsewhere since the read is kept. Rows identical in all 48
            // columns are all removed together.
            DeleteCmnd.CommandText = "DELETE FROM "+IME_TABLICE+ " WHERE " +
	        //ORIGINAL
	        KOD+" IS NOT DISTINCT FROM "+"@"+ORIG_KOD+" AND "	+ BROJ_KARTICE +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_KARTICE+" AND " + PASSWORD +" IS NOT DISTINCT FROM "+"@"+ORIG_PASSWORD+" AND " + ZAPOSLEN +" IS NOT DISTINCT FROM "+"@"+ORIG_ZAPOSLEN+" AND " + PREZIME_IME +" IS NOT DISTINCT FROM "+"@"+ORIG_PREZIME_IME+" AND " + KUCNI_TEL +" IS NOT DISTINCT FROM "+"@"+ORIG_KUCNI_TEL+" AND " +
	        ULICA+" IS NOT DISTINCT FROM "+"@"+ORIG_ULICA+" AND " + MJESTO +" IS NOT DISTINCT FROM "+"@"+ORIG_MJESTO+" AND " + E_POSTA +" IS NOT DISTINCT FROM "+"@"+ORIG_E_POSTA+" AND " + DATUM_RODJ_SQLDB +" IS NOT DISTINCT FROM "+"@"+ORIG_DATUM_RODJ_SQLDB+" AND " + MJESTO_ROD +" IS NOT DISTINCT FROM "+"@"+ORIG_MJESTO_ROD+" AND " + BROJ_CLAN +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_CLAN+" AND " +
	        SPOL +" IS NOT DISTINCT FROM "+"@"+ORIG_SPOL+" AND " + BURZA +" IS NOT DISTINCT FROM "+"@"+ORIG_BURZA+" AND " + UGOVOR_BR +" IS NOT DISTINCT FROM "+"@"+ORIG_UGOVOR_BR+" AND " + OSNOVNO_PLACA +" IS NOT DISTINCT FROM "+"@"+ORIG_OSNOVNO_PLACA+" AND " + MB +" IS NOT DISTINCT FROM "+"@"+ORIG_MB+" AND " + PLACA_OD +" IS NOT DISTINCT FROM "+"@"+ORIG_PLACA_OD+" AND " + BANKA +" IS NOT DISTINCT FROM "+"@"+ORIG_BANKA+" AND " + VRSTA_UGOVORA +" IS NOT DISTINCT FROM "+"@"+ORIG_VRSTA_UGOVORA+" AND " +
	        E_BANKA +" IS NOT DISTINCT FROM "+"@"+ORIG_E_BANKA+" AND " + ZIRO_RACUN +" IS NOT DISTINCT FROM "+"@"+ORIG_ZIRO_RACUN+" AND " + BONUS_SATI +" IS NOT DISTINCT FROM "+"@"+ORIG_BONUS_SATI+" AND " + BROJ_OSIGURANJA +" IS NOT DISTINCT FROM "+"@"+ORIG_BROJ_OSIGURANJA+" AND " + PREDNOST +" IS NOT DISTINCT FROM "+"@"+ORIG_PREDNOST+" AND " + PREKVALIFIKACIJA +" IS NOT DISTINCT FROM "+"@"+ORIG_PREKVALIFIKACIJA+" AND " + KODJ_KARTICE +" IS NOT DISTINCT FROM "+"@"+ORIG_KODJ_KARTICE+" AND " + SMJENA +" IS NOT DISTINCT FROM "+"@"+ORIG_SMJENA+" AND " + ORG_JEDINICA +" IS NOT DISTINCT FROM "+"@"+ORIG_ORG_JEDINICA+" AND " + STRUCNA_SPREMA +" IS NOT DISTINCT FROM "+"@"+ORIG_STRUCNA_SPREMA+" AND " +
	        VOZACKA_DOZVOLA +" IS NOT DISTINCT FROM "+"@"+ORIG_VOZACKA_DOZVOLA+" AND " + KOD_SKLADISTA +" IS NOT DISTINCT FROM "+"@" + ORIG_KOD_SKLADISTA + " AND " + CJENIK_PRODAJA + " IS NOT DISTINCT FROM " + "@" + ORIG_CJENIK_PRODAJA + " AND " + KOD_JEDINICE + " IS NOT DISTINCT FROM " + "@" + ORIG_KOD_JEDINICE + " AND " + ODJEL + " IS NOT DISTINCT FROM " + "@" + ORIG_ODJEL + " AND " +
	        NADREDJENI + " IS NOT DISTINCT FROM " + "@" + ORIG_NADREDJENI + " AND " + LICE_ZA_RAD + " IS NOT DISTINCT FROM " + "@" + ORIG_LICE_ZA_RAD + " AND " + BOLNICKI + " IS NOT DISTINCT FROM " + "@" + ORIG_BOLNICKI + " AND " + PRAZNIC + " IS NOT DISTINCT FROM " + "@" + ORIG_PRAZNIC + " AND " + IMA_PRAVO_RADA + " IS NOT DISTINCT FROM " + "@" + ORIG_IMA_PRAVO_RADA + " AND " + MIN_RSTR_SAT + " IS NOT DISTINCT FROM " + "@" + ORIG_MIN_RSTR_SAT + " AND " +
	        MAX_RSTR_SAT + " IS NOT DISTINCT FROM " + "@" + ORIG_MAX_RSTR_SAT + " AND " + NEPRESTANI_RAD + " IS NOT DISTINCT FROM " + "@" + ORIG_NEPRESTANI_RAD + " AND " + MAX_RSTR_TJ + " IS NOT DISTINCT FROM " + "@" + ORIG_MAX_RSTR_TJ + " AND " + MIN_PAUZA + " IS NOT DISTINCT FROM " + "@" + ORIG_MIN_PAUZA + " AND " + STATUS_SKLADISTA + " IS NOT DISTINCT FROM " + "@" + ORIG_STATUS_SKLADISTA + " AND " + SIFRA_ZANIMANJA + " IS NOT DISTINCT FROM " + "@" + ORIG_SIFRA_ZANIMANJA + " AND " + STATUS_RADNIKA + " IS NOT DISTINCT FROM " + "@" + ORIG_STATUS_RADNIKA;
            // ORIGINAL
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_KOD, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, KOD, DataRowVersion.Original, null));
            // Delete parameters use only DataRowVersion.Original. A deleted DataRow exposes no
            // Current version, and reading it throws DeletedRowInaccessibleException, so Original
            // is the only version available.
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_KARTICE, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, BROJ_KARTICE, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PASSWORD, FbDbType.VarChar, 30, ParameterDirection.Input, false, 0, 0, PASSWORD, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_ZAPOSLEN, FbDbType.Char, 5, ParameterDirection.Input, false, 0, 0, ZAPOSLEN, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PREZIME_IME, FbDbType.VarChar, 21, ParameterDirection.Input, false, 0, 0, PREZIME_IME, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_KUCNI_TEL, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, KUCNI_TEL, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_ULICA, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, ULICA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MJESTO, FbDbType.VarChar, 28, ParameterDirection.Input, false, 0, 0, MJESTO, DataRowVersion.Original, null));
            // Original-version Double with precision 13 and scale 2, declared the same way as in
            // the other two commands.
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_E_POSTA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), E_POSTA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_DATUM_RODJ_SQLDB, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), DATUM_RODJ_SQLDB, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MJESTO_ROD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, MJESTO_ROD, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_CLAN, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), BROJ_CLAN, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_SPOL, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, SPOL, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BURZA, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, BURZA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_UGOVOR_BR, FbDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, UGOVOR_BR, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_OSNOVNO_PLACA, FbDbType.VarChar, 40, ParameterDirection.Input, false, 0, 0, OSNOVNO_PLACA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MB, FbDbType.Char, 30, ParameterDirection.Input, false, 0, 0, MB, DataRowVersion.Original, null));
            // Original-version Integer, matching the update's ORIG parameter for the same column.
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PLACA_OD, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PLACA_OD, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BANKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BANKA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_VRSTA_UGOVORA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, VRSTA_UGOVORA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_E_BANKA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, E_BANKA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_ZIRO_RACUN, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, ZIRO_RACUN, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BONUS_SATI, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, BONUS_SATI, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BROJ_OSIGURANJA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, BROJ_OSIGURANJA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PREDNOST, FbDbType.Char, 3, ParameterDirection.Input, false, 0, 0, PREDNOST, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PREKVALIFIKACIJA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, PREKVALIFIKACIJA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_KODJ_KARTICE, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, KODJ_KARTICE, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_SMJENA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, SMJENA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_ORG_JEDINICA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, ORG_JEDINICA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_STRUCNA_SPREMA, FbDbType.Char, 2, ParameterDirection.Input, false, 0, 0, STRUCNA_SPREMA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_VOZACKA_DOZVOLA, FbDbType.Double, 8, ParameterDirection.Input, false, Decimal.ToByte(13), Decimal.ToByte(2), VOZACKA_DOZVOLA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_KOD_SKLADISTA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, KOD_SKLADISTA, DataRowVersion.Original, null));
            // Original-version Date; NULL in both the row and the database still counts as a
            // match.
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_CJENIK_PRODAJA, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, CJENIK_PRODAJA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_KOD_JEDINICE, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, KOD_JEDINICE, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_ODJEL, FbDbType.Char, 10, ParameterDirection.Input, false, 0, 0, ODJEL, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_NADREDJENI, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, NADREDJENI, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_LICE_ZA_RAD, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, LICE_ZA_RAD, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_BOLNICKI, FbDbType.Char, 20, ParameterDirection.Input, false, 0, 0, BOLNICKI, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_PRAZNIC, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, PRAZNIC, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_IMA_PRAVO_RADA, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, IMA_PRAVO_RADA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MIN_RSTR_SAT, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_RSTR_SAT, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MAX_RSTR_SAT, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_SAT, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_NEPRESTANI_RAD, FbDbType.Date, 8, ParameterDirection.Input, false, 0, 0, NEPRESTANI_RAD, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MAX_RSTR_TJ, FbDbType.Char, 25, ParameterDirection.Input, false, 0, 0, MAX_RSTR_TJ, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_MIN_PAUZA, FbDbType.Char, 15, ParameterDirection.Input, false, 0, 0, MIN_PAUZA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_STATUS_SKLADISTA, FbDbType.VarChar, 11, ParameterDirection.Input, false, 0, 0, STATUS_SKLADISTA, DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_SIFRA_ZANIMANJA, FbDbType.Char, 12, ParameterDirection.Input, false, 0, 0, SIFRA_ZANIMANJA, DataRowVersion.Original, null));
            // Closes the 48 delete parameters. Each ORIG_ name used in the DELETE text has exactly
            // one parameter here, so a column added to the WHERE clause needs a new line in this
            // list as well.
            DeleteCmnd.Parameters.Add(new FbParameter(ORIG_STATUS_RADNIKA, FbDbType.Integer, 4, ParameterDirection.Input, false, 0, 0, STATUS_RADNIKA, DataRowVersion.Original, null));
            #endregion
        }
    }
}
