/*
 * Fetches product data from Icecat with HTTP Basic credentials and returns the response body, or a
 * small error element, as a string. Initialize copies the connection settings from a Settings
 * object. It is hidden from COM, so COM callers set the properties directly.
 */
using BradaVex.Services.ITscope;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;

namespace BradaVex.Services.IceCat;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
[ProgId("BradaVex.Services.IceCat.Client")]
[Guid("ADA7B1C0-C2F7-43F9-986A-455050D2777A")]
public class Client : Base
{
	public string IceCatBaseUrl { get; set; }

	public string IceCatUser { get; set; }

	public string IceCatPassword { get; set; }

	public bool IsIceCatEnabled { get; set; }

	[ComVisible(false)]
	public void Initialize(Settings settings)
	{
		IceCatBaseUrl = settings.IceCatBaseUrl;
		IceCatUser = settings.IceCatUser;
		IceCatPassword = settings.IceCatPassword;
		IsIceCatEnabled = settings.IsIceCatEnabled;
	}

	public string GetSearchResults(string query)
	{
		using (HttpClient httpClient = new HttpClient())
		{
			httpClient.DefaultRequestHeaders.Clear();
			httpClient.DefaultRequestHeaders.Add("UserAgent", $"bradaVex/{Meta.DLL_VERSION} ({Environment.OSVersion})");

			// User and password are joined with a colon and Base64-encoded as the Basic
			// credentials.
			string credentials = IceCatUser + ":" + IceCatPassword;
			string credentialsB64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(credentials));
			httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentialsB64);
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

			string endpoint = IceCatBaseUrl;

			// The query needs at least two '&'-separated parts, and the text after the first '='
			// of each is taken. For example, 'id=123&ean=' requests IceCatBaseUrl + '123.xml'. An
			// empty id falls back to the EAN lookup, and with both empty, IceCatBaseUrl itself is
			// requested.
			string[] queryParts = query.Split('&');
			string byId = queryParts[0].Substring(queryParts[0].IndexOf('=') + 1);
			string byEan = queryParts[1].Substring(queryParts[1].IndexOf('=') + 1);

			if (!string.IsNullOrEmpty(byId))
			{
				endpoint = IceCatBaseUrl + byId.Trim() + ".xml";
			}
			else if (!string.IsNullOrEmpty(byEan))
			{
				endpoint = "https://data.icecat.biz/xml_s3/xml_server3.cgi?lang=de;output=productxml;ean_upc=" + byEan.Trim();
			}

			HttpResponseMessage response = httpClient.GetAsync(endpoint).Result;

			if (response.IsSuccessStatusCode)
			{
				return response.Content.ReadAsStringAsync().Result;
			}

			return $"<ICECAT-interface>\n\t{response.ReasonPhrase}\n</ICECAT-interface>";
		}
	}
}
