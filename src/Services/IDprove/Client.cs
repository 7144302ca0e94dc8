/*
 * Takes a Base64-encoded XML request from a COM caller, searches the IDprove web API with it and
 * returns a Base64-encoded XML reply in the same text encoding the request used. Search decodes
 * the request and picks either the built-in test account or the base URL and job name from
 * idprove.txt. It then gets a token through AuthenticateAsync and passes it to SearchAsync. Both
 * helpers share one static HttpClient, and any exception produces a reply starting with FEHLER!
 * instead of the XML.
 */
using BradaVex.Services.IDprove.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BradaVex.Services.IDprove;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
[ProgId("BradaVex.Services.IDprove.Client")]
[Guid("08261C34-4182-464A-B47D-9DE2F5A21EFC")]
public class Client : Base
{
	private const string _testBaseUrl = "https://idprove.online/CoreTest/Api/";
	private const string _testCustomer = "IDprove";
	private const string _testLogin = "Test";
	private const string _testPassword = "TEST_PASSWORD_PLACEHOLDER";
	private const string _testJobdefname = "Demo";

	/// <summary>
	/// Every call shares this client, and AuthenticateAsync resets its default headers each time,
	/// so they hold only the User-Agent.
	/// </summary>
	static readonly HttpClient _client = new HttpClient();

	private static async Task<string> AuthenticateAsync(string baseUrl, RequestParamsModel requestParams)
	{
		_client.DefaultRequestHeaders.Clear();
		_client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(Meta.DLL_NAME, Meta.DLL_VERSION));

		HttpRequestMessage requestMessage = new HttpRequestMessage
		{
			Method = HttpMethod.Get,
			RequestUri = new Uri(baseUrl + "Authenticate")
		};

		// Credentials travel trimmed as request headers, and the returned token sits in
		// token.value of the JSON body.
		requestMessage.Headers.Add("Customer", requestParams.Customer?.Trim());
		requestMessage.Headers.Add("Login", requestParams.Login?.Trim());
		requestMessage.Headers.Add("Password", requestParams.Password?.Trim());

		HttpResponseMessage response = await _client.SendAsync(requestMessage);
		// A non-success status throws here, and Search reports it through its catch block.
		response.EnsureSuccessStatusCode();

		TokenResponseModel responseModel = JsonSerializer.Deserialize<TokenResponseModel>(await response.Content.ReadAsStringAsync(), (JsonSerializerOptions)null);

		return responseModel.token.value;
	}

	public string Search(string requestParamsXmlBase64)
	{
		ClearTrace();

		SetTrace("Search gestartet");

		System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;

		string resultString;
		RequestParamsModel requestParams = null;

		// Registering the provider makes code page 1252 available on .NET Core. That page stays
		// the reply encoding if decoding fails before DetectEncoding runs, for example on invalid
		// Base64.
		Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

		Encoding originalEncoding = Encoding.GetEncoding(1252);

		try
		{
			byte[] rawBytes = Convert.FromBase64String(requestParamsXmlBase64);

			originalEncoding = DetectEncoding(rawBytes);

			SetTrace($"Encoding der Request-XML erkannt: {originalEncoding.EncodingName}");

			string decodedXmlString = originalEncoding.GetString(rawBytes);

			// The password element is masked before the request is written to the trace.
			SetTrace($"Request-XML (decoded): {Regex.Replace(decodedXmlString, "<Password>.*?</Password>", "<Password>***</Password>", RegexOptions.Singleline)}");

			using (StringReader stringReader = new StringReader(decodedXmlString))
			{
				requestParams = new XmlSerializer(typeof(RequestParamsModel)).Deserialize(stringReader) as RequestParamsModel;

				SetTrace($"Suchanfrage: Name='{requestParams.SearchName}', Ort='{requestParams.Country}', Kundennr='{requestParams.SearchNameCustomerNr}', Test={requestParams.Test}");

				string baseUrl = "";
				string jobdefname = "";

				// In test mode the caller's credentials are replaced by the fixed test account,
				// URL and job name.
				if (requestParams.Test)
				{
					baseUrl = _testBaseUrl;
					jobdefname = _testJobdefname;

					requestParams.Customer = _testCustomer;
					requestParams.Login = _testLogin;
					requestParams.Password = _testPassword;

					SetTrace("Testumgebung wird verwendet");
				}
				else
				{
					LocalConfig localConfig = GetLocalConfig();

					if (!string.IsNullOrWhiteSpace(localConfig.BaseUrl))
					{
						baseUrl = localConfig.BaseUrl;
					}

					if (!string.IsNullOrWhiteSpace(localConfig.JobDefName))
					{
						jobdefname = localConfig.JobDefName;
					}

					SetTrace($"Konfiguration aus idprove.txt geladen: BaseUrl='{baseUrl}', JobDefName='{jobdefname}'");
				}

				SetTrace("Authentifizierung wird angefordert...");

				string token = AuthenticateAsync(baseUrl, requestParams).GetAwaiter().GetResult();

				SetTrace("Authentifizierung erfolgreich");

				// Example: customer number 42, name ' Alpha ', country 'DE', street 'Main 1' and
				// no city give the hash '42 Alpha DE Main 1'. Street and city are added to both
				// hash and URL only when not blank.
				string hash = $"{requestParams.SearchNameCustomerNr} {requestParams.SearchName?.Trim()} {requestParams.Country?.Trim()}";

				string url = $"IDproveSearch?searchname={Uri.EscapeDataString(requestParams.SearchName?.Trim() ?? string.Empty)}&country={Uri.EscapeDataString(requestParams.Country?.Trim() ?? string.Empty)}&ident={requestParams.SearchNameCustomerNr}&searchtypes=SAN&hitmonitor=True";

				if (!string.IsNullOrWhiteSpace(jobdefname))
				{
					url += $"&jobdefname={Uri.EscapeDataString(jobdefname)}";
				}

				if (!string.IsNullOrWhiteSpace(requestParams.Street))
				{
					hash += $" {requestParams.Street.Trim()}";

					url += $"&street={Uri.EscapeDataString(requestParams.Street.Trim())}";
				}

				if (!string.IsNullOrWhiteSpace(requestParams.City))
				{
					hash += $" {requestParams.City.Trim()}";

					url += $"&city={Uri.EscapeDataString(requestParams.City.Trim())}";
				}

				url += $"&hash={Uri.EscapeDataString(hash)}";

				// The join relies on GetLocalConfig ending BaseUrl with a slash, and the test URL
				// already ends with one.
				url = baseUrl + url;

				SetTrace($"Suche wird ausgeführt: {url}");

				string jsonString = SearchAsync(token, url).GetAwaiter().GetResult();

				SetTrace($"Response-Content: {jsonString}");

				SearchResponseModel responseModel = JsonSerializer.Deserialize<SearchResponseModel>(jsonString, (JsonSerializerOptions)null);

				int count = 0;

				if (responseModel.results != null)
				{
					// Count is the sum of hitcount over all results, so counts of 2 and 3 give 5,
					// and null results give 0.
					count = responseModel.results.Sum(r => r.hitcount);
				}

				SetTrace($"Suche abgeschlossen, {count} Treffer");

				// The raw JSON is wrapped in CDATA so it passes through the XML unchanged.
				resultString = $"<Response>\r\n    <Count>{count}</Count>\r\n    <Content><![CDATA[{jsonString}]]></Content>\r\n</Response>";
			}
		}
		catch (Exception ex)
		{
			SetTrace($"Fehler bei der Suche: {ex}");

			resultString = $"FEHLER! {Meta.LibFullName} : {ex}";
		}

		// Both the normal reply and the error text are encoded with the request's encoding before
		// Base64.
		return Convert.ToBase64String(originalEncoding.GetBytes(resultString));
	}

	private static Encoding DetectEncoding(byte[] bytes)
	{
		try
		{
			// Strict UTF-8 throws on any invalid byte sequence. Bytes that decode cleanly count as
			// UTF-8, and all others as code page 1252.
			UTF8Encoding utf8Strict = new UTF8Encoding(false, true);

			string text = utf8Strict.GetString(bytes);

			return Encoding.UTF8;
		}
		catch (DecoderFallbackException)
		{
			return Encoding.GetEncoding(1252);
		}
	}

	private static async Task<string> SearchAsync(string token, string url)
	{
		var requestMessage = new HttpRequestMessage
		{
			Method = HttpMethod.Get,
			RequestUri = new Uri(url)
		};

		requestMessage.Headers.Clear();

		// The token is sent as the whole Authorization value without a scheme, and
		// TryAddWithoutValidation keeps the header from being parsed.
		requestMessage.Headers.TryAddWithoutValidation("Authorization", token);

		var response = await _client.SendAsync(requestMessage);
		response.EnsureSuccessStatusCode();

		return await response.Content.ReadAsStringAsync();
	}

	private static LocalConfig GetLocalConfig()
	{
		LocalConfig config = new LocalConfig();
		List<string> lines = new List<string>();
		// The file is looked up in the current working directory, and a missing file throws, which
		// Search reports as an error.
		string localPath = Path.Combine(Directory.GetCurrentDirectory(), "idprove.txt");

		using (FileStream fileStream = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		using (StreamReader reader = new StreamReader(fileStream))
		{
			string line;

			while ((line = reader.ReadLine()) is not null)
			{
				if (!string.IsNullOrWhiteSpace(line))
				{
					line = line.Trim();

					// Lines are trimmed, blank ones are skipped and repeats are dropped. The first
					// distinct line becomes BaseUrl, gaining a trailing slash if absent, and the
					// second becomes JobDefName.
					if (!lines.Contains(line))
					{
						lines.Add(line);
					}
				}
			}
		}

		if (lines.Count > 0)
		{
			config.BaseUrl = lines[0];

			if (!config.BaseUrl.EndsWith("/", StringComparison.OrdinalIgnoreCase))
			{
				config.BaseUrl += "/";
			}

			if (lines.Count > 1)
			{
				config.JobDefName = lines[1];
			}
		}

		return config;
	}
}
