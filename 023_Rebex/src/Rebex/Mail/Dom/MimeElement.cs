namespace Rebex.Mail.Dom
{
	/// <summary>
	/// Written from its callers (MimeType.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class MimeElement
	{
		protected MimeElement(MimeModel model, MimeFormatting formatting)
		{
		}

		public abstract MimeValue GetParsedValue();
	}

	/// <summary>
	/// Written from its callers (MimeType.cs), which only pass it on or return it.
	/// </summary>
	internal class MimeFormatting
	{
	}

	/// <summary>
	/// Written from its callers (MimeType.cs), which only pass it on or return it.
	/// </summary>
	internal class MimeModel
	{
	}

	/// <summary>
	/// Written from its callers (MimeType.cs), which only pass it on or return it.
	/// </summary>
	internal class MimeValue
	{
	}
}
