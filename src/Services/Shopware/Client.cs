/*
 * Requests a coupon from a shop's administration API for COM callers. GetCoupon reads the API URL,
 * user name and password from the first three lines of an ini file beside the assembly. It gets an
 * OAuth access token with the password grant, then posts the coupon request as JSON to that URL
 * with the token. It returns the coupon code, or "FEHLER! " followed by the message when any step
 * fails.
 */
using BradaVex.Models;
using BradaVex.Services.ITscope;
using System.Net;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
namespace BradaVex.Services.Shopware
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ProgId("BradaVex.Services.Shopware.Client")]
	[Guid("1EB513E5-F05B-454F-80F1-0DAABB56AF53")]
	public class Client : Base
	{
		/// <summary>
		/// Shared by all instances. Each call clears its default headers, including the previous
		/// bearer token, and sets them again.
		/// </summary>
		private static readonly HttpClient _client = new HttpClient();
		private static readonly string _iniPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "shopware.ini");

		public string GetCoupon(string value, int customerNumber, string comment, bool sendMail, string loginUser, string percent)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			_client.DefaultRequestHeaders.Clear();
			_client.DefaultRequestHeaders.UserAgent.ParseAdd($"bradaVex {Environment.OSVersion}");
			_client.DefaultRequestHeaders.Accept.ParseAdd("application/json");
			try
			{
				// An ini file with fewer than three lines throws here, which ends up as a FEHLER
				// string. Line one is the coupon endpoint; only its scheme and authority are
				// reused for the token request.
				string[] array = File.ReadAllLines(_iniPath);
				string text = array[0].Trim();
				string text2 = array[1].Trim();
				string text3 = array[2].Trim();
				string content = $"{{\r\n  \"client_id\": \"administration\",\r\n  \"grant_type\": \"password\",\r\n  \"scopes\": \"write\",\r\n  \"username\": {JsonSerializer.Serialize(text2)},\r\n  \"password\": {JsonSerializer.Serialize(text3)}\r\n}}";
				Uri uri = new Uri(text);
				// The token endpoint keeps scheme, host and port of the configured URL; its path
				// is dropped.
				string requestUri = uri.Scheme + "://" + uri.Authority + "/api/oauth/token";
				StringContent content2 = new StringContent(content, Encoding.UTF8, "application/json");
				HttpResponseMessage result = _client.PostAsync(requestUri, content2).Result;
				result.EnsureSuccessStatusCode();
				string access_token = JsonSerializer.Deserialize<ShopwareTokenResponse>(result.Content.ReadAsStringAsync().Result).access_token;
				// A leading minus is stripped from value and adds the redemption_sku field to the
				// request.
				bool flag = value.StartsWith("-", StringComparison.OrdinalIgnoreCase);
				if (flag)
				{
					value = value.TrimStart('-');
				}
				bool flag2 = false;
				// A nonzero integer percent replaces value and adds percental: 1. For example,
				// value "-10" with percent "15" sends value 15 with both extra fields, while
				// percent "0" or "abc" keeps value 10.
				if (int.TryParse(percent, out var result2) && result2 != 0)
				{
					flag2 = true;
					value = percent;
				}
				// value is inserted as raw JSON, so it must already be a valid JSON number.
				// comment and loginUser are serialized as JSON strings, with null sent as an empty
				// string.
				string text4 = "{\r\n\"value\": " + value + ",\r\n\"customerNumber\": \"" + customerNumber.ToString() + "\",\r\n\"comment\": " + JsonSerializer.Serialize(comment ?? "") + ",\r\n\"sendMail\": " + sendMail.ToString().ToLower() + ",\r\n\"loginUser\": " + JsonSerializer.Serialize(loginUser ?? "");
				if (flag2)
				{
					text4 += ",\r\n\"percental\": 1";
				}
				if (flag)
				{
					text4 += ",\r\n\"redemption_sku\": 113";
				}
				text4 += "\r\n}";
				_client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
				StringContent content3 = new StringContent(text4, Encoding.UTF8, "application/json");
				HttpResponseMessage result3 = _client.PostAsync(text, content3).Result;
				result3.EnsureSuccessStatusCode();
				MentionCouponApiResponse mentionCouponApiResponse = JsonSerializer.Deserialize<MentionCouponApiResponse>(result3.Content.ReadAsStringAsync().Result);
				string result4;
				// When success is false, it throws with the host's message, or a default text if
				// none was sent, so the caller receives it as a FEHLER string.
				if (mentionCouponApiResponse.success)
				{
					result4 = mentionCouponApiResponse.code;
				}
				else
				{
					string text5 = "No error message returned from host!";
					if (mentionCouponApiResponse.error != null)
					{
						text5 = mentionCouponApiResponse.error.message;
					}
					throw new Exception(text5);
				}
				return result4;
			}
			catch (Exception ex)
			{
				return "FEHLER! " + ex.Message;
			}
		}
	}
}
