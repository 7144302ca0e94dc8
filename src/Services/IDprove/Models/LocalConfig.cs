namespace BradaVex.Services.IDprove.Models
{
	/// <summary>
	/// Holds the values parsed from idprove.txt; either may stay null.
	/// </summary>
	internal class LocalConfig
	{
		/// <summary>
		/// IDprove baseURL
		/// </summary>
		internal string BaseUrl { get; set; }

		/// <summary>
		/// Jobdefname from config-file
		/// </summary>
		internal string JobDefName { get; set; }
	}
}
