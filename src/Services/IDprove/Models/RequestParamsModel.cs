using System.Xml.Serialization;

namespace BradaVex.Services.IDprove.Models;

/// <summary>
/// Deserialized from the caller's Request XML; element names must match the property names.
/// </summary>
[XmlRoot("Request")]
public class RequestParamsModel
{
	public string Customer { get; set; }

	public string Login { get; set; }

	public string Password { get; set; }

	public bool Test { get; set; }

	/// <summary>
	/// Trimmed before use; null is sent as an empty parameter.
	/// </summary>
	public string SearchName { get; set; }

	/// <summary>
	/// Viele Kunden verwenden interne Identifier um Kunden zu verwalten. Wenn bei einem Suchergebnis ein solcher Identifier vorhanden ist, wird dieser oberhalb des Suchergebnisses angezeigt. Der Suchbegriff kann nicht leer bleiben.
	/// </summary>
	public int SearchNameCustomerNr { get; set; }

	/// <summary>
	/// Zur Einschränkung des Umfangs können alle Namen, die in einem bestimmten Land einen Treffer aufweisen, durchsucht werden. Es kann dabei auch rein auf das Land gesucht werden. Dann aber unbedingt mit der Kundennr!
	/// </summary>
	public string Country { get; set; }

	/// <summary>
	/// Durchsucht alle Geschäftspartner, die in einer Stadt ihren Sitz haben
	/// </summary>
	public string City { get; set; }

	public string Street { get; set; }
}
