using System.Reflection;

namespace Altetro
{
    /// <summary>
    /// The fixed assets (table IMOVINA); the inventory number (Inventurni) is the key.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class TImovina : BaseDAL
    {
        public TImovina()
        {
            Table.TableName = "Imovina";
            Polje = new string[] { "Inventurni", "Naziv", "SifraN", "Konto", "Grupa", "Datum", "Stopa", "Nabavna", "Otpisano",
                "StopaOtpisa", "IdDesifru", "DatOtpisa", "Datumoslobadanja", "staraVr", "Troskovi" };
            Data.TableCommands(this, "IMOVINA", "Inventurni");
            // The write-off (DiOtpis) and the asset card (DiKartica) name the same fields so.
            Table.Columns.Add("IdOsnSred", typeof(object), "Inventurni");
            Table.Columns.Add("InvBroj", typeof(object), "Inventurni");
            Table.Columns.Add("DatPoc", typeof(object), "Datum");
            Table.Columns.Add("VrVrOsnSred", typeof(object), "Nabavna");
            Table.Columns.Add("DatumObrace", typeof(object), "DatOtpisa");
        }
    }
}
