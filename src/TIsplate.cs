namespace Altetro
{
    /// <summary>
    /// Payouts (ISPLATE): one row per payout to an employee, with its amounts and the JOPPD
    /// page B fields IS001..IS023, and a volunteer's payout (PlaVolonter) from DJ_ID on.
    /// </summary>
    public class TIsplate : BaseDAL
    {
        public TIsplate()
        {
            Polje = new string[] { "ID", "RADNIK", "IDRAD", "OIB", "OPCINA", "VRSTA", "K1", "BROJ", "DATUM",
                "PERIOD", "MJESECI", "IZVOR", "PRIMITAK", "STATUS", "KNTO", "POPNTO", "BRUTO", "IZDATAK",
                "OSNOVICA_NAKNADE", "DOPRINOS_NA", "DOPRINOS_IZ", "STAZ", "POREZ", "PRIREZ", "OPERATER", "POZIV",
                "IS001", "IS002", "IS003", "IS004", "IS005", "IS006", "IS007", "IS008", "IS009", "IS010", "IS011",
                "IS012", "IS013", "IS014", "IS015", "IS016", "IS017", "IS018", "IS019", "IS020", "IS021", "IS023",
                "DJ_ID", "DANPIO", "PREDONO", "POSTBRR", "OPPAYS", "PIOOD", "PIODO", "IDPOSIFRI", "PNETOOBRADA", "GRUPA",
                "DATUMOBR", "NETOVOL", "ZDRAVVOL", "PIOVOL", "GROSSVOL" };
            Data.PlaCommands(this, "ISPLATE", "ID");
        }
    }
}
