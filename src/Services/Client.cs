/*
 * Exposes a COM-visible client that configures itself from SQL Server settings rows for one
 * Mandant and answers product searches as XML strings. Initialize builds the connection string,
 * reads the settings through GetSettings and creates the inner client chosen by ServiceContext
 * (ITSCOPE or ICECAT), which later calls reach through the dynamic _client field. GetSearchResults
 * runs Initialize itself when needed. In the ITSCOPE context it turns products into AEL items,
 * optionally adds IceCat XML fetched over HTTP, and serializes them as ListOfAEL. In the ICECAT
 * context it returns the inner client's search result Base64-encoded. ShowSettingsWindow and
 * SaveSettings read and write the same settings rows.
 */
using BradaVex.Models;
using BradaVex.Results;
using BradaVex.Services.ITscope;
using BradaVex.Services.ITscope.Standard;
using Microsoft.Data.SqlClient;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace BradaVex.Services
{
    /// <summary>
    /// COM callers create this class by ProgId through late-bound dispatch, and the fixed Guid is
    /// its registered class id, so changing either breaks existing registrations.
    /// </summary>
    [ComVisible(true), Guid("489A3A06-B751-46E4-9645-7FDF111D29E4"), ClassInterface(ClassInterfaceType.AutoDispatch), ProgId("BradaVex.Services.Client")]
    public class Client : Base
    {
        #region clientvarianten

        /// <summary>
        /// The enum is hidden from COM and is only compared by name: ToString() of a member is
        /// matched against the upper-cased ServiceContext string, so member names must stay upper
        /// case.
        /// </summary>
        [ComVisible(false)]
        public enum ServiceContextEnum
        {
            UNDEFINED,
            EGIS,
            ITSCOPE,
            AMAZON,
            COP,
            ICECAT
        }

        #endregion clientvarianten
        #region properties

        /// <summary>
        /// A relative path, so it resolves against the process's current directory. Logging happens
        /// only if this file already exists, so creating or deleting it turns IceCat logging on or
        /// off.
        /// </summary>
        private const string _iceCatLogFile = "icecat.log";

        /// <summary>
        /// Holds an ITscope.Client or an IceCat.Client. Members are bound at run time, so a member
        /// the held type lacks fails only when it is called.
        /// </summary>
        private dynamic _client;
        /// <summary>
        /// Static, so one instance is shared by every Client in the process. Its user agent and
        /// Basic credentials come from whichever client used it first and stay for all later
        /// requests.
        /// </summary>
        private static HttpClient _iceCatHttpClient;

        /// <summary>
        /// Built by Initialize. GetSearchResults parses it back into its parts to run Initialize
        /// again.
        /// </summary>
        public string ConnectionString { get; set; }
        public int Mandant { get; set; }
        /// <summary>
        /// Initialize stores this upper-cased. A value set directly through the property is
        /// compared case-sensitively as given.
        /// </summary>
        public string ServiceContext { get; set; }

        public string User { get; set; }
        public string Pass { get; set; }
        public string BaseUrl { get; set; }

        /// <summary>
        /// Win32 handle of the caller's window. IntPtr.Zero leaves the settings dialog without an
        /// owner.
        /// </summary>
        private IntPtr _settingsWindowHandle = IntPtr.Zero;

        /// <summary>
        /// Set to true only after an inner client has been created and initialized. Initialize
        /// resets it to false first, so a failed re-initialization leaves it false.
        /// </summary>
        public bool IsInitialized { get; set; }

        public IntPtr SettingsWindowHandle
        {
            get { return _settingsWindowHandle; }
            set { _settingsWindowHandle = value; }
        }

        /// <summary>
        /// Stays null until the first ITSCOPE search and is replaced by a new list on each one. Its
        /// being non-null decides whether GetSearchResults answers with ListOfAEL XML.
        /// </summary>
        [ComVisible(false)]
        public List<AEL> SearchResultList { get; private set; } = null;

        #endregion

        #region methods

        /// <summary>
        /// Returns statusOK or error XML. It runs the same steps for both supported contexts and
        /// differs only in the App name and the inner client type. A context without a branch, COP
        /// included, ends at the "unknown" error.
        /// </summary>
        public string Initialize(int Mandant, string ServiceContext, string SqlServer, string SqlDb, string SqlUser, string SqlPwd)
        {
            IsInitialized = false;
            this.Mandant = Mandant;
            // ToUpper runs before any check, so a null ServiceContext throws here instead of
            // producing error XML.
            this.ServiceContext = ServiceContext.ToUpper();
            if (string.IsNullOrWhiteSpace(SqlServer))
            {
                return GetErrorXML(new Exception("Parameter SqlServer ist leer!"));
            }
            // Only the part before the first semicolon is kept, e.g. "srv01;x" becomes "srv01".
            if (SqlServer.Contains(';'))
            {
                SqlServer = SqlServer.Split(';')[0];
            }
            // The builder quotes each value, so a password containing ';' or '=' cannot break the
            // connection string.
            ConnectionString = new SqlConnectionStringBuilder { DataSource = SqlServer, InitialCatalog = SqlDb, UserID = SqlUser, Password = SqlPwd, TrustServerCertificate = true }.ConnectionString;

            if (this.ServiceContext.Equals(ServiceContextEnum.ITSCOPE.ToString()))
            {
                // App is SqlClient's synonym for Application Name. It is appended after the
                // builder runs, and a re-initialization rebuilds the string from parsed parts, so
                // the App name is never doubled.
                ConnectionString += ";App=BradaVex.Services.ITscope";

                try
                {
                    // GetSettings reads ConnectionString, Mandant and ServiceContext, so all three
                    // must be set before this call.
                    dynamic _settings = GetSettings();
                    if (_settings != null)
                    {
                        // Both contexts hand the inner client the same ITscope.Settings object
                        // returned by GetSettings.
                        _client = new ITscope.Client();
                        _client.Initialize(_settings);
                        IsInitialized = true;
                        return statusOK;
                    }
                }
                catch (Exception ex)
                {
                    return GetErrorXML(ex);
                }
            }
            else if (this.ServiceContext.Equals(ServiceContextEnum.ICECAT.ToString()))
            {
                ConnectionString += ";App=BradaVex.Services.IceCat";

                try
                {
                    dynamic _settings = GetSettings();
                    if (_settings != null)
                    {
                        _client = new IceCat.Client();
                        _client.Initialize(_settings);
                        IsInitialized = true;
                        return statusOK;
                    }
                }
                catch (Exception ex)
                {
                    return GetErrorXML(ex);
                }
            }

            // Reached for any context without a branch above, or when GetSettings returned null.
            return GetErrorXML(new Exception($"ServiceContext unbekannt"));
        }

        /// <summary>
        /// Returns ListOfAEL XML, Base64 text, a string passed through from the inner client, or
        /// error XML. An empty outcome is turned into error XML at the end.
        /// </summary>
        public string GetSearchResults(string Query, int Page)
        {
            string xml = "";

            if (!IsInitialized)
            {
                // It fails at once only when both values are blank. With ServiceContext set but no
                // connection string, the parsed DataSource is empty and Initialize returns its
                // SqlServer error.
                if (string.IsNullOrWhiteSpace(ConnectionString) && string.IsNullOrWhiteSpace(ServiceContext))
                {
                    xml = GetErrorXML(new Exception($"Client konnte nicht initialisiert werden (ConnectionString und ServiceContext nicht definiert!"));
                }
                else
                {
                    SqlConnectionStringBuilder c = new SqlConnectionStringBuilder(ConnectionString);
                    // If this Initialize fails, IsInitialized stays false and the else branch
                    // below replaces its specific error with the generic message.
                    xml = Initialize(Mandant, ServiceContext, c.DataSource, c.InitialCatalog, c.UserID, c.Password);
                }
            }

            if (IsInitialized)
            {
                if (ServiceContext.Equals(ServiceContextEnum.ITSCOPE.ToString()))
                {
                    CallTimeLog.Log("start", "GetSearchResult");

                    // IceCat enrichment runs only when the flag is on and the base URL, user and
                    // password are all non-blank.
                    bool _isIceCatEnabled = _client.IsIceCatEnabled && !string.IsNullOrWhiteSpace(_client.IceCatBaseUrl) && !string.IsNullOrWhiteSpace(_client.IceCatUser) && !string.IsNullOrWhiteSpace(_client.IceCatPassword);

                    SearchResultList = new List<AEL>();

                    // Zero or negative page numbers are treated as page 1.
                    if (Page <= 0)
                    {
                        Page = 1;
                    }

                    CallTimeLog.Log("start", "GetProducts");
                    dynamic b2bItems = _client.GetProducts(Query, Page);
                    CallTimeLog.Log("stop", "GetProducts");
                    // A string result from GetProducts goes back to the caller unchanged, and
                    // SearchResultList stays an empty list.
                    if (b2bItems is string)
                    {
                        CallTimeLog.Log("stop", "GetSearchResult");
                        return b2bItems;
                    }

                    if (b2bItems is products && b2bItems.product != null)
                    {
                        int productCount = b2bItems.product.Length;
                        // Page is later sent as SeiteVor. A full batch of 50 reports the next page
                        // and a shorter batch repeats the current one, e.g. page 2 with 50 items
                        // gives SeiteVor 3, and with 17 items gives 2.
                        if (productCount == 50)
                        {
                            Page++;
                        }

                        foreach (dynamic b2bItem in b2bItems.product)
                        {
                            AEL w4sItem = (b2bItem as product).ToAEL();

                            if (_isIceCatEnabled)
                            {
                                // One synchronous HTTP request per product, made in sequence, so
                                // search time grows with the number of products.
                                KeyValuePair<bool, string> _iceCatResult = GetIceCatData((b2bItem as product).icecatId);
                                if (_iceCatResult.Key)
                                {
                                    w4sItem.IceCatXml = _iceCatResult.Value;
                                }
                                else
                                {
                                    w4sItem.IceCatInfo = $"puid: {(b2bItem as product).puid} ==> {_iceCatResult.Value}";
                                }
                            }

                            // Accessories are looked up only when the search returned exactly one
                            // product.
                            if (productCount == 1)
                            {
                                if ((b2bItem as product).accessories != null && (b2bItem as product).accessories.Length > 0)
                                {
                                    w4sItem.AelCrossList = new List<AEL>();
                                    long puid = (b2bItem as product).puid;

                                    string uri = "puid=";
                                    List<long> accPuids = new List<long>();
                                    // Duplicate referenced ids are dropped in first-seen order,
                                    // e.g. 5, 7, 5 gives the query "puid=5,7".
                                    foreach (dynamic aItem in (b2bItem as product).accessories)
                                    {
                                        if (!accPuids.Contains(aItem.referencedProductId))
                                        {
                                            accPuids.Add(aItem.referencedProductId);
                                        }
                                    }
                                    if (accPuids.Count > 0)
                                    {
                                        uri += String.Join(",", accPuids.ToArray());
                                        CallTimeLog.Log("start", "GetAccessories");
                                        // A second GetProducts call with the puid list as query. A
                                        // string or product-less result is ignored and leaves
                                        // AelCrossList empty.
                                        dynamic accessories = _client.GetProducts(uri);
                                        CallTimeLog.Log("stop", "GetAccessories");
                                        if (accessories is products && accessories.product != null)
                                        {
                                            foreach (dynamic accItem in accessories.product)
                                            {
                                                AEL aelItem = (accItem as product).ToAEL();
                                                // ParentId ties each accessory to the puid of the
                                                // single main product.
                                                aelItem.ParentId = puid.ToString();
                                                w4sItem.AelCrossList.Add(aelItem);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                w4sItem.AelmerkList = null;
                            }

                            SearchResultList.Add(w4sItem);
                        }
                    }

                    CallTimeLog.Log("stop", "GetSearchResult");
                }

                // A separate if rather than else-if. The contexts are exclusive, so at most one
                // branch runs.
                if (ServiceContext.Equals(ServiceContextEnum.ICECAT.ToString()))
                {
                    bool isProductEnabled = _client.IsIceCatEnabled && !string.IsNullOrWhiteSpace(_client.IceCatBaseUrl) && !string.IsNullOrWhiteSpace(_client.IceCatUser) && !string.IsNullOrWhiteSpace(_client.IceCatPassword);
                    if (isProductEnabled)
                    {
                        // Encoding.ASCII turns every non-ASCII character into '?' before Base64
                        // encoding. An empty inner result gives an empty string and ends in the
                        // "no response" error below.
                        xml = Convert.ToBase64String(Encoding.ASCII.GetBytes(_client.GetSearchResults(Query)));
                    }
                    else
                    {
                        xml = GetErrorXML(new Exception($"Icecat-Merkmale nicht aktiviert und/oder Zugangsdaten nicht hinterlegt (VE Einkauf Online-Info 2)!"));
                    }
                }

                // After an ITSCOPE search this is non-null even when no products came back, so
                // that context always returns ListOfAEL XML here and replaces xml.
                if (SearchResultList != null)
                {
                    xml = Serialize
                    (
                        typeof(ListOfAEL),
                        new ListOfAEL
                        {
                            SeiteVor = Page,
                            Data = SearchResultList
                        }
                    );
                }
            }
            else
            {
                xml = GetErrorXML(new Exception($"Client konnte nicht initialisiert werden (ConnectionString und ServiceContext nicht definiert!"));
            }

            if (!string.IsNullOrWhiteSpace(xml))
            {
                return xml;
            }
            else
            {
                return GetErrorXML(new Exception($"Keine oder leere Response erhalten!"));
            }
        }

        private KeyValuePair<bool, string> GetIceCatData(string iceCatId)
        {
            // A blank id returns (false, message) without any HTTP request. The caller stores that
            // message in IceCatInfo.
            if (string.IsNullOrWhiteSpace(iceCatId))
            {
                return new KeyValuePair<bool, string>(false, $"Keine IceCat-ID vorhanden (Segment iceCatId leer oder nicht vorhanden). Abfrage wird bei IcaCat nicht durchgeführt.");
            }

            bool b = true;
            string result = string.Empty;

            string apiCall = "{0}{1}.xml";
            // GetSettings ensures the base URL ends with '/', so base "B/" and id "123" give
            // "B/123.xml".
            string iceCatUrl = string.Format(apiCall, _client.IceCatBaseUrl, iceCatId);

            try
            {
                if (File.Exists(_iceCatLogFile))
                {
                    File.AppendAllText(_iceCatLogFile, $"{Environment.NewLine}get icecat xml with id {iceCatId}: {iceCatUrl}");
                }

                // Created once, on first use, with the OS version string as user agent and Basic
                // credentials built from "user:password" of the current inner client.
                if (_iceCatHttpClient == null)
                {
                    _iceCatHttpClient = new HttpClient();
                    _iceCatHttpClient.DefaultRequestHeaders.UserAgent.ParseAdd(Environment.OSVersion.ToString());
                    string svcCredentials = Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes($"{_client.IceCatUser}:{_client.IceCatPassword}"));
                    _iceCatHttpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", svcCredentials);
                }
                // GetAsync does not throw on non-success status codes, so the body of any response
                // becomes the result and b stays true.
                result = _iceCatHttpClient.GetAsync(iceCatUrl).GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Any other exception is swallowed. result stays empty and b stays true, so the
                // caller stores an empty IceCatXml.
                if (ex is WebException && (ex as WebException).Response != null)
                {
                    using StreamReader streamReader = new StreamReader((ex as WebException).Response.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    b = false;
                }
            }

            // The raw body is logged before encoding. Only successful results are Base64-encoded,
            // and failure text stays readable for IceCatInfo.
            if (!string.IsNullOrWhiteSpace(result))
            {
                if (File.Exists(_iceCatLogFile))
                {
                    try
                    {
                        File.AppendAllText(_iceCatLogFile, Environment.NewLine + result + Environment.NewLine);
                    }
                    catch { }
                }
                if (b)
                {
                    result = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(result));
                }
            }

            return new KeyValuePair<bool, string>(b, result);
        }

        /// <summary>
        /// Creates a new XmlSerializer for the given type on each call and writes the XML into a
        /// string through Utf8StringWriter.
        /// </summary>
        private static string Serialize(Type type, object obj)
        {
            XmlSerializer xsSubmit = new XmlSerializer(type);
            using Utf8StringWriter sw = new Utf8StringWriter();
            xsSubmit.Serialize(sw, obj);
            return sw.ToString();
        }

        /// <summary>
        /// Wraps the server version text as status XML and turns any connection or query failure
        /// into error XML.
        /// </summary>
        public string GetDbInfo()
        {
            try
            {
                return GetDbInfoString().ToStatusXML();
            }
            catch (Exception ex)
            {
                return GetErrorXML(ex);
            }
        }

        public string GetDbInfoString()
        {
            using SqlConnection sqlConnection = new SqlConnection(ConnectionString);
            sqlConnection.Open();
            using SqlCommand sqlCommand = new SqlCommand($"select @@version", sqlConnection);
            return sqlCommand.ExecuteScalar() as string;
        }

        /// <summary>
        /// The return type depends on the context: ITscope.Settings for ITSCOPE and ICECAT, a
        /// three-element string array for COP, and null otherwise.
        /// </summary>
        [ComVisible(false)]
        public dynamic GetSettings()
        {
            if (ServiceContext.Equals(ServiceContextEnum.ITSCOPE.ToString()) || ServiceContext.Equals(ServiceContextEnum.ICECAT.ToString()))
            {
                ITscope.Settings s = new ITscope.Settings();

                using SqlConnection sqlConnection = new SqlConnection(ConnectionString);
                sqlConnection.Open();

                // select * is read by column position, with vwid at ordinal 2 and the value at
                // ordinal 4, so this depends on the table's column order. Ids without a case are
                // read and skipped.
                using (SqlCommand sqlCommand = new SqlCommand
                    (
                       @"select * from vewws with(nolock) where vwarray = '_ve' and vwid in(1933,1934,1993,1735,1736,1737,1738) and vwmankey = @mandant", sqlConnection
                    )
                )
                {
                    sqlCommand.Parameters.AddWithValue("@mandant", Mandant);
                    using (var x = sqlCommand.ExecuteReader())
                    {
                        while (x.Read())
                        {
                            int vwid = x.GetInt32(2);

                            switch (vwid)
                            {
                                case 1933:
                                    s.BaseUrl = x.GetString(4);
                                    break;
                                case 1934:
                                    s.ApiKey = x.GetString(4);
                                    break;
                                case 1735:
                                    // Only the exact text "1" enables IceCat. Values such as
                                    // "true" or " 1" read as false.
                                    s.IsIceCatEnabled = x.GetString(4) == "1" ? true : false;
                                    break;
                                case 1736:
                                    s.IceCatBaseUrl = x.GetString(4);
                                    if (!string.IsNullOrWhiteSpace(s.IceCatBaseUrl))
                                    {
                                        // Trimmed and given a trailing slash, e.g. " B " becomes
                                        // "B/", so GetIceCatData can append the id directly.
                                        s.IceCatBaseUrl = s.IceCatBaseUrl.Trim();
                                        if (!s.IceCatBaseUrl.EndsWith("/"))
                                        {
                                            s.IceCatBaseUrl += '/';
                                        }
                                    }
                                    break;
                                case 1737:
                                    s.IceCatUser = x.GetString(4);
                                    if (!string.IsNullOrWhiteSpace(s.IceCatUser))
                                    {
                                        s.IceCatUser = s.IceCatUser.Trim();
                                    }
                                    break;
                                case 1738:
                                    s.IceCatPassword = x.GetString(4);
                                    if (!string.IsNullOrWhiteSpace(s.IceCatPassword))
                                    {
                                        s.IceCatPassword = s.IceCatPassword.Trim();
                                    }
                                    break;
                            }
                        }
                    }
                }

                // A positive Mandant reads that Mandant's fmkname. Otherwise the first row by
                // fmmankey is used. If no row matches, ExecuteScalar returns null and ToString
                // throws, which Initialize turns into error XML.
                using (SqlCommand sqlCommand = new SqlCommand((Mandant > 0) ? "select fmkname from fimand with(nolock) where fmmankey = @mandant" : "select top 1 fmkname from fimand with(nolock) order by fmmankey asc", sqlConnection))
                {
                    sqlCommand.Parameters.AddWithValue("@mandant", Mandant);
                    string tenant = sqlCommand.ExecuteScalar().ToString().Trim();
                    // The trimmed name followed by the number, e.g. name "Alpha " and Mandant 0
                    // give "Alpha0".
                    s.MandantId = $"{tenant}{Mandant}";
                }

                return s;
            }

            if (ServiceContext.Equals(ServiceContextEnum.COP.ToString()))
            {
                // Slots 0, 1 and 2 hold the values of ids 1458, 1459 and 1460. A slot stays null
                // when its row is missing.
                string[] CopSettings = [null, null, null];

                // When VG1 of the G01 row equals 1, the rows are read from vwmankey 0 instead of
                // this Mandant, e.g. Mandant 5 then reads the rows stored under 0.
                string sqlSelectSettings = (@"declare @manKey int = @mandant

                                declare @allManKey int = case when (select VG1 from VEGLOBAL with(nolock) where VGKEY = 'G01') = 1 then 0 else @manKey end
                                
                                select vwid, vwvalue from VEWWS with(nolock)
                                where vwarray = '_ve'
                                and vwid in (1461, 1458, 1459, 1460)
                                and vwmankey = @allManKey");

                using (SqlConnection c = new SqlConnection(ConnectionString))
                {
                    c.Open();

                    using (SqlCommand cmd = new SqlCommand(sqlSelectSettings, c))
                    {
                        cmd.Parameters.AddWithValue("@mandant", Mandant);
                        using (var rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                // Here the columns are listed explicitly, so vwid is at ordinal 0
                                // and the value at ordinal 1.
                                int vwid = rd.GetInt32(0);

                                switch (vwid)
                                {
                                    case 1458:
                                        CopSettings[0] = rd.GetString(1);
                                        break;
                                    case 1459:
                                        CopSettings[1] = rd.GetString(1);
                                        break;
                                    case 1460:
                                        CopSettings[2] = rd.GetString(1);
                                        break;
                                }
                            }
                        }
                    }
                }

                return CopSettings;
            }

            return null;
        }

        /// <summary>
        /// Opens the settings window as a dialog of the caller's window (SettingsWindowHandle),
        /// filled with this client's settings and the database status.
        /// </summary>
        public void ShowSettingsWindow()
        {
            var window = new SettingsWindow(this);
            // Setting the Win32 owner keeps the WPF dialog above the caller's window and ties it
            // to that window.
            new System.Windows.Interop.WindowInteropHelper(window).Owner = SettingsWindowHandle;
            try
            {
                // If GetSettings throws, the database query is skipped, DbStatus stays false, and
                // the window still opens showing the exception message.
                window.ITscopeSettings = GetSettings();
                window.DbStatusMessage = GetDbInfoString();
                window.DbStatus = true;
            }
            catch (Exception ex)
            {
                window.DbStatusMessage = ex.Message;
            }
            window.ShowDialog();
        }

        /// <summary>
        /// Counterpart of GetSettings for the ITSCOPE context: writes the rows it reads (1933, 1934,
        /// 1735-1738) for this Mandant, updating a row that exists and adding one that does not.
        /// Returns statusOK or error XML.
        /// </summary>
        [ComVisible(false)]
        public string SaveSettings(ITscope.Settings settings)
        {
            try
            {
                // The flag is stored as "1" or "0", matching the exact "1" that GetSettings
                // checks. Null values are written as empty strings.
                var values = new Dictionary<int, string>
                {
                    [1933] = settings.BaseUrl,
                    [1934] = settings.ApiKey,
                    [1735] = settings.IsIceCatEnabled ? "1" : "0",
                    [1736] = settings.IceCatBaseUrl,
                    [1737] = settings.IceCatUser,
                    [1738] = settings.IceCatPassword
                };

                using SqlConnection sqlConnection = new SqlConnection(ConnectionString);
                sqlConnection.Open();

                foreach (var value in values)
                {
                    using SqlCommand sqlCommand = new SqlCommand("update vewws set vwvalue = @value where vwarray = '_ve' and vwid = @vwid and vwmankey = @mandant", sqlConnection);
                    sqlCommand.Parameters.AddWithValue("@value", value.Value ?? "");
                    sqlCommand.Parameters.AddWithValue("@vwid", value.Key);
                    sqlCommand.Parameters.AddWithValue("@mandant", Mandant);
                    // Update first. When no row matched, the same command and parameters are
                    // reused for an insert. No transaction is used, so rows written before an
                    // exception stay written.
                    if (sqlCommand.ExecuteNonQuery() == 0)
                    {
                        sqlCommand.CommandText = "insert into vewws (vwmankey, vwarray, vwid, vwvalue) values (@mandant, '_ve', @vwid, @value)";
                        sqlCommand.ExecuteNonQuery();
                    }
                }

                return statusOK;
            }
            catch (Exception ex)
            {
                return GetErrorXML(ex);
            }
        }

        /// <summary>
        /// This method and the two below only return error XML built from a
        /// NotImplementedException.
        /// </summary>
        public string GetDistributors()
        {
            return (GetErrorXML(new NotImplementedException()));
        }

        public string GetManufacturers()
        {
            return (GetErrorXML(new NotImplementedException()));
        }

        public string GetResponse(string requestXml)
        {
            return (GetErrorXML(new NotImplementedException()));
        }

        #endregion
    }
}
