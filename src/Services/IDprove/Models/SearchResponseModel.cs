/*
 * JSON shapes for the IDprove search reply. Property names are lowercase to match the JSON keys,
 * because Search deserializes with default options, which match names case-sensitively.
 */
namespace BradaVex.Services.IDprove.Models;

public class SearchResponseModel
{
	public string checktime { get; set; }

	public string customer { get; set; }

	public string login { get; set; }

	public string searchname { get; set; }

	public string country { get; set; }

	public string city { get; set; }

	public string street { get; set; }

	public string dateofbirth { get; set; }

	public string ident { get; set; }

	public string hash { get; set; }

	public string vatnumber { get; set; }

	public string jobdefname { get; set; }

	public string[] searchtypes { get; set; }

	/// <summary>
	/// Search sums hitcount across these entries for its Count, and a missing array stays null.
	/// </summary>
	public SearchResponseResultModel[] results { get; set; }

	public SearchResponseVolumeModel[] volumes { get; set; }
}

/// <summary>
/// One matched entry within a result, with its match percentage and list fields.
/// </summary>
public class SearchResponseResultHitModel
{
	public int resultid { get; set; }

	public int hitid { get; set; }

	public string hittype { get; set; }

	public string titel { get; set; }

	public string country { get; set; }

	public string city { get; set; }

	public string street { get; set; }

	public int percent { get; set; }

	public string list { get; set; }

	public string listdate { get; set; }

	public string listinfo { get; set; }

	public string listid { get; set; }

	public string remark { get; set; }
}

/// <summary>
/// One entry per search type, carrying its hitcount and hits.
/// </summary>
public class SearchResponseResultModel
{
	public int resultid { get; set; }

	public string searchtype { get; set; }

	public int hitcount { get; set; }

	public int deltastatus { get; set; }

	public string deltaremark { get; set; }

	public int joblogid { get; set; }

	public int lfdnr { get; set; }

	public string link { get; set; }

	/// <summary>
	/// Search reads only hitcount and leaves these hits untouched.
	/// </summary>
	public SearchResponseResultHitModel[] hits { get; set; }
}

/// <summary>
/// Per-search-type volume figures, deserialized but not read by Search.
/// </summary>
public class SearchResponseVolumeModel
{
	public string searchtype { get; set; }

	public int checkvolume { get; set; }

	public string validfrom { get; set; }

	public string validto { get; set; }

	public int usedvolume { get; set; }

	public int volumeleft { get; set; }
}
