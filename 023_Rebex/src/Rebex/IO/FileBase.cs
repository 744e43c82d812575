namespace Rebex.IO
{
	/// <summary>
	/// Represents a file resource with metadata.
	/// </summary>
	internal abstract class FileBase : Resource
	{
		/// <inheritdoc />
		public abstract ResourceInformation Info { get; }

		/// <inheritdoc />
		public FileBase(IFileSystemStore store, FileSystemEntryPath path) : base(store, path)
		{
		}

		/// <inheritdoc />
		public override ResourceInformation GetInformation()
		{
			// Each call reads the abstract Info property again; this base caches nothing.
			return Info;
		}
	}
}
