using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for NodeRenaming event.
	/// </summary>
	public class FileSystemNodeRenaming : FileSystemNodeChangedData
	{
		// fields
		readonly Tuple<VfsNode, VfsNode> original;
		readonly IFileSystemEntry _saferef_pathToRename;
		readonly IFileSystemEntry _saferef_proposedPath;

		#region Internal members

		// ctors
		internal FileSystemNodeRenaming(Tuple<VfsNode, VfsNode> pathAndName)
		{
			// The reported parameter name differs from the actual parameter name.
			if (pathAndName == null)
				throw new ArgumentNullException("original");

			// backing fields
			this.original = pathAndName;

			// public properties
			_saferef_pathToRename = AlienSafeReference.CreateFrom<IFileSystemEntry>(pathAndName.Item1);
			_saferef_proposedPath = AlienSafeReference.CreateFrom<IFileSystemEntry>(pathAndName.Item2);
		}
		#endregion


		/// <summary>
		/// Gets the path of the node being renamed.
		/// </summary>
		public IFileSystemEntry NodePathToRename
		{
			get
			{
				return _saferef_pathToRename;
			}
		}

		/// <summary>
		/// Gets the proposed path of the node.
		/// </summary>
		public IFileSystemEntry ProposedPath
		{
			get
			{
				return _saferef_proposedPath;
			}
		}
	} // class FileSystemNodeRenaming
} // namespace
