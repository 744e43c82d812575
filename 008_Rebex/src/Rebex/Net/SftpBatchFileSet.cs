namespace Rebex.Net
{
	using Rebex;
	using Rebex.IO;

	/// <exclude/>
	/// <summary>
	/// Wraps  single file set used by <see cref="SftpBatchOperation"/> instance.
	/// </summary>
	internal class SftpBatchFileSet : BatchFileSet
	{
		private char[] _remoteDirectorySeparators;


		/// <summary>
		/// Creates a new instance for a given file set.
		/// </summary>
		/// <param name="set">The file set to be associated with the batch operation.</param>
		public SftpBatchFileSet(FileSet set)
			: base(set)
		{
		}

		/// <summary>
		/// Path matching for sets built here is case-insensitive.
		/// </summary>
		public SftpBatchFileSet(char[] remoteDirectorySeparators, string pathOrMask, TraversalMode traversalMode, TransferAction action, bool fromOldApi)
			: base(fromOldApi)
		{
			_remoteDirectorySeparators = remoteDirectorySeparators;
			Initialize(pathOrMask, traversalMode, action);
			Set.IsCaseSensitive = false;
		}

		protected override char[] RemoteDirectorySeparators
		{
			get { return _remoteDirectorySeparators; }
		}

		protected override string RemoteRootPath
		{
			get { return UnixPath.RootDirectory; }
		}
	}
}
