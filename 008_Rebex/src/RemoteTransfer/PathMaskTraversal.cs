namespace RemoteTransfer
{
	/// <summary>
	/// Provides the way to test the item paths against a FileSet.
	/// </summary>
	internal class PathMaskTraversal : Common.RemoteTraverser
	{
		private char[] _remoteDirectorySeparators;

		/// <summary>
		/// Initializes new instance of the PathMaskTraversal class.
		/// </summary>
		public PathMaskTraversal(Rebex.IO.FileSet set) : base(set)
		{ }

		/// <summary>
		/// Initializes new instance of the PathMaskTraversal class.
		/// </summary>
		public PathMaskTraversal(char[] remoteDirectorySeparators,
			string pathOrMask, Rebex.IO.TraversalMode traversalMode,
			Rebex.IO.TransferAction action, bool fromOldApi)
			: base(fromOldApi)
		{
			_remoteDirectorySeparators = remoteDirectorySeparators;
			Initialize(pathOrMask, traversalMode, action);

			// Set after Initialize so it overrides whatever Initialize chose.
			FileSet.IsCaseSensitive = false; // server decides
		}

		#region Overrides

		/// <exclude/>
		protected override char[] RemoteDirectorySeparators { get { return _remoteDirectorySeparators; } }

		/// <exclude/>
		protected override string RemoteRootPath { get { return @"/"; } }

		#endregion
	}
}
