using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for FileCreating event.
	/// </summary>
	public class FileCreating : FileSystemNodeChangingData
	{
		// fields
		private readonly Tuple<VfsNode, NodeAttributes> _original;
		private NodeAttributes _attributes;
		private IFileSystemEntry _directoryRef;

		#region Internal members

		// ctors
		internal FileCreating(Tuple<VfsNode, NodeAttributes> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			// original
			_original = original;

			// properties
			this.Directory = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_attributes = original.Item2;
		}

		// returns the cancellation holder with the current values
		internal override CancellationHolder CreateCancellationHolder()
		{
			// The parent directory is always the original node; only the attributes can differ
			// from what was passed in.
			return CancellationHolder.Create(Tuple.Create(_original.Item1, this.Attributes));
		}
		#endregion

		/// <summary>
		/// Gets or sets the attributes of the file/directory being created.
		/// </summary>
		public NodeAttributes Attributes
		{
			get { return _attributes; }
			set
			{
				_attributes = value;
				// Assigning attributes, even the same value, marks the event cancelled so the
				// caller takes the replaced values.
				this.SetCancelled();
			}
		}

		/// <summary>
		/// Gets the parent directory of the file/directory being created.
		/// </summary>
		public IFileSystemEntry Directory
		{
			get
			{
				return _directoryRef;
			}
			private set
			{
				_directoryRef = value;
			}
		}
	} // class FileCreating

} // namespace Rebex.FileSystem
