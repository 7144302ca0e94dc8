/*
 * Models a Request root element wrapping one RequestParams element.
 */
using System.Xml.Serialization;

namespace BradaVex.Services.IDprove.Models;

[XmlRoot("Request")]
public class RequestModel
{
	public RequestParamsModel RequestParams { get; set; }
}
