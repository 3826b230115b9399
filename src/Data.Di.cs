using System;
using System.Xml.Linq;

namespace Altetro
{
    public static partial class Data
    {
        /// <summary>
        /// The metadata block of a form sent to the tax administration: its title, author, date,
        /// format, language, a new identifier, and the schema and version it conforms to.
        /// </summary>
        public static XElement GetMetapodaci(string obrazac, string verzija)
        {
            XNamespace m = "http://e-porezna.porezna-uprava.hr/sheme/Metapodaci/v2-0";
            string dc = "http://purl.org/dc/elements/1.1/";
            return new XElement(m + "Metapodaci",
                new XElement(m + "Naslov", new XAttribute("dc", dc + "title"), obrazac),
                new XElement(m + "Autor", new XAttribute("dc", dc + "creator"), User.Naziv),
                new XElement(m + "Datum", new XAttribute("dc", dc + "date"), DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XElement(m + "Format", new XAttribute("dc", dc + "format"), "text/xml"),
                new XElement(m + "Jezik", new XAttribute("dc", dc + "language"), "hr-HR"),
                new XElement(m + "Identifikator", new XAttribute("dc", dc + "identifier"), Guid.NewGuid().ToString()),
                new XElement(m + "Uskladjenost", new XAttribute("dc", dc + "conformsTo"), obrazac + "-v" + verzija),
                new XElement(m + "Tip", new XAttribute("dc", dc + "type"), "Elektronički obrazac"),
                new XElement(m + "Adresant", "Ministarstvo Financija, Porezna uprava, Zagreb"));
        }

        /// <summary>
        /// The header of such a form in its namespace: the period, the submitter (the firm) and the
        /// compiler (the operator).
        /// </summary>
        public static XElement GetZaglavlje(XNamespace ns, DateTime od, DateTime doDatuma)
        {
            return new XElement(ns + "ZAGLAVLJE",
                new XElement(ns + "RAZDOBLJE",
                    new XElement(ns + "DATUM_OD", od.ToString("yyyy-MM-dd")),
                    new XElement(ns + "DATUM_DO", doDatuma.ToString("yyyy-MM-dd"))),
                new XElement(ns + "PODACI_PODNOSITELJA",
                    new XElement(ns + "OIB", User.Oib),
                    new XElement(ns + "NAZIV", User.Naziv),
                    new XElement(ns + "ADRESA",
                        new XElement(ns + "MJESTO", User.Mjesto),
                        new XElement(ns + "ULICA", User.Ulica))),
                new XElement(ns + "PODACI_SASTAVLJACA",
                    new XElement(ns + "IME", User.OpIme),
                    new XElement(ns + "PREZIME", User.OpPrezime),
                    new XElement(ns + "TELEFON", User.OpTel),
                    new XElement(ns + "EMAIL", User.OpMail)));
        }
    }
}
