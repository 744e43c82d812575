using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Represents file system properties.
	/// </summary>
	/// <preliminary/>
	internal class FileSystemProperties
	{
		private bool _isReadOnlyMountCapableFileSystem;

		public FileSystemProperties()
		{
			// Starts as false, so a new instance does not allow nodes to be mounted into a
			// read-only file system until the property is set.
			IsReadOnlyMountCapableFileSystem = false;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the file system node can be mounted into this read only file system.
		/// </summary>
		public bool IsReadOnlyMountCapableFileSystem
		{
			get
			{
				return _isReadOnlyMountCapableFileSystem;
			}
			set
			{
				_isReadOnlyMountCapableFileSystem = value;
			}
		}
	}
}
