namespace Veltevik.Net
{
	/// <summary>
	/// HTTP method to be used for the request.
	/// </summary>
	public enum HttpMethod
	{
		/// <summary>
		/// HTTP GET; Retrieves information without changing it.
		/// </summary>
		Get,
		/// <summary>
		/// HTTP POST; Sends data to be processed.
		/// </summary>
		Post,
		/// <summary>
		/// HTTP PUT; Similar to POST.
		/// </summary>
		Put,
		/// <summary>
		/// HTTP DELETE; Deletes the resource.
		/// </summary>
		Delete
	}
}
