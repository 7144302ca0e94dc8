/*
 * Exposes two COM-callable VAT-number checks. Both send a Bestaetigungsabfrage through
 * EvatrViesBzstClient, using the base URL from application settings and one shared HttpClient, and
 * block until the answer arrives. Check maps the returned status to a validity flag and a German
 * message, then serializes a Response through GetResponseString. CheckApprox also sends company
 * name, street, postcode and city, and returns a hand-built XML-RPC-style params document instead.
 * Exceptions in either method become a Response with HasErrors set, so callers receive XML rather
 * than an exception.
 */
using BradaVex.Services.CheckVat;
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BradaVex.Services.CheckVat
{
    [ClassInterface(ClassInterfaceType.AutoDispatch), ComVisible(true), ProgId("BradaVex.Services.CheckVat.Client"), Guid("5822AF03-65F6-4C84-92B3-F8C8A5A633D4")]
    public class Client
    {
        /// <summary>
        /// Shared by every instance and call so connections are reused. EvatrViesBzstClient only
        /// wraps it and does not dispose it.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// vatNr must begin with a two-character prefix: "ATU12345678" gives CountryCode "AT" and
        /// VatNumber "U12345678". A null or one-character value throws inside the try and is
        /// returned as an error Response. mandantVatNr is sent unchanged as the requesting number.
        /// </summary>
        public string Check(string mandantVatNr, string vatNr)
        {
            // These defaults describe an invalid, error-free answer. A status the switch does not
            // know keeps IsValid false and leaves Message null.
            Response response = new Response
            {
                DllVersion = Meta.DLL_VERSION,
                IsValid = false,
                HasErrors = false
            };

            try
            {
                string countryCode = vatNr.Substring(0, 2).ToUpper();
                string vatNumber = vatNr.Substring(2);
                // Only the two numbers are set here. Name and address stay null and are serialized
                // as JSON nulls.
                var request = new Bestaetigungsabfrage
                {
                    AngefragteUstid = vatNr,
                    AnfragendeUstid = mandantVatNr
                };
                // SecurityProtocol is a process-wide setting, not one for this client alone, and
                // it is assigned again on every call.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                var client = new EvatrViesBzstClient(_httpClient) { BaseUrl = Properties.Settings.Default.bradaVex_bzst_evatr };
                // Running the async call on the thread pool and waiting for it keeps this COM
                // method synchronous without resuming on the caller's synchronization context.
                // GetResult rethrows the original exception, not an AggregateException, so the
                // catch sees, for example, an EvatrViesBzstClientApiException with the message
                // "HTTP error".
                var result = Task.Run(() => client.V1AbfragePostAsync(request)).GetAwaiter().GetResult();
                // A JSON body of null deserializes to null. In that case no status is evaluated
                // and only the country code and number are filled in.
                if (result != null)
                {
                    response.Timestamp = result.AnfrageZeitpunkt;

                    // Only evatr-0000 and evatr-2008 set IsValid. The two other known codes
                    // explain why the number is not valid at query time.
                    switch (result.Status)
                    {
                        case "evatr-0000":
                            response.Message = "Die angefragte Ust-IdNr. ist zum Anfragezeitpunkt gültig.";
                            response.IsValid = true;
                            break;

                        case "evatr-2002":
                            response.Message = "Die angefragte USt-IdNr. ist zum Anfragezeitpunkt nicht gültig. " +
                                "Sie ist erst gültig ab dem Datum im Feld gueltigAb.";
                            // The date suffix is added only when the service returned a non-blank
                            // gueltigAb. For evatr-2006, both bounds must be present.
                            if (!string.IsNullOrWhiteSpace(result.GueltigAb))
                                response.Message += Environment.NewLine + " (gültig ab: " + result.GueltigAb + ")";
                            break;

                        case "evatr-2006":
                            response.Message = "Die angefragte Ust-IdNr. ist zum Anfragezeitpunkt nicht gültig. " +
                                "Sie war gültig im Zeitraum, der durch die Werte in den Feldern gueltigAb und gueltigBis beschrieben ist.";
                            if (!string.IsNullOrWhiteSpace(result.GueltigAb) && !string.IsNullOrWhiteSpace(result.GueltigBis))
                                response.Message += $"{Environment.NewLine} (gültig von: {result.GueltigAb} bis: {result.GueltigBis})";
                            break;

                        case "evatr-2008":
                            response.Message = "Die angefragte Ust-IdNr. ist zum Anfragezeitpunkt gültig. " +
                                "Für die qualifizierte Bestätigungsanfrage liegt einer Besonderheit vor. " +
                                "Für Rückfragen wenden Sie sich an das BZSt.";
                            response.IsValid = true;
                            break;

                        default:
                            break;
                    }
                }
                // These are set only after the request succeeds, so an error Response carries no
                // CountryCode or VatNumber.
                response.CountryCode = countryCode;
                response.VatNumber = vatNumber;
            }
            catch (Exception ex)
            {
                // Uses local time formatted by the current culture, whereas success uses the
                // service's AnfrageZeitpunkt string as returned.
                response.Timestamp = DateTime.Now.ToString();
                response.HasErrors = true;
                response.IsValid = false;
                response.Message = ex.Message;
            }

            return GetResponseString(response);
        }

        /// <summary>
        /// Sends the same request as Check plus the address fields. The answer is a params list in
        /// which each array holds a key, such as UstId_1 or Erg_Ort, followed by its value.
        /// </summary>
        public string CheckApprox(string mandantVatNr, string vatNr, string companyName, string companyType, string street, string postcode, string city)
        {
            try
            {
                string countryCode = vatNr.Substring(0, 2).ToUpper();
                string vatNumber = vatNr.Substring(2);
                string mandantCountryCode = "";
                string mandantVat = "";
                // The prefix split runs only for values longer than three characters. The
                // null-conditional makes a null mandantVatNr skip the split instead of throwing.
                if (mandantVatNr?.Length > 3)
                {
                    mandantCountryCode = mandantVatNr.Substring(0, 2).ToUpper();
                    mandantVat = mandantVatNr.Substring(2);
                }
                bool isValid = false;

                var request = new Bestaetigungsabfrage
                {
                    AngefragteUstid = vatNr,
                    AnfragendeUstid = mandantVatNr,
                    Firmenname = companyName,
                    Ort = city,
                    Strasse = street,
                    Plz = postcode
                };
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                var client = new EvatrViesBzstClient(_httpClient) { BaseUrl = Properties.Settings.Default.bradaVex_bzst_evatr };
                var result = Task.Run(() => client.V1AbfragePostAsync(request)).GetAwaiter().GetResult();

                string erg_country_code = string.Empty; //bzw. - wenn leer
                // Stays at local now when there is no result. Otherwise TryParse overwrites it
                // even on failure, so an unparseable AnfrageZeitpunkt gives DateTime.MinValue, and
                // Datum and Uhrzeit show the minimum date and 00:00.
                DateTime execDateTime = DateTime.Now;
                bool anzeigeErg_Name = false;
                string erg_Name = "";
                bool anzeigeErg_Typ = false;
                string erg_Typ = "";
                bool anzeigeErg_Str = false;
                string erg_Str = "";
                bool anzeigeErg_PLZ = false;
                string erg_PLZ = "";
                bool anzeigeErg_Ort = false;
                string erg_Ort = "";

                if (result != null)
                {
                    DateTime.TryParse(result.AnfrageZeitpunkt, out execDateTime);
                    // Uses the same validity rule as Check. Valid statuses become ErrorCode 200 in
                    // the output and all others 201.
                    isValid = result.Status == "evatr-0000" || result.Status == "evatr-2008";
                    erg_Name = result.ErgFirmenname;
                    anzeigeErg_Name = true;
                    erg_Str = result.ErgStrasse;
                    anzeigeErg_Str = true;
                    erg_Ort = result.ErgOrt;
                    anzeigeErg_Ort = true;
                    erg_PLZ = result.ErgPlz;
                    anzeigeErg_PLZ = true;
                }
                // Caller-supplied strings pass through SecurityElement.Escape, so characters such
                // as & and < keep the XML well-formed; a null input yields an empty element. Datum
                // and Uhrzeit use the current culture's short date and short time patterns.
                // Without a result, Erg_Name falls back to "C", and Erg_Str, Erg_PLZ and Erg_Ort
                // fall back to "D" because erg_country_code is still empty.
                string response = $@"<params>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>DllVersion</string>
                    </value>
                    <value>
                        <string>{Meta.DLL_VERSION}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>UstId_1</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(mandantVatNr)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>ErrorCode</string>
                    </value>
                    <value>
                        <string>{(isValid ? "200" : "201")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>UstId_2</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(vatNr)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Datum</string>
                    </value>
                    <value>
                        <string>{execDateTime:d}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Uhrzeit</string>
                    </value>
                    <value>
                        <string>{execDateTime:t}</string>
                    </value>
                </data>
            </array>
        </value>
    </param> 
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Firmenname</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(companyName)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Erg_Name</string>
                    </value>
                    <value>
                        <string>{(anzeigeErg_Name ? erg_Name : "C")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Firmentyp</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(companyType)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Erg_Typ</string>
                    </value>
                    <value>
                         <string>{(anzeigeErg_Typ ? erg_Typ : "D")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Strasse</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(street)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Erg_Str</string>
                    </value>
                    <value>
                         <string>{(anzeigeErg_Str ? erg_Str : string.IsNullOrWhiteSpace(erg_country_code) ? "D" : "C")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>PLZ</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(postcode)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Erg_PLZ</string>
                    </value>
                    <value>
                         <string>{(anzeigeErg_PLZ ? erg_PLZ : string.IsNullOrWhiteSpace(erg_country_code) ? "D" : "C")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Ort</string>
                    </value>
                    <value>
                        <string>{SecurityElement.Escape(city)}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Erg_Ort</string>
                    </value>
                    <value>
                         <string>{(anzeigeErg_Ort ? erg_Ort : string.IsNullOrWhiteSpace(erg_country_code) ? "D" : "C")}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
    <param>
        <value>
            <array>
                <data>
                    <value>
                        <string>Adresse</string>
                    </value>
                    <value>
                         <string>{erg_country_code}</string>
                    </value>
                </data>
            </array>
        </value>
    </param>
</params>";
                return response;
            }
            catch (Exception ex)
            {
                // On failure the caller receives the serialized Response XML, not the params
                // document, so a CheckApprox caller has to distinguish the two by their root
                // element.
                Response response = new Response
                {
                    DllVersion = Meta.DLL_VERSION,
                    Timestamp = DateTime.Now.ToString(),
                    HasErrors = true,
                    IsValid = false,
                    Message = ex.Message
                };
                return GetResponseString(response);
            }
        }

        /// <summary>
        /// Serializes through XmlSerializer, so Message is written as a CDATA element via
        /// Response.CDataMessage. A new serializer is constructed on every call.
        /// </summary>
        private static string GetResponseString(Response response)
        {
            // Serialize.
            XmlSerializer serializer = new XmlSerializer(typeof(Response));

            using (Utf8StringWriter writer = new Utf8StringWriter())
            {
                serializer.Serialize(writer, response);
                return writer.ToString();
            }
        }
    }
}
