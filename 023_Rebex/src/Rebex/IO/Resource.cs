namespace Rebex.IO
{
	/// <summary>
	/// Written from its callers (FileBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class Resource
	{
		protected Resource(IFileSystemStore store, FileSystemEntryPath path)
		{
		}

		public abstract ResourceInformation GetInformation();
	}

	/// <summary>
	/// Written from its callers (FileBase.cs), which only pass it on or return it.
	/// </summary>
	internal class FileSystemEntryPath
	{
	}

	/// <summary>
	/// Written from its callers (FileBase.cs), which only pass it on or return it.
	/// </summary>
	internal class IFileSystemStore
	{
	}

	/// <summary>
	/// Written from its callers (FileBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ResourceInformation
	{
	}
}
