/*
 * Turns one invoice into an XML file stored next to its PDF, and reads such a file back into the
 * same objects. Create builds an outer document in the ns0 namespace. Its body nests the invoice
 * element from RacLine_Define, which calls the header, party, line, tax and payment builders, plus
 * an attachment that embeds the PDF as Base64. ParseXmlRacun follows the same element paths the
 * other way: it fills xRac, appends rows to the line view, overwrites amounts in tax rows and
 * writes the embedded PDF back to disk. Both directions share xRac, pdfPath, the namespace fields
 * and vrPDV, so the names used for writing and reading must stay in step.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Security;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// Keeps the invoice being written or read in xRac, so an instance can be reused. Create
    /// replaces xRac, while ParseXmlRacun fills the fields of the xRac it already holds.
    /// </summary>
    public class ERacun
    {
        /// <summary>
        /// Current invoice. The constructor gives an empty XRac for ParseXmlRacun to fill, and
        /// Create swaps in the caller's object.
        /// </summary>
        public XRac    xRac;
        /// <summary>
        /// In Create this is taken from xRac.PdfPath and read by Attachment_Define. In
        /// SaveAttachment it is replaced by the archive path the decoded PDF is written to.
        /// </summary>
        public string  pdfPath;

        /// <summary>
        /// Two-way lookup for invoice lines. InvoicedLine_Define maps a row's s.F256() column to
        /// the attribute on the quantity element, falling back to s.F2() for unknown keys.
        /// ParseLines reverses it by searching the values, so a value shared by several keys maps
        /// back to only one of them.
        /// </summary>
        Dictionary<string,string> vrPDV = new Dictionary<string,string>(){
            {s.F1(),s.F2()},
            {s.F3(),s.F4()},
            {s.F5(),s.F6()},
            {s.F7(),s.F8()},
            {s.F9(),s.F10()},
        };

        /// <summary>
        /// Namespace of the outer wrapper, used by Create, ParseXmlRacun and SaveAttachment along
        /// the same element paths.
        /// </summary>
        XNamespace ns0 = (XNamespace)s.F11();
        /// <summary>
        /// Namespace of the inner invoice element built by RacLine_Define and located again by
        /// ParseXmlRacun.
        /// </summary>
        XNamespace namespaceInvoice = (XNamespace)s.F12();
        /// <summary>
        /// Namespace of the attachment element built in Attachment_Define and read in
        /// SaveAttachment.
        /// </summary>
        XNamespace cec = (XNamespace)s.F13();
        /// <summary>
        /// Each element name below combines one of these namespaces with a name string, so the
        /// writer and the reader must use the same pair for a lookup to succeed.
        /// </summary>
        XNamespace cac = (XNamespace)s.F14();
        XNamespace cbc = (XNamespace)s.F15();
        XNamespace ext = (XNamespace)s.F16();
        XNamespace ds = (XNamespace)s.F17();
        XNamespace xades = (XNamespace)s.F18();
        XNamespace xs = (XNamespace)s.F19();

        /// <summary>
        /// Built once and added to both the supplier and the customer address. LINQ to XML attaches
        /// an element the first time it is added and copies it on later adds, once it already has a
        /// parent.
        /// </summary>
        XElement country;
        /// <summary>
        /// Shared amount attribute. An XAttribute that already has a parent is copied when added
        /// again, so this one instance can be passed to every amount element.
        /// </summary>
        XAttribute currencyId;

        public ERacun()
        {
            // Gives ParseXmlRacun an object to fill even if Create was never called.
            xRac = new XRac();

            // Country element with fixed attributes and the text s.F37(). ParseCustomer uses the
            // same text as the fallback when no country is found.
            country = new XElement(cbc + s.F20(),
                    new XAttribute(s.F21(), s.F22()),
                    new XAttribute(s.F23(), s.F24()),
                    new XAttribute(s.F25(), s.F26()),
                    new XAttribute(s.F27(), s.F28()),
                    new XAttribute(s.F29(), s.F30()),
                    new XAttribute(s.F31(), s.F32()),
                    new XAttribute(s.F33(), s.F34()),
                    new XAttribute(s.F35(), s.F36()),
                    s.F37());

            currencyId = new XAttribute(s.F38(), s.F39());

        }
        
        /// <summary>
        /// Writes the XML for Rac and returns its path. RacLine gives one line element per row and
        /// Porez one tax subtotal per row. The PDF at Rac.PdfPath must already exist, because
        /// Attachment_Define reads it while the tree is built, before anything is saved.
        /// </summary>
        public string Create(XRac Rac, DataView RacLine, DataView Porez)
        {
            // The builders read xRac and pdfPath instead of parameters, so both must be set before
            // the XDocument is constructed.
            xRac = Rac;
            pdfPath = xRac.PdfPath;

            // The XML path comes from the PDF path through two successive replacements, applied in
            // this order.
            string xmlPath = pdfPath.Replace(s.F40(), s.F41()).Replace(s.F42(), s.F43());
            string dir = Udf.DirFromPath(xmlPath);
            // Creates a missing folder so that Save does not fail on a new path.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Create the XML
            XDocument invoiceXml = new XDocument(
                new XDeclaration(s.F44(), s.F45(), s.F46()),
                new XComment(s.F47()),
                new XElement(ns0 + s.F48(),
                    new XAttribute(s.F49(), ns0),
                    new XAttribute(XNamespace.Xmlns + s.F50(), xs),
                    new XAttribute(xs + s.F51(), s.F52()),
                    new XElement(ns0 + s.F53(),
                        new XElement(ns0 + s.F54(), User.Oib),
                        new XElement(ns0 + s.F55(), s.F56())
                    ),
                    new XElement(ns0 + s.F57(),
                        new XElement(ns0 + s.F58(), xRac.Broj),
                        new XElement(ns0 + s.F59(), xRac.Oib),
                        new XElement(ns0 + s.F60(), s.F61()),
                        new XElement(ns0 + s.F62(), RacLine_Define(RacLine, Porez)),
                        new XElement(ns0 + s.F63(), Attachment_Define())
                     )
                )
            );

            // Save runs only after every builder, including the PDF read, has finished. An
            // exception in any builder leaves no file written.
            invoiceXml.Save(xmlPath);

            return xmlPath;
        }

        /// <summary>
        /// Builds the inner invoice: a fixed header, extensions, the monetary totals taken as
        /// stored strings from xRac, then supplier and customer. Child order follows the Add calls,
        /// so lines come after the parties, the tax total after all lines, and payment means and
        /// terms last. The parser finds these parts by name.
        /// </summary>
        private XElement RacLine_Define(DataView RacLine, DataView Porez)
        {
            // The xs + s.F51() attribute here is set to s.F12(), the same string namespaceInvoice
            // is built from.
            XElement invoice = new XElement(namespaceInvoice + s.F64(),
                                new XAttribute(s.F49(), namespaceInvoice),
                                new XAttribute(XNamespace.Xmlns + s.F65(), cbc),
                                new XAttribute(XNamespace.Xmlns + s.F66(), cac),
                                new XAttribute(XNamespace.Xmlns + s.F67(), ext),
                                new XAttribute(XNamespace.Xmlns + s.F68(), ds),
                                new XAttribute(XNamespace.Xmlns + s.F69(), xades),
                                new XAttribute(XNamespace.Xmlns + s.F50(), xs),
                                new XAttribute(xs + s.F51(), s.F12()),
                                new XAttribute(s.F70(), s.F71()),
                                // UBL Extensions
                                UBLExtensions_Define(),
                                new XElement(cbc + s.F72(), s.F73()),
                                new XElement(cbc + s.F74(), s.F75()),
                                new XElement(cbc + s.F76(), s.F77()),
                                new XElement(cbc + s.F78(), xRac.Broj),
                                new XElement(cbc + s.F79(), s.F80()),
                                new XElement(cbc + s.F81(), xRac.Datum),
                                new XElement(cbc + s.F82(), xRac.Vrijeme),
                                new XElement(cbc + s.F83(),
                                    new XAttribute(s.F21(), s.F22()),
                                    new XAttribute(s.F25(), s.F84()), s.F85()),
                                new XElement(cbc + s.F86(), xRac.Koment),
                                new XElement(cbc + s.F87(), s.F39()),
                                new XElement(cac + s.F88(),
                                    new XElement(cbc + s.F89(), currencyId, xRac.Osnovica),
                                    new XElement(cbc + s.F90(), currencyId, xRac.Iznos),
                                    new XElement(cbc + s.F91(), currencyId, s.F92()),
                                    new XElement(cbc + s.F93(), currencyId, xRac.Iznos)
                                ),
                                Supplier_Define(),
                                Customer_Define()
                            );

            // Adds one line element per row, in the view's current filter and sort order.
            foreach (DataRowView drp in RacLine)
            {
                invoice.Add(InvoicedLine_Define(drp));
            }

            // Dodajem porez
            invoice.Add(InvoiceLine_Porez_Define(Porez));

            // Payment means and terms close the invoice element.
            invoice.Add(PaymentMeans_Define());
            invoice.Add(PaymentTerms_Define());

            return invoice;
        }

        /// <summary>
        /// Returns three extension blocks of the same shape, each with an id, several fixed values
        /// and a content element. Only the second block carries per-user data, in userData.
        /// </summary>
        private XElement UBLExtensions_Define()
        {
            // The issuer's details are joined in this order with separator strings. String
            // concatenation turns a null field into an empty piece rather than an error.
            string userData = User.Naziv + s.F94() + User.Ulica + s.F94() + User.Posta + s.F95() + User.Grad
                            + s.F96() + User.Tel + s.F97() + User.Fax + s.F98() + User.Iban
                            + s.F99() + User.Oib + s.F100() + User.RegSud + s.F101() + User.RegMBS
                            + s.F102() + User.RegKapital + s.F103() + User.Direktor;

            return new XElement(ext + s.F104(),
                new XElement(ext + s.F105(),
                    new XElement(cbc + s.F78(), s.F106()),
                    new XElement(ext + s.F107(), s.F108()),
                    new XElement(ext + s.F109(), s.F108()),
                    new XElement(ext + s.F110(), s.F108()),
                    new XElement(ext + s.F111(), s.F112()),
                    new XElement(ext + s.F113(), s.F114()),
                    new XElement(ext + s.F115(), s.F116()),
                    new XElement(ext + s.F117(),
                        new XElement(ext + s.F118(), s.F119()))
                ),
                new XElement(ext + s.F105(),
                    new XElement(cbc + s.F78(), s.F106()),
                    new XElement(cbc + s.F120(), s.F121()),
                    new XElement(ext + s.F107(), s.F122()),
                    new XElement(ext + s.F109(), s.F122()),
                    new XElement(ext + s.F110(), s.F122()),
                    new XElement(ext + s.F111(), s.F123()),
                    new XElement(ext + s.F113(), s.F114()),
                    new XElement(ext + s.F115(), s.F124()),
                    new XElement(ext + s.F117(),
                        new XElement(ext + s.F125(), userData))
                ),
                new XElement(ext + s.F105(),
                    new XElement(cbc + s.F78(), s.F106()),
                    new XElement(cbc + s.F120(), s.F126()),
                    new XElement(ext + s.F107(), s.F122()),
                    new XElement(ext + s.F109(), s.F122()),
                    new XElement(ext + s.F110(), s.F122()),
                    new XElement(ext + s.F111(), s.F127()),
                    new XElement(ext + s.F113(), s.F128()),
                    new XElement(ext + s.F115(), s.F129()),
                    new XElement(ext + s.F117(),
                        new XElement(ext + s.F130(), s.F61()))
                )
              );
        }

        /// <summary>
        /// Supplier party built from the User settings and xRac.Sub. ParseCustomer later reads this
        /// same element back as the counterparty.
        /// </summary>
        private XElement Supplier_Define()
        {
            // One-line address: street, post code and city joined with separators.
            string adresaD = User.Ulica + s.F94() + User.Posta + s.F95() + User.Grad;

            return new XElement(cac + s.F131(),
                    new XElement(cbc + s.F132(), xRac.Sub),
                    new XElement(cac + s.F133(),
                        new XElement(cac + s.F134(),
                            new XElement(cbc + s.F120(), User.Naziv)),
                        new XElement(cac + s.F135(),
                            new XElement(cbc + s.F136(), User.Ulica),
                            new XElement(cbc + s.F137(), User.Grad),
                            new XElement(cbc + s.F138(), User.Posta),
                            new XElement(cac + s.F139(),
                                new XElement(cbc + s.F140(), adresaD)),
                            new XElement(cac + s.F28(), country)
                        ),
                        new XElement(cac + s.F141(),
                            new XElement(cbc + s.F142(), User.Naziv),
                            new XElement(cbc + s.F143(), User.Oib)
                        ),
                        new XElement(cac + s.F144(),
                            new XElement(cbc + s.F145(), User.OpIme),
                            new XElement(cbc + s.F146(), User.OpPrezime)
                        )
                    ),
                    new XElement(cac + s.F147(),
                        new XElement(cbc + s.F120(), User.Obrada)),
                    new XElement(cac + s.F148(),
                        new XElement(cbc + s.F120(), s.F61()),
                        new XElement(cbc + s.F149(), User.Tel),
                        new XElement(cbc + s.F150(), User.Fax),
                        new XElement(cbc + s.F151(), User.Email)
                    )
                 );
        }

        /// <summary>
        /// Customer party built from xRac. Its address line comes from xRac.AdressLine(), and of
        /// the contact fields only the mail holds a value; the others get s.F61().
        /// </summary>
        private XElement Customer_Define()
        {
            return new XElement(cac + s.F152(),
                          new XElement(cac + s.F133(),
                            new XElement(cac + s.F134(),
                                new XElement(cbc + s.F120(), xRac.Naziv)),
                            new XElement(cac + s.F135(),
                                   new XElement(cbc + s.F136(), xRac.Ulica),
                                   new XElement(cbc + s.F137(), xRac.Grad),
                                   new XElement(cbc + s.F138(), xRac.Posta),
                                   new XElement(cac + s.F139(),
                                       new XElement(cbc + s.F140(), xRac.AdressLine())),
                                   new XElement(cac + s.F28(), country)
                                 ),
                            new XElement(cac + s.F141(),
                                 new XElement(cbc + s.F142(), xRac.Naziv),
                                 new XElement(cbc + s.F143(), xRac.Oib))
                        ),
                        new XElement(cac + s.F153(),
                            new XElement(cbc + s.F120(), s.F61()),
                            new XElement(cbc + s.F149(), s.F61()),
                            new XElement(cbc + s.F150(), s.F61()),
                            new XElement(cbc + s.F151(), xRac.Mail))
                        );
        }

        /// <summary>
        /// Maps one line row to a line element. The id is the s.F157() column as Int16. The
        /// quantity carries its attribute from vrPDV, the amounts go through Udf.NumPointSep, and a
        /// nested tax block names the scheme taxScheme.
        /// </summary>
        private XElement InvoicedLine_Define(DataRowView drv)
        {
            string vrstaPoreza = drv[s.F154()].ToString();
            // When the first three characters of the row's tax type equal s.F155(), that is the
            // scheme. Otherwise the key in VPorez.NazivPoreza whose value equals the tax type is
            // used. If none matches, the key is null and the scheme name element is written empty.
            string taxScheme = s.F155();
            if (vrstaPoreza.Substring(0, 3) != s.F155())
            {
                taxScheme = VPorez.NazivPoreza.FirstOrDefault(p => p.Value == vrstaPoreza).Key;
            }

            // Convert.ToInt16 accepts only -32768 to 32767, so a larger line number throws.
            // ParseLines parses the id back with the same type.
            return new XElement(cac + s.F156(),
                      new XElement(cbc + s.F78(), Convert.ToInt16(drv[s.F157()]).ToString()),
                      new XElement(cbc + s.F158(),
                          new XAttribute(s.F159(), vrPDV.ContainsKey(drv[s.F256()].ToString()) ? vrPDV[drv[s.F256()].ToString()] : s.F2()),
                          Convert.ToDouble(drv[s.F160()]).ToString(s.F161()).Replace(s.F162(), s.F163())),
                      new XElement(cbc + s.F164(), currencyId, Udf.NumPointSep(drv[s.F165()])),
                      new XElement(cac + s.F166(),
                          new XElement(cbc + s.F167(), s.F80()),
                          new XElement(cbc + s.F168(), s.F169()),
                          new XElement(cbc + s.F170(), s.F56()),
                          new XElement(cbc + s.F171(), currencyId, s.F92()),
                          new XElement(cbc + s.F172(), currencyId, Udf.NumPointSep(drv[s.F173()]))),
                      new XElement(cac + s.F174(),
                          new XElement(cbc + s.F175(), currencyId, Udf.NumPointSep(drv[s.F176()])),
                          new XElement(cac + s.F177(),
                              new XElement(cbc + s.F178(), currencyId, Udf.NumPointSep(drv[s.F179()])),
                              new XElement(cbc + s.F175(), currencyId, Udf.NumPointSep(drv[s.F176()])),
                              new XElement(cbc + s.F180(), s.F56()),
                              new XElement(cac + s.F181(),
                                  new XElement(cbc + s.F78(),
                                      new XAttribute(s.F182(), s.F22()),
                                      new XAttribute(s.F183(), s.F184()), s.F185()),
                                  new XElement(cbc + s.F120(), s.F155()),
                                  new XElement(cbc + s.F186(), Udf.NumPointSep(drv[s.F187()])),
                                  new XElement(cac + s.F188(),
                                      new XElement(cbc + s.F78(),
                                          new XAttribute(s.F182(), s.F22()),
                                          new XAttribute(s.F183(), s.F189()), s.F190()),
                                      new XElement(cbc + s.F120(), taxScheme),
                                      new XElement(cbc + s.F191(), s.F192()))))),
                      new XElement(cac + s.F193(),
                          new XElement(cbc + s.F194(), drv[s.F195()].ToString()),
                          new XElement(cbc + s.F120(), drv[s.F196()].ToString()),
                          new XElement(cac + s.F197(),
                              new XElement(cbc + s.F78(), s.F198()))),
                      new XElement(cac + s.F199(),
                          new XElement(cbc + s.F200(), currencyId,
                              Convert.ToDouble(drv[s.F173()]).ToString(s.F201()).Replace(s.F162(), s.F163())),
                          new XElement(cbc + s.F202(),
                              new XAttribute(s.F159(), s.F2()), s.F56()))
                   );
        }


        /// <summary>
        /// Builds the tax total, starting with the overall amount from xRac.Porez, followed by one
        /// subtotal per Porez row in view order. ParseTaxes later reads these subtotals and matches
        /// them to Porez rows by tax name.
        /// </summary>
        private XElement InvoiceLine_Porez_Define(DataView Porez)
        {
            XElement invoicelinePorez = new XElement(cac + s.F174(),
                                          new XElement(cbc + s.F175(), currencyId, xRac.Porez)
                                        );
            int redniBroj = 1;
            foreach (DataRowView drp in Porez)
            {
                var vsota = Convert.ToDouble(drp[s.F178()]);
                var porezk = Convert.ToDouble(drp[s.F175()]);

                // Each subtotal gets redniBroj as its sequence number. Example: three visible
                // Porez rows produce subtotals numbered 1, 2 and 3.
                invoicelinePorez.Add(new XElement(cac + s.F177(),
                                 new XElement(cbc + s.F178(), currencyId, Udf.NumPointSep(vsota)),
                                 new XElement(cbc + s.F175(), currencyId, Udf.NumPointSep(porezk)),
                                 new XElement(cbc + s.F180(), redniBroj),
                                 new XElement(cac + s.F181(),
                                     new XElement(cbc + s.F78(),
                                         new XAttribute(s.F183(), s.F184()),
                                         new XAttribute(s.F182(), s.F22()),
                                         new XAttribute(s.F203(), s.F204()),
                                         drp[s.F78()].ToString()),
                                     new XElement(cbc + s.F120(),
                                         drp[s.F120()].ToString()),
                                     new XElement(cbc + s.F186(),
                                         drp[s.F186()].ToString()),
                                     new XElement(cbc + s.F205(),
                                         drp[s.F195()].ToString()),
                                     new XElement(cac + s.F188(),
                                         new XElement(cbc + s.F120(),
                                             drp[s.F206()].ToString()),
                                         new XElement(cbc + s.F191(),
                                             drp[s.F191()].ToString())
                                     )
                                 )
                          )
                  );
                // The counter advances after each added subtotal, so numbering has no gaps.
                redniBroj++;
            }
          return invoicelinePorez;
        }

        /// <summary>
        /// Builds the payment block from xRac. The first account element holds xRac.Oib and the
        /// second holds User.Iban. ParseTotals reads only the s.F223() account back, into
        /// xRac.Iban.
        /// </summary>
        private XElement PaymentMeans_Define()
        {
            return new XElement(cac + s.F207(),
                       new XElement(cbc + s.F208(),
                           new XAttribute(s.F23(), s.F209()),
                           new XAttribute(s.F27(), s.F210()),
                           new XAttribute(s.F29(), s.F211()),
                           new XAttribute(s.F31(), s.F212()),
                           new XAttribute(s.F33(), s.F213()),
                           s.F214()),
                       new XElement(cbc + s.F215(), xRac.Valuta),
                       new XElement(cbc + s.F216(),
                           new XAttribute(s.F23(), s.F209()),
                           new XAttribute(s.F27(), s.F210()),
                           new XAttribute(s.F29(), s.F211()),
                           new XAttribute(s.F31(), s.F212()),
                           new XAttribute(s.F33(), s.F213()),
                           s.F217()),
                       new XElement(cbc + s.F218(), xRac.Pob),
                       new XElement(cbc + s.F219(), xRac.Opis),
                       new XElement(cbc + s.F220(), xRac.Mod),
                       new XElement(cac + s.F221(),
                           new XElement(cbc + s.F78(), xRac.Oib),
                           new XElement(cbc + s.F222(), s.F39())),
                       new XElement(cac + s.F223(),
                           new XElement(cbc + s.F78(), User.Iban),
                           new XElement(cbc + s.F222(), s.F39()))
                    );
        }

        /// <summary>
        /// Payment terms with fixed values, repeating xRac.Iznos as the amount.
        /// </summary>
        private XElement PaymentTerms_Define()
        {
            return new XElement(cac + s.F224(),
                       new XElement(cbc + s.F78(), s.F225()),
                       new XElement(cbc + s.F226(), s.F227()),
                       new XElement(cbc + s.F86(), s.F228()),
                       new XElement(cbc + s.F171(), currencyId, xRac.Iznos)
                    );
        }

        /// <summary>
        /// Wraps the PDF as Base64 text together with the invoice number, date and both parties'
        /// names and ids. File.ReadAllBytes throws if the file is missing, which aborts Create
        /// before anything is saved.
        /// </summary>
        XElement Attachment_Define()
        {
            // Built from the same string as cbc. XNamespace instances with equal names are
            // identical, so these elements share that namespace under the prefix declared here.
            XNamespace ns1 = (XNamespace)s.F15();

            // Base64 grows the data by a third. Example: a 300000-byte PDF becomes 400000
            // characters of text inside the XML.
            string pdfBase64 = Convert.ToBase64String(File.ReadAllBytes(pdfPath));

            // The s.F240() attribute stores the full local pdfPath. SaveAttachment ignores it and
            // builds its own path.
            var xid = new XElement(cec + s.F229(),
                    new XAttribute(s.F49(), cec),
                    new XAttribute(XNamespace.Xmlns + s.F66(), cac),
                    new XAttribute(XNamespace.Xmlns + s.F65(), ns1),
                    new XAttribute(XNamespace.Xmlns + s.F50(), xs),
                    new XAttribute(xs + s.F51(), s.F230()),
                    new XElement(ns1 + s.F78(), xRac.Broj),
                    new XElement(ns1 + s.F81(), xRac.Datum),
                    new XElement(ns1 + s.F231(), s.F232()),
                    new XElement(ns1 + s.F233(), xRac.Broj),
                    new XElement(cac + s.F234(),
                        new XElement(cac + s.F141(),
                            new XElement(ns1 + s.F142(), User.Naziv),
                            new XElement(ns1 + s.F143(), User.Oib))),
                    new XElement(cac + s.F235(),
                        new XElement(cac + s.F141(),
                            new XElement(ns1 + s.F142(), xRac.Naziv),
                            new XElement(ns1 + s.F143(), xRac.Oib))),
                    new XElement(cac + s.F236(),
                        new XElement(ns1 + s.F237(),
                            new XAttribute(s.F238(), s.F239()),
                            new XAttribute(s.F240(), pdfPath),
                            pdfBase64))
            );

            return xid;
        }

        /// <summary>
        /// Reads a file in the Create layout back. It fills xRac, appends line rows to Racline,
        /// overwrites amounts in matching Porez rows and saves the embedded PDF. A failure in
        /// totals or customer shows a warning and returns, leaving lines, taxes and attachment
        /// unprocessed. Errors in the later steps are not caught here.
        /// </summary>
        public void ParseXmlRacun(string xmlPath, DataView Racline, DataView Porez)
        {
            XDocument invoiceXml;
            // With DTDs prohibited and no resolver set, loading fetches no external entities or
            // documents.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // The reader is disposed right after loading, and the XDocument keeps the whole tree
            // in memory.
            using (XmlReader reader = XmlReader.Create(xmlPath, settings))
            {
                invoiceXml = XDocument.Load(reader);
            }

            // In Create this path holds User.Oib, so xRac.Oib takes the sender's id from the
            // wrapper. ParseCustomer then uses it for the partner lookup. A missing element makes
            // .Value throw NullReferenceException.
            xRac.Oib = invoiceXml.Element(ns0 + s.F48()).Element(ns0 + s.F53()).Element(ns0 + s.F54()).Value;
            XElement invoice = invoiceXml.Element(ns0 + s.F48()).Element(ns0 + s.F57()).Element(ns0 + s.F62()).Element(namespaceInvoice + s.F64());
            xRac.Broj = invoice.Element(cbc + s.F78()).Value;
            xRac.Datum = invoice.Element(cbc + s.F81()).Value;
            // The comment is optional and defaults to s.F61().
            xRac.Koment = ElementValue(invoice.Element(cbc + s.F86()), s.F61());
            try
            {
                // Any missing required element in ParseTotals throws, and the catch below turns it
                // into a warning.
                ParseTotals(invoice);
            }
            catch
            {
                Javi.Poruka(Poruka.Upozorenje, s.F241());
                return;
            }
            try
            {
                // This reads the party that Supplier_Define writes, since it uses the same
                // s.F131() name.
                ParseCustomer(invoice.Element(cac + s.F131()));
            }
            catch
            {
                Javi.Poruka(Poruka.Upozorenje, s.F242());
                return;
            }
            // Lines are parsed before taxes. ParseLines may overwrite xRac.Opis, which ParseTotals
            // set.
            ParseLines(invoice, Racline);
            ParseTaxes(invoice, Porez);
            // Runs last, so the PDF is written only after every earlier step succeeded.
            SaveAttachment(invoiceXml);
        }

        /// <summary>
        /// Returns the element's text, or defaultValue when the element is absent. An element that
        /// exists but is empty gives an empty string, not the default.
        /// </summary>
        private string ElementValue(XElement element, string defaultValue = "")
        {
            string value = defaultValue;
            if (element != null)
            {
                value = element.Value;
            }
            return value;
        }

        /// <summary>
        /// Returns defaultValue when parent or child is null, otherwise the child's text. The
        /// caller computes the child before the call.
        /// </summary>
        private string ChildValue(XElement parent, XElement child, string defaultValue = "")
        {
            if (parent == null)
            {
                return defaultValue;
            }
            if (child != null)
            {
                return child.Value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Reads the payment and total fields as raw strings. Only Mod has a default; every other
        /// path must exist, or the exception reaches the catch in ParseXmlRacun.
        /// </summary>
        private void ParseTotals(XElement invoice)
        {
            xRac.Valuta = invoice.Element(cac + s.F207()).Element(cbc + s.F215()).Value;
            xRac.Mod = ElementValue(invoice.Element(cac + s.F207()).Element(cbc + s.F220()), s.F243());
            xRac.Pob = invoice.Element(cac + s.F207()).Element(cbc + s.F218()).Value;
            xRac.Iban = invoice.Element(cac + s.F207()).Element(cac + s.F223()).Element(cbc + s.F78()).Value;
            xRac.Opis = invoice.Element(cac + s.F207()).Element(cbc + s.F219()).Value;
            // Reads the same tax total element that InvoiceLine_Porez_Define writes from
            // xRac.Porez.
            xRac.Porez = invoice.Element(cac + s.F174()).Element(cbc + s.F175()).Value;
            xRac.Osnovica = invoice.Element(cac + s.F88()).Element(cbc + s.F89()).Value;
            xRac.Iznos = invoice.Element(cac + s.F88()).Element(cbc + s.F93()).Value;
        }

        /// <summary>
        /// Fills name, address, country, contact person and mail, then looks up the partner by
        /// xRac.Oib. If no row is found and the Javi.Pitaj answer is No, it returns without setting
        /// Sub and Namjena.
        /// </summary>
        private void ParseCustomer(XElement party)
        {
            xRac.Naziv = party.Element(cac + s.F133()).Element(cac + s.F134()).Element(cbc + s.F120()).Value;
            xRac.Ulica = party.Element(cac + s.F133()).Element(cac + s.F135()).Element(cbc + s.F136()).Value;
            xRac.Posta = party.Element(cac + s.F133()).Element(cac + s.F135()).Element(cbc + s.F138()).Value;
            xRac.Grad = party.Element(cac + s.F133()).Element(cac + s.F135()).Element(cbc + s.F137()).Value;
            // Takes the first country code under the address, or s.F37() when there is none.
            xRac.Drzava = ChildValue(party.Element(cac + s.F133()).Element(cac + s.F135()),
                                     party.Element(cac + s.F133()).Element(cac + s.F135()).Elements(cac + s.F28()).Elements(cbc + s.F20()).FirstOrDefault(), s.F37());
            xRac.Osoba = ChildValue(party.Element(cac + s.F147()),
                                    party.Element(cac + s.F147()).Element(cbc + s.F120()), s.F61());
            // Elements().Elements().FirstOrDefault() gives null instead of throwing when the
            // contact part is missing, so the default applies.
            xRac.Mail = ElementValue(party.Elements(cac + s.F148()).Elements(cbc + s.F151()).FirstOrDefault(), s.F61());

            ArrayList rows;
            // After AddCustomer the query runs again. The loop ends once the inserted row is found
            // or the answer is No.
            while (true)
            {
                // The Oib passes through SqlText, so any apostrophe it holds stays inside the SQL
                // literal.
                rows = Data.ExecuteRowReader(s.F244() + SqlText(xRac.Oib) + s.F245());
                if (rows.Count != 0)
                {
                    break;
                }
                if (Javi.Pitaj(s.F246()) == DialogResult.No)
                {
                    return;
                }
                AddCustomer();
            }
            // The first two columns of the first row, read as strings, become Sub and Namjena.
            string[] row = (string[])rows[0];
            xRac.Sub = row[0];
            xRac.Namjena = row[1];
        }

        /// <summary>
        /// Picks a partner number from the values the s.F247() query returns, then inserts a new
        /// partner row. Zeros are skipped, and sub moves past each value it meets until a larger
        /// one appears. Example: 0, 1, 2, 4 gives 1→2→3, then 3 &lt; 4 stops with 3; 1, 2, 3 runs
        /// out with 4. The result is the lowest free number only for ascending, unique input.
        /// </summary>
        private void AddCustomer()
        {
            string sql = s.F247();
            FbConnection conn = new MyConn().Conn;
            FbCommand cmd = new FbCommand(sql, conn);
            conn.Open();
            FbDataReader reader = cmd.ExecuteReader();
            int sub = 1;
            while (reader.Read())
            {
                // GetInt32 throws on a NULL value.
                int existing = reader.GetInt32(0);
                if (existing != 0)
                {
                    if (sub < existing)
                    {
                        break;
                    }
                    sub++;
                }
            }
            reader.Close();
            conn.Close();

            // Stored as text formatted with s.F248(). ParseCustomer's repeated query then finds
            // the row by Oib.
            xRac.Sub = sub.ToString(s.F248());
            xRac.Namjena = s.F249();
            // Every value goes through SqlText. A null value returns null and joins as an empty
            // piece of the statement.
            Data.ExecuteCommand(s.F250() + SqlText(xRac.Sub) + s.F251() + SqlText(xRac.Oib) + s.F251() + SqlText(xRac.Naziv)
                                + s.F251() + SqlText(xRac.Ulica) + s.F251() + SqlText(xRac.Posta) + s.F251() + SqlText(xRac.Drzava)
                                + s.F251() + SqlText(xRac.Iban) + s.F251() + SqlText(xRac.Mail) + s.F251() + SqlText(xRac.Osoba)
                                + s.F251() + SqlText(xRac.Namjena) + s.F252());
        }

        /// <summary>
        /// Doubles each apostrophe so it reads as one character inside a single-quoted SQL literal.
        /// Example: ab'c becomes ab''c. Null is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds one RacLine row per line element, in document order. Seller and standard ids,
        /// description, classification, price and charge percent are set only when present. The id,
        /// item name, quantity and line amount must exist.
        /// </summary>
        private void ParseLines(XElement invoice, DataView RacLine)
        {
            foreach (XElement line in invoice.Elements(cac + s.F156()))
            {
                DataRowView row = RacLine.AddNew();
                // Parsed as Int16, mirroring how InvoicedLine_Define writes the id.
                row[s.F157()] = Convert.ToInt16(ElementValue(line.Element(cbc + s.F78()), s.F61()));

                XElement sellersId = line.Element(cac + s.F193()).Element(cac + s.F197());
                if (sellersId != null)
                {
                    row[s.F253()] = sellersId.Element(cbc + s.F78()).Value;
                }
                XElement standardId = line.Element(cac + s.F193()).Element(cac + s.F254());
                if (standardId != null)
                {
                    row[s.F255()] = standardId.Element(cbc + s.F78()).Value;
                }
                row[s.F196()] = line.Element(cac + s.F193()).Element(cbc + s.F120()).Value;

                XElement quantity = line.Element(cbc + s.F158());
                string unitCode = quantity.Attribute(s.F159()).Value;
                // Reverse vrPDV lookup: the key whose value equals the attribute, or null when
                // none matches.
                row[s.F256()] = vrPDV.FirstOrDefault(p => p.Value == unitCode).Key;
                row[s.F160()] = Convert.ToDouble(quantity.Value.Replace(s.F163(), s.F162()));

                // AddNew already counts the new row, so this runs only for the first line when the
                // view started empty. Xrac.Opis then takes that line's item name.
                if (RacLine.Count == 1)
                {
                    xRac.Opis = ElementValue(line.Element(cac + s.F193()).Element(cbc + s.F120()), s.F61());
                }

                XElement description = line.Element(cac + s.F193()).Element(cbc + s.F194());
                if (description != null)
                {
                    row[s.F195()] = description.Value;
                }
                XElement classification = line.Element(cac + s.F193()).Element(cac + s.F257());
                if (classification != null)
                {
                    row[s.F258()] = classification.Element(cbc + s.F120()).Value;
                }
                XElement price = line.Element(cac + s.F199()).Element(cbc + s.F200());
                if (price != null)
                {
                    row[s.F173()] = Convert.ToDouble(price.Value.Replace(s.F163(), s.F162()));
                }
                XElement charge = line.Element(cac + s.F166());
                if (charge != null)
                {
                    XElement percent = charge.Element(cbc + s.F168());
                    if (percent != null)
                    {
                        // The percentage is stored times 100, for example 0.1 becomes 10.
                        row[s.F259()] = Convert.ToDouble(percent.Value.Replace(s.F163(), s.F162())) * 100d;
                    }
                }
                string amount = line.Element(cbc + s.F164()).Value.Replace(s.F163(), s.F162());
                row[s.F165()] = Convert.ToDouble(amount);
            }
        }

        /// <summary>
        /// For each tax subtotal, finds the matching Porez row by name and overwrites its base and
        /// amount. No rows are added, so Porez must already hold a row for each name. Scheme
        /// s.F155() is split by rate, and other schemes are mapped through VPorez.NazivPoreza.
        /// </summary>
        private void ParseTaxes(XElement invoice, DataView Porez)
        {
            foreach (XElement subtotal in invoice.Element(cac + s.F174()).Elements(cac + s.F177()))
            {
                string osnovica = subtotal.Element(cbc + s.F178()).Value.Replace(s.F163(), s.F162());
                string iznos = subtotal.Element(cbc + s.F175()).Value.Replace(s.F163(), s.F162());
                string scheme = subtotal.Element(cac + s.F181()).Element(cbc + s.F120()).Value;
                string naziv = s.F61();
                if (scheme == s.F155())
                {
                    double stopa = Convert.ToDouble(subtotal.Element(cac + s.F181()).Element(cbc + s.F186()).Value.Replace(s.F163(), s.F162()));
                    // Rates are compared exactly: 25.0 matches, but 25.00001 falls through and
                    // keeps the s.F61() name. This reverses the scheme choice in
                    // InvoicedLine_Define.
                    if (stopa == 25d)
                    {
                        naziv = s.F155();
                    }
                    if (stopa == 13d)
                    {
                        naziv = s.F260();
                    }
                    if (stopa == 5d)
                    {
                        naziv = s.F261();
                    }
                }
                else
                {
                    naziv = VPorez.NazivPoreza[scheme];
                }
                // The filter narrows the view to the named row, and Porez[0] takes the first
                // match.
                Porez.RowFilter = s.F262() + naziv + s.F245();
                DataRowView drp = Porez[0];
                drp[s.F178()] = Convert.ToDouble(osnovica);
                drp[s.F175()] = Convert.ToDouble(iznos);
            }
            // Sets the filter to s.F263() after the loop, so the view no longer stays narrowed to
            // the last matched row.
            Porez.RowFilter = s.F263();
        }

        /// <summary>
        /// Decodes the Base64 PDF found at the path Attachment_Define writes. It stores the file in
        /// the folder from Udf.GetArhivaDir, named from xRac.Broj, and leaves pdfPath pointing at
        /// the new file.
        /// </summary>
        private void SaveAttachment(XDocument invoiceXml)
        {
            // Same string as cbc, so this matches the elements Attachment_Define created under its
            // ns1.
            XNamespace ns1 = (XNamespace)s.F15();
            byte[] pdf = Convert.FromBase64String(invoiceXml.Element(ns0 + s.F48()).Element(ns0 + s.F57()).Element(ns0 + s.F63())
                                                     .Element(cec + s.F229()).Element(cac + s.F236()).Element(ns1 + s.F237()).Value);
            string dir = Udf.GetArhivaDir(s.F264());
            pdfPath = dir + s.F265() + xRac.Broj + s.F266();
            // This replacement acts on the whole path, folder included, not only the invoice
            // number.
            pdfPath = pdfPath.Replace(s.F267(), s.F268());
            // WriteAllBytes overwrites an existing file, so reading two invoices with the same
            // number keeps only the later PDF.
            File.WriteAllBytes(pdfPath, pdf);
        }
    }
}
