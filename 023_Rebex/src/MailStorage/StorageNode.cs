namespace MailStorage
{
	/// <summary>
	/// Written from its callers (FixedEntryStorageNode.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class StorageNode
	{
		protected StorageNode(StorageContext context, StorageOptions options)
		{
		}

		public abstract StorageEntry GetEntry();
	}

	/// <summary>
	/// Written from its callers (FixedEntryStorageNode.cs), which only pass it on or return it.
	/// </summary>
	internal class StorageContext
	{
	}

	/// <summary>
	/// Written from its callers (FixedEntryStorageNode.cs), which only pass it on or return it.
	/// </summary>
	internal class StorageEntry
	{
	}

	/// <summary>
	/// Written from its callers (FixedEntryStorageNode.cs), which only pass it on or return it.
	/// </summary>
	internal class StorageOptions
	{
	}
}
