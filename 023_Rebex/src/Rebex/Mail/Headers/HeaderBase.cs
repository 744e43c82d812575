namespace Rebex.Mail.Headers
{
	/// <summary>
	/// Written from its callers (TokenHeader.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class HeaderBase
	{
		protected HeaderBase(HeaderUsageModel model, HeaderFormatting formatting)
		{
		}

		public abstract MessageHeader ToSingleHeader();
	}

	/// <summary>
	/// Written from its callers (TokenHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class HeaderFormatting
	{
	}

	/// <summary>
	/// Written from its callers (TokenHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class HeaderUsageModel
	{
	}

	/// <summary>
	/// Written from its callers (TokenHeader.cs), which only pass it on or return it.
	/// </summary>
	internal class MessageHeader
	{
	}
}
