namespace Rebex.Net
{
	/// <summary>
	/// Written from its callers (MessageCollectionBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class FolderChildCollectionBase
	{
		protected FolderChildCollectionBase(MailClientBase client, MailFolderBase folder)
		{
		}

		public abstract FolderKind GetExpectedFolderKind();
	}

	/// <summary>
	/// Written from its callers (MessageCollectionBase.cs), which only pass it on or return it.
	/// </summary>
	internal class FolderKind
	{
	}

	/// <summary>
	/// Written from its callers (MessageCollectionBase.cs), which only pass it on or return it.
	/// </summary>
	internal class MailClientBase
	{
	}

	/// <summary>
	/// Written from its callers (MessageCollectionBase.cs), which only pass it on or return it.
	/// </summary>
	internal class MailFolderBase
	{
	}
}
