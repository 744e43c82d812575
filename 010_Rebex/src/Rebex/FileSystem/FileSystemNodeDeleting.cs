using System;
using System.Linq;
using System.Collections.Generic;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for FilesDeleting event.
	/// </summary>
	public class FilesDeleting : FileSystemNodeChangedData
	{
		// fields
		IEnumerable<IFileSystemPath> _pathsRef;

		#region Internal members

		// ctors
		internal FilesDeleting(IEnumerable<VfsPath> nodePaths)
		{
			if (nodePaths == null)
				throw new ArgumentNullException("nodePaths");
			// The projection is lazy: paths convert on each enumeration, and a source changed
			// later shows through.
			this.NodesPaths = nodePaths.Select(path => path.ToEntryPath());
		}
		#endregion

		/// <summary>
		/// References to the node paths affected by the deletion.
		/// </summary>
		public IEnumerable<IFileSystemPath> NodesPaths
		{
			get
			{
				return _pathsRef;
			}
			private set
			{
				_pathsRef = value;
			}
		}
	} // class FilesDeleting




	/// <summary>
	/// Represents event data for FileDeleting event.
	/// </summary>
	public class FileDeleting : FileSystemNodeChangedData
	{
		// fields
		IFileSystemPath _path;

		#region Internal members

		// ctors
		internal FileDeleting(VfsPath path)
		{
			// ToEntryPath runs before the null check, so a null path may fail inside that call
			// before the ArgumentNullException is reached.
			this.Path = path.ToEntryPath();
			if (path == null)
				throw new ArgumentNullException("path");
		}
		#endregion

		/// <summary>
		/// Gets the path of the node.
		/// </summary>
		public IFileSystemPath Path
		{
			get { return _path; }
			private set { _path = value; }
		}

	} // class FileDeleting

} // namespace Rebex.FileSystem
