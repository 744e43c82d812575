namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (ContentReaderBase.cs): the constructor they call.
	/// </summary>
	internal abstract class ContentReader
	{
		protected ContentReader(ReaderContext context, ReaderSettings settings)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ContentReaderBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ContentResult
	{
	}

	/// <summary>
	/// Written from its callers (ContentReaderBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ReaderContext
	{
	}

	/// <summary>
	/// Written from its callers (ContentReaderBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ReaderSettings
	{
	}
}
