namespace Rebex.Mime.Headers
{
	/// <summary>
	/// Written from its callers (PartHeader.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class HeaderBase
	{
		protected HeaderBase(HeaderName name, HeaderOptions options)
		{
		}

		public abstract HeaderValue GetValue();
	}

	/// <summary>
	/// Written from its callers (PartHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class HeaderName
	{
	}

	/// <summary>
	/// Written from its callers (PartHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class HeaderOptions
	{
	}

	/// <summary>
	/// Written from its callers (PartHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class HeaderValue
	{
	}
}
