/*
 * Checks EU VAT identification numbers against a generated SOAP proxy (checkVatService) and
 * returns the outcome to a COM caller as an XML string. Both public methods split the input number
 * into a two-letter country prefix and the rest, open a new proxy for the call, and read the
 * results from its out and ref parameters. Check serializes a Response object through
 * GetReponseString. CheckApprox sends trader details for comparison and, on success, hand-builds
 * an XML-RPC-style params document of key/value pairs. Any exception in either method is turned
 * into a serialized Response with HasErrors set, so callers of CheckApprox must be ready for two
 * different XML shapes.
 */
using BradaVex.eu.europa.ec;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;

namespace BradaVex.Services.VatCheck
{
    /// <summary>
    /// The dual interface generated by ClassInterfaceType.AutoDual follows the public members of
    /// this class, so adding, removing or reordering public members changes the interface that
    /// early-bound COM clients compiled against. The ProgId is the name COM clients use to create
    /// an instance.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("BradaVex.Services.CheckVat.Client")]
    public class Client
    {
        /// <summary>
        /// Returns the Response serialized as XML for a number such as "DE123456789", which is
        /// split into "DE" and "123456789". Input that is null or shorter than two characters
        /// throws inside the try and comes back as an error Response rather than as an exception.
        /// </summary>
        public string Check(string vatNr)
        {
            // DllVersion is set before the try so that the error path also reports it.
            Response response = new Response() { DllVersion = Meta.DLL_VERSION };

            try
            {
                // Substring(0, 2) throws ArgumentOutOfRangeException on fewer than two characters,
                // and a null vatNr throws NullReferenceException. Both are caught below. ToUpper
                // uses the current culture.
                string cnty = vatNr.Substring(0, 2).ToUpper();
                string vatN = vatNr.Substring(2);
                string mandantCnty = "";
                string mandantVatN = "";
                bool isValid = false;

                // A fresh proxy is created for every call, and the using block disposes it even
                // when checkVat throws.
                using (checkVatService service = new checkVatService())
                {
                    // cnty and vatN are passed by ref, so after the call they hold whatever the
                    // service sent back, and those values are what end up in CountryCode and
                    // VatNumber. The returned DateTime is used as the request date.
                    DateTime response_ = service.checkVat(ref cnty, ref vatN, out isValid, out mandantCnty, out mandantVatN);

                    // ToShortDateString follows the machine's culture, while the error path writes
                    // DateTime.Now.ToString(), which includes the time. The Timestamp format
                    // therefore differs between success and failure.
                    response.Timestamp = response_.ToShortDateString();
                    response.HasErrors = false;
                    response.IsValid = isValid;
                }

                // Message is set only for an invalid number. A valid result leaves Message at
                // whatever Response initializes it to.
                if (!isValid)
                {
                    response.Message = "MwSt-Nummer für grenzübergreifende Geschäfte innerhalb der EU ungültig!";
                }


                // These are assigned only after a successful service call. If an exception occurs
                // earlier, CountryCode and VatNumber keep their initial values in the error
                // Response.
                response.CountryCode = cnty;
                response.VatNumber = vatN;
            }
            catch (Exception ex)
            {
                // The error path uses local time from this machine, not a date from the service.
                response.Timestamp = DateTime.Now.ToString();
                response.HasErrors = true;
                response.IsValid = false;

                // Only the exception's message text is passed on, without its type or stack trace.
                response.Message = ex.Message;
            }

            // Both the success and the error path reach this single serialization point.
            return GetReponseString(response);
        }

        /// <summary>
        /// mandantVatNr is the requester's own number and is optional, vatNr is the number being
        /// checked, and the remaining arguments are trader details the service compares against its
        /// records. Success yields the hand-built params XML, and failure yields a serialized
        /// Response.
        /// </summary>
        public string CheckApprox(
            string mandantVatNr,
            string vatNr,
            string companyName,
            string companyType,
            string street,
            string postcode,
            string city
        )
        {
            // Maps the matchCode result to a letter using the enum member name from ToString(),
            // for example a streetMatch whose name is "Item2" gives "B". A member name not in this
            // table throws KeyNotFoundException, which the outer catch turns into an error
            // Response. When a match is not specified, fixed defaults are used: "C" for the name,
            // "D" for the company type, and for street, postcode and city "D" if traderAddress is
            // null or whitespace, otherwise "C".
            Dictionary<string, string> resultStrLut = new Dictionary<string, string>() { { "Item1", "A" }, { "Item2", "B" }, { "Item3", "C" } };

            try
            {
                // As in Check, a null vatNr or one shorter than two characters throws here and is
                // reported as an error Response.
                string cnty = vatNr.Substring(0, 2).ToUpper();
                string vatN = vatNr.Substring(2);
                string mandantCnty = "";
                string mandantVatN = "";

                // The null-conditional makes a null mandantVatNr compare as false, so the
                // requester fields stay empty. At least four characters are required, so "DE1" is
                // also ignored, while "DE123456789" becomes "DE" and "123456789".
                if (mandantVatNr?.Length > 3)
                {
                    mandantCnty = mandantVatNr.Substring(0, 2).ToUpper();
                    mandantVatN = mandantVatNr.Substring(2);
                }

                bool valid = false;

                // The return statement sits inside the using block, so the proxy is disposed only
                // after the whole result string has been built.
                using (checkVatService service = new checkVatService())
                {
                    // companyName, companyType, street, postcode and city are passed by ref, so
                    // the values escaped into the output are the ones after the call, which may
                    // differ from what the caller passed. UstId_1 and UstId_2, by contrast, echo
                    // the original mandantVatNr and vatNr arguments. Each *Specified flag tells
                    // whether the matching matchCode was present in the reply, and only then is
                    // that code looked up in resultStrLut.
                    DateTime timestamp = service.checkVatApprox(
                        ref cnty,
                        ref vatN,
                        ref companyName,
                        ref companyType,
                        ref street,
                        ref postcode,
                        ref city,
                        mandantCnty,
                        mandantVatN,
                        out valid,
                        out string traderAddress,
                        out matchCode nameMatch,
                        out bool nameMatchSpecified,
                        out matchCode companyTypeMatch,
                        out bool companyTypeMatchSpecified,
                        out matchCode streetMatch,
                        out bool streetMatchSpecified,
                        out matchCode postcodeMatch,
                        out bool postcodeMatchSpecified,
                        out matchCode cityMatch,
                        out bool cityMatchSpecified,
                        out string requestIdentifier
                    );

                    // Each param holds a two-element array of key then value, in this order:
                    // DllVersion, UstId_1, ErrorCode, UstId_2, Datum, Uhrzeit, Firmenname,
                    // Erg_Name, Firmentyp, Erg_Typ, Strasse, Erg_Str, PLZ, Erg_PLZ, Ort, Erg_Ort,
                    // Adresse. ErrorCode is "200" when valid and "201" otherwise. Datum comes from
                    // the service's timestamp, while Uhrzeit is the local clock at build time.
                    // Free text goes through SecurityElement.Escape, which replaces <, >, &, quote
                    // and apostrophe. A null input to Escape yields null, which interpolates as an
                    // empty element.
                    return
                        $"<params>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>DllVersion</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{Meta.DLL_VERSION}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>UstId_1</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(mandantVatNr)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>ErrorCode</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{(valid ? "200" : "201")}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>UstId_2</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(vatNr)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Datum</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{timestamp.ToShortDateString()}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Uhrzeit</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{DateTime.Now.ToShortTimeString()}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Firmenname</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(companyName)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Erg_Name</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{(nameMatchSpecified ? resultStrLut[nameMatch.ToString()] : "C")}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Firmentyp</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(companyType)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Erg_Typ</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                         <string>{(companyTypeMatchSpecified ? resultStrLut[companyTypeMatch.ToString()] : "D")}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Strasse</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(street)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Erg_Str</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                         <string>{(streetMatchSpecified ? resultStrLut[streetMatch.ToString()] : (string.IsNullOrWhiteSpace(traderAddress) ? "D" : "C"))}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>PLZ</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(postcode)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Erg_PLZ</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                         <string>{(postcodeMatchSpecified ? resultStrLut[postcodeMatch.ToString()] : (string.IsNullOrWhiteSpace(traderAddress) ? "D" : "C"))}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Ort</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>{SecurityElement.Escape(city)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Erg_Ort</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                         <string>{(cityMatchSpecified ? resultStrLut[cityMatch.ToString()] : (string.IsNullOrWhiteSpace(traderAddress) ? "D" : "C"))}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"    <param>\r\n" +
                        $"        <value>\r\n" +
                        $"            <array>\r\n" +
                        $"                <data>\r\n" +
                        $"                    <value>\r\n" +
                        $"                        <string>Adresse</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                    <value>\r\n" +
                        $"                         <string>{SecurityElement.Escape(traderAddress)}</string>\r\n" +
                        $"                    </value>\r\n" +
                        $"                </data>\r\n" +
                        $"            </array>\r\n" +
                        $"        </value>\r\n" +
                        $"    </param>\r\n" +
                        $"</params>";
                }
            }
            catch (Exception ex)
            {
                // Failures in parsing, in the service call or in the lookup all produce this
                // Response. Unlike Check's error path, it never sets CountryCode or VatNumber.
                Response response = new Response()
                {
                    DllVersion = Meta.DLL_VERSION,
                    Timestamp = DateTime.Now.ToString(),
                    HasErrors = true,
                    IsValid = false,

                    Message = ex.Message
                };

                // The caller receives Response XML here instead of the params document, so the
                // root element tells the two outcomes apart.
                return GetReponseString(response);
            }
        }

        /// <summary>
        /// Serializes a Response through XmlSerializer into a string. The encoding named in the XML
        /// declaration is taken from the writer's Encoding property, while the returned .NET string
        /// itself is held as UTF-16 in memory.
        /// </summary>
        private string GetReponseString(Response response)
        {
            // XmlSerializer built with only a Type is one whose generated serialization code the
            // framework caches, so constructing it on every call does not regenerate that code
            // each time.
            var xs = new XmlSerializer(typeof(Response));
            using (var writer = new Utf8StringWriter())
            {
                xs.Serialize(writer, response);
                // The text is read before the using block disposes the writer.
                return writer.ToString();
            }
        }
    }
}
