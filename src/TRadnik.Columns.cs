/*
 * Holds the name of the RADNIK table and, for each of its columns, a pair of constants: the column
 * name and the name of a parameter that carries the value the column had when loaded. Code that
 * builds the table's commands can take both names from here, so each is spelled in one place. The
 * constants hold no state and need no order of use. Every pair follows one pattern, so a new
 * column is added as one more pair in the same form.
 */
namespace Altetro
{
    /// <summary>
    /// The names of the RADNIK table and its columns; ORIG_ names the parameter that holds a
    /// column's value as it was loaded.
    /// </summary>
    public partial class TRadnik
    {
        /// <summary>
        /// The table name. The column constants below carry no table prefix, so a query built from
        /// them names the table only through this constant.
        /// </summary>
        public const string IME_TABLICE = "RADNIK";
        /// <summary>
        /// Each ORIG_ text is the column name with Original_ in front, e.g. KOD gives Original_KOD.
        /// In TVir the parameter Original_ID is read from the row's original version, so an update
        /// or delete finds the row by the key it was loaded with even after the key is edited in
        /// memory.
        /// </summary>
        public const string KOD = "KOD", ORIG_KOD = "Original_KOD";
        public const string BROJ_KARTICE = "BROJ_KARTICE", ORIG_BROJ_KARTICE = "Original_BROJ_KARTICE";
        public const string PASSWORD = "PASSWORD", ORIG_PASSWORD = "Original_PASSWORD";
        public const string ZAPOSLEN = "ZAPOSLEN", ORIG_ZAPOSLEN = "Original_ZAPOSLEN";
        public const string PREZIME_IME = "PREZIME_IME", ORIG_PREZIME_IME = "Original_PREZIME_IME";
        public const string KUCNI_TEL = "KUCNI_TEL", ORIG_KUCNI_TEL = "Original_KUCNI_TEL";
        public const string ULICA = "ULICA", ORIG_ULICA = "Original_ULICA";
        public const string MJESTO = "MJESTO", ORIG_MJESTO = "Original_MJESTO";
        public const string E_POSTA = "E_POSTA", ORIG_E_POSTA = "Original_E_POSTA";
        /// <summary>
        /// The constant keeps the full column name, DATUM_RODJ_SQLDB with its suffix, and the
        /// parameter name is built from all of it.
        /// </summary>
        public const string DATUM_RODJ_SQLDB = "DATUM_RODJ_SQLDB", ORIG_DATUM_RODJ_SQLDB = "Original_DATUM_RODJ_SQLDB";
        public const string MJESTO_ROD = "MJESTO_ROD", ORIG_MJESTO_ROD = "Original_MJESTO_ROD";
        public const string BROJ_CLAN = "BROJ_CLAN", ORIG_BROJ_CLAN = "Original_BROJ_CLAN";
        public const string SPOL = "SPOL", ORIG_SPOL = "Original_SPOL";
        public const string BURZA = "BURZA", ORIG_BURZA = "Original_BURZA";
        public const string UGOVOR_BR = "UGOVOR_BR", ORIG_UGOVOR_BR = "Original_UGOVOR_BR";
        public const string OSNOVNO_PLACA = "OSNOVNO_PLACA", ORIG_OSNOVNO_PLACA = "Original_OSNOVNO_PLACA";
        public const string MB = "MB", ORIG_MB = "Original_MB";
        public const string PLACA_OD = "PLACA_OD", ORIG_PLACA_OD = "Original_PLACA_OD";
        public const string BANKA = "BANKA", ORIG_BANKA = "Original_BANKA";
        public const string VRSTA_UGOVORA = "VRSTA_UGOVORA", ORIG_VRSTA_UGOVORA = "Original_VRSTA_UGOVORA";
        public const string E_BANKA = "E_BANKA", ORIG_E_BANKA = "Original_E_BANKA";
        public const string ZIRO_RACUN = "ZIRO_RACUN", ORIG_ZIRO_RACUN = "Original_ZIRO_RACUN";
        public const string BONUS_SATI = "BONUS_SATI", ORIG_BONUS_SATI = "Original_BONUS_SATI";
        public const string BROJ_OSIGURANJA = "BROJ_OSIGURANJA", ORIG_BROJ_OSIGURANJA = "Original_BROJ_OSIGURANJA";
        public const string PREDNOST = "PREDNOST", ORIG_PREDNOST = "Original_PREDNOST";
        public const string PREKVALIFIKACIJA = "PREKVALIFIKACIJA", ORIG_PREKVALIFIKACIJA = "Original_PREKVALIFIKACIJA";
        /// <summary>
        /// KODJ_KARTICE stands as written and is a different name from BROJ_KARTICE above, so the
        /// two pairs never collide.
        /// </summary>
        public const string KODJ_KARTICE = "KODJ_KARTICE", ORIG_KODJ_KARTICE = "Original_KODJ_KARTICE";
        public const string SMJENA = "SMJENA", ORIG_SMJENA = "Original_SMJENA";
        public const string ORG_JEDINICA = "ORG_JEDINICA", ORIG_ORG_JEDINICA = "Original_ORG_JEDINICA";
        public const string STRUCNA_SPREMA = "STRUCNA_SPREMA", ORIG_STRUCNA_SPREMA = "Original_STRUCNA_SPREMA";
        public const string VOZACKA_DOZVOLA = "VOZACKA_DOZVOLA", ORIG_VOZACKA_DOZVOLA = "Original_VOZACKA_DOZVOLA";
        public const string KOD_SKLADISTA = "KOD_SKLADISTA", ORIG_KOD_SKLADISTA = "Original_KOD_SKLADISTA";
        public const string CJENIK_PRODAJA = "CJENIK_PRODAJA", ORIG_CJENIK_PRODAJA = "Original_CJENIK_PRODAJA";
        public const string KOD_JEDINICE = "KOD_JEDINICE", ORIG_KOD_JEDINICE = "Original_KOD_JEDINICE";
        public const string ODJEL = "ODJEL", ORIG_ODJEL = "Original_ODJEL";
        public const string NADREDJENI = "NADREDJENI", ORIG_NADREDJENI = "Original_NADREDJENI";
        public const string LICE_ZA_RAD = "LICE_ZA_RAD", ORIG_LICE_ZA_RAD = "Original_LICE_ZA_RAD";
        public const string BOLNICKI = "BOLNICKI", ORIG_BOLNICKI = "Original_BOLNICKI";
        public const string PRAZNIC = "PRAZNIC", ORIG_PRAZNIC = "Original_PRAZNIC";
        public const string IMA_PRAVO_RADA = "IMA_PRAVO_RADA", ORIG_IMA_PRAVO_RADA = "Original_IMA_PRAVO_RADA";
        public const string MIN_RSTR_SAT = "MIN_RSTR_SAT", ORIG_MIN_RSTR_SAT = "Original_MIN_RSTR_SAT";
        public const string MAX_RSTR_SAT = "MAX_RSTR_SAT", ORIG_MAX_RSTR_SAT = "Original_MAX_RSTR_SAT";
        public const string NEPRESTANI_RAD = "NEPRESTANI_RAD", ORIG_NEPRESTANI_RAD = "Original_NEPRESTANI_RAD";
        public const string MAX_RSTR_TJ = "MAX_RSTR_TJ", ORIG_MAX_RSTR_TJ = "Original_MAX_RSTR_TJ";
        public const string MIN_PAUZA = "MIN_PAUZA", ORIG_MIN_PAUZA = "Original_MIN_PAUZA";
        public const string STATUS_SKLADISTA = "STATUS_SKLADISTA", ORIG_STATUS_SKLADISTA = "Original_STATUS_SKLADISTA";
        public const string SIFRA_ZANIMANJA = "SIFRA_ZANIMANJA", ORIG_SIFRA_ZANIMANJA = "Original_SIFRA_ZANIMANJA";
        /// <summary>
        /// The last pair. A column added after it must spell its Original_ name exactly from the
        /// column name, or a parameter looked up by that name will not match.
        /// </summary>
        public const string STATUS_RADNIKA = "STATUS_RADNIKA", ORIG_STATUS_RADNIKA = "Original_STATUS_RADNIKA";
    }
}
