namespace BradaVex.Services.Shopware
{
	/// <summary>
	/// Answer of the shop's admin token request; the lowercase name matches the JSON key.
	/// </summary>
	public class ShopwareTokenResponse
	{
		public string access_token { get; set; }
	}

	/// <summary>
	/// Answer of the coupon endpoint: the code on success, else an error with its message.
	/// </summary>
	public class MentionCouponApiResponse
	{
		public bool success { get; set; }

		public string code { get; set; }

		public MentionCouponApiError error { get; set; }
	}

	public class MentionCouponApiError
	{
		public string message { get; set; }
	}
}
