namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (ImapSearchKey.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class SearchKey
	{
		protected SearchKey(SearchKeyType type, SearchKeyFlags flags)
		{
		}

		public abstract MailSearchKey ToMailSearchKey();
	}

	/// <summary>
	/// Written from its callers (ImapSearchKey.cs), which only pass it on or return it.
	/// </summary>
	internal class MailSearchKey
	{
	}

	/// <summary>
	/// Written from its callers (ImapSearchKey.cs), which only pass it on or return it.
	/// </summary>
	internal class SearchKeyFlags
	{
	}

	/// <summary>
	/// Written from its callers (ImapSearchKey.cs), which only pass it on or return it.
	/// </summary>
	internal class SearchKeyType
	{
	}
}
