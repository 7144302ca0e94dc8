/*
 * Deserialization target for the Authenticate reply, where only token.value is read as the token.
 */
namespace BradaVex.Services.IDprove.Models;

public class token
{
	public string value { get; set; }

	public string customer { get; set; }

	public string login { get; set; }

	public string expiryDate { get; set; }

	public bool verified { get; set; }
}

public class TokenResponseModel
{
	public token token { get; set; }
}
