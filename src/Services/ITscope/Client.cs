/*
 * Gives COM callers a client for a product and business-document REST API that exchanges XML.
 * Initialize copies connection settings onto properties, and each public method then builds a
 * relative API path and hands it to Request. Request joins the path to BaseUrl, sets the user
 * agent and Basic authorization on a shared static HttpClient, and sends synchronously. It returns
 * either the body text or an object that XmlSerializer builds from the given type. Most failures
 * come back as an XML error string from ReturnError, but a typed call that fails on transport or
 * status rethrows to its caller.
 */
using BradaVex.Services.ITscope.Standard;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BradaVex.Services.ITscope
{
    /// <summary>
    /// The class is exposed to COM under this ProgId and fixed Guid through a late-bound dispatch
    /// interface. Members marked ComVisible(false) stay hidden from COM callers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.ProgId("BradaVex.Services.ITscope.Client")]
    [System.Runtime.InteropServices.Guid("9ABE7E27-97FB-4DF9-B506-CF5843A28B38")]
    public class Client : Base
    {
        #region const
        public const string USER_AGENT = "Example Vendor Ltd";
        public const int MAX_ITEMS_PER_PAGE = 50;
        public const string DEFAULT = "DEFAULT";
        public const string PRICE_ASC = "PRICE_ASC";
        public const string PRICE_DESC = "PRICE_DESC";
        public const string SOURCES_COUNT = "SOURCES_COUNT";
        public const string STOCK = "STOCK";
        public const string MANUFACTURER_SKU = "MANUFACTURER_SKU";
        public const string NAME_ASC = "NAME_ASC";
        public const string NAME_DESC = "NAME_DESC";
        public const string QUAL = "QUAL";
        public const string TOPSELLER = "TOPSELLER";
        public const string EXACT = "EXACT";
        public const string NOOP = "NOOP";
        public const string IRANK = "IRANK";
        /// <summary>
        /// This suffix is appended to product paths to request the XML format that the products
        /// type deserializes.
        /// </summary>
        public const string STANDARD_FORMAT = "standard.xml";
        #endregion const

        #region Properties
        public string BaseUrl { get; set; }
        public string ApiKey { get; set; }
        public string AccountId { get; set; }
        public string MandantId { get; set; }
        public string IceCatBaseUrl { get; set; }
        public string IceCatUser { get; set; }
        public string IceCatPassword { get; set; }
        public bool IsIceCatEnabled { get; set; }
        #endregion

        /// <summary>
        /// One client serves all instances in the process, and Request rewrites its default headers
        /// on every call.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();

        [System.Runtime.InteropServices.ComVisible(false)]
        public void Initialize(Settings settings)
        {
            BaseUrl = settings.BaseUrl;
            ApiKey = settings.ApiKey;
            AccountId = "<ITSCOPE_ACCOUNT_ID>";
            MandantId = settings.MandantId;
            IceCatBaseUrl = settings.IceCatBaseUrl;
            IceCatUser = settings.IceCatUser;
            IceCatPassword = settings.IceCatPassword;
            IsIceCatEnabled = settings.IsIceCatEnabled;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public object Info()
        {
            // Returns a quotas object on success, an error string if the body cannot be
            // deserialized, or throws on transport or status failure.
            return Request("info/quota", typeof(BradaVex.Services.ITscope.Standard.quotas), "GET");
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public object GetProducts(string filter, int page = 0)
        {
            // EscapeDataString encodes the filter as a single path segment, so the commas and
            // equals signs in it are percent-encoded too.
            string apiCall = "products/search/" + Uri.EscapeDataString(filter) + $"/{STANDARD_FORMAT}";
            // A page above 1 adds a page parameter, while 0 and 1 both mean the first page.
            // Realtime is requested only on first-page searches by ean, puid or hstpid with fewer
            // than ten commas. For example, "ean=1,2,3" has two commas and gets realtime=true, but
            // eleven listed values would not.
            if (page > 1)
            {
                apiCall += $"?page={page}";
            }
            else if (filter.Contains("ean=") || filter.Contains("puid=") || filter.Contains("hstpid="))
            {
                if (filter.Count(f => f == ',') < 10)
                {
                    apiCall += "?realtime=true";
                }
            }
            try
            {
                return Request(apiCall, typeof(products), "GET");
            }
            catch (WebException webEx)
            {
                // When the error response body is XML, it is returned with a toolsVersion element
                // added as the root's first child. A body that fails to parse becomes an error
                // naming the HTTP status code and description.
                if (webEx.Response is HttpWebResponse httpResponse)
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            try
                            {
                                XDocument doc = XDocument.Parse(reader.ReadToEnd());
                                doc.Root.AddFirst(new XElement("toolsVersion", string.Join(" - ", Meta.DLL_VERSION, Meta.DLL_BUILD_DATETIME)));
                                return doc.ToString();
                            }
                            catch
                            {
                                return ReturnError(new Exception($"http-Status {(int)httpResponse.StatusCode} - {httpResponse.StatusDescription}"));
                            }
                        }
                    }
                }
                // Without an HTTP response, the exception itself becomes the error document.
                return ReturnError(webEx);
            }
            catch (Exception ex)
            {
                return ReturnError(ex);
            }
        }

        /// <summary>
        /// No type is passed, so the response comes back as raw XML text, or as an error document.
        /// </summary>
        public string GetProductByEAN(string ean)
        {
            string apiCall = $"products/ean/{ean}/{STANDARD_FORMAT}";
            return Request(apiCall);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public products GetProductById(long id)
        {
            string apiCall = $"products/id/{id}/{STANDARD_FORMAT}";
            return Request(apiCall, typeof(products));
        }

        public string GetDistributors()
        {
            string apiCall = $"company/distributor/companylist.standard.xml";
            return Request(apiCall);
        }

        public string GetManufacturers()
        {
            string apiCall = $"company/manufacturer/companylist.standard.xml";
            return Request(apiCall);
        }

        /// <summary>
        /// Passes an absolute URL with useBaseUrl false, so BaseUrl is not prepended. Request still
        /// refuses to send while BaseUrl is blank.
        /// </summary>
        public string VailidateOrder(string openTransXML)
        {
            string apiCall = "https://apitesla.itscope.com/2.0/business/documents/validate";
            return Request(apiCall, null, "POST", openTransXML, false);
        }

        public string CreateOrder(string LieferantenId, string openTransXML)
        {
            string apiCall = $"business/deals/send/{LieferantenId}";

            // The openTRANS XML is posted as the body, in UTF-8 with content type application/xml.
            return Request(apiCall, null, "POST", openTransXML);
        }

        public string GetOrders()
        {
            string apiCall = $"business/deals/deal.xml";
            return Request(apiCall);
        }

        public string GetOrder(string OrderNr)
        {
            string apiCall = $"business/deals/{OrderNr}/ORDER.xml";
            return Request(apiCall);
        }

        public string GetOffer(string OfferNr)
        {
            string apiCall = $"business/quotes/{OfferNr}/QUOTATION.xml";
            return Request(apiCall);
        }

        public string GetOffers(string Sorting, int Page)
        {
            string apiCall = $"business/quotes/quote.xml";
            if (!string.IsNullOrWhiteSpace(Sorting))
            {
                apiCall += $"?sort={Sorting}";
            }

            if (Page > 1)
            {
                // The page parameter is joined with "?" when no sort was added and with "&"
                // otherwise. For example, Sorting PRICE_ASC with Page 3 gives
                // quote.xml?sort=PRICE_ASC&page=3, and Page 1 adds nothing.
                apiCall += $"{(apiCall.EndsWith(".xml") ? "?page=" : "&page=")}{Page}";
            }

            return Request(apiCall);
        }

        /// <summary>
        /// Sends a simple HTTP request to a specified uri.
        /// </summary>
        /// <param name="uri">The uri to request, can be a full url like http://google.de/test or just /test</param>
        /// <param name="type">Optional: Tries to parse the response body to it. If null, then returns the raw string.</param>
        /// <param name="useBaseUrl">False to override full URLs in Uri</param>
        /// <returns>The string or an object of 'type'.</returns>
        private dynamic Request(string uri, Type type = null, string method = "GET", string body = "", bool useBaseUrl = true)
        {
            // Sets the process-wide ServicePointManager protocol setting to TLS 1.2 or 1.3 before
            // every request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // Missing configuration returns an error string without sending, even for typed calls.
            if (string.IsNullOrWhiteSpace(BaseUrl))
            {
                return ReturnError(new Exception("BaseUrl nicht gesetzt!"));
            }
            if (string.IsNullOrWhiteSpace(ApiKey))
            {
                return ReturnError(new Exception("ApiKey nicht gesetzt!"));
            }

            // With useBaseUrl, base "a/b" and uri "c" give "a/b/c", and base "a/b/" gives the
            // same, so no slash is doubled. Without useBaseUrl, uri is used as given.
            string apiUrl = (useBaseUrl ?
                BaseUrl.EndsWith("/") ? BaseUrl + uri : string.Join("/", BaseUrl, uri) :
                uri);

            // Clearing first keeps the user agent from piling up across calls on the shared
            // client.
            _httpClient.DefaultRequestHeaders.Clear();

            string userAgent = string.Join(" - ", USER_AGENT, Meta.DLL_NAME, Meta.DLL_VERSION);

            _httpClient.DefaultRequestHeaders.UserAgent.TryParseAdd(userAgent);

            // A blank method falls back to GET, and a body is attached only when it is non-empty.
            var request = new HttpRequestMessage(new HttpMethod(string.IsNullOrWhiteSpace(method) ? "GET" : method), apiUrl);
            if (!string.IsNullOrEmpty(body))
            {
                request.Content = new StringContent(body, Encoding.UTF8, "application/xml");
            }

            // The Basic credential's user is AccountId and MandantId joined by "§", and its
            // password is ApiKey; account A, mandant M and key K encode "A§M:K".
            string credential = Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Join(":", AccountId + "§" + MandantId, ApiKey)));
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", credential);
            try
            {
                // Blocks on the async send. EnsureSuccessStatusCode turns any non-2xx status into
                // an exception for the outer catch.
                var response = _httpClient.SendAsync(request).GetAwaiter().GetResult();
                response.EnsureSuccessStatusCode();

                try
                {
                    if (type == null)
                    {
                        return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    }

                    // XmlSerializer reads the body stream into an instance of type. A body that
                    // does not match is caught just below and returned as an error string.
                    XmlSerializer ser = new XmlSerializer(type);
                    var stream = response.Content.ReadAsStreamAsync().Result;
                    return ser.Deserialize(stream);
                }
                catch (Exception ex)
                {
                    return ReturnError(ex);
                }
            }
            catch (Exception ex)
            {
                // Send and status failures become an error document only for untyped calls; typed
                // calls rethrow to their caller, such as GetProducts.
                if (type == null)
                {
                    return ReturnError(ex);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a Fehler element holding the library version, the exception message, the stack
        /// trace and the configured BaseUrl, and returns it as an XML string in place of response
        /// data.
        /// </summary>
        private string ReturnError(Exception ex)
        {
            return new XElement("Fehler",
                new XElement("Version", $"{Meta.DLL_VERSION} - {Meta.DLL_BUILD_DATETIME}"),
                new XElement("Message", ex.Message),
                new XElement("Trace", ex.StackTrace),
                new XElement("Url", BaseUrl)
                ).ToString();
        }
    }
}
