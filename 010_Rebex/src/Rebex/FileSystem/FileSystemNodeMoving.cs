using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for NodeMoving event.
	/// </summary>
	public class FileSystemNodeMoving : ApplicableNodeEvent
	{
		// fields
		readonly Tuple<VfsNode, VfsNode> _original;
		IFileSystemEntry _destination;

		#region Internal members
		// ctors
		internal FileSystemNodeMoving(Tuple<VfsNode, VfsNode> original)
			: base(original.Item1)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			// original
			_original = original;

			// properties
			this.Destination = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item2);
		}

		/// <summary>
		/// Returns the cancellation holder with the current values
		/// </summary>
		internal override CancellationHolder CreateCancellationHolder()
		{
			// The moved node comes from Value, which a handler may replace; the destination always
			// stays the original.
			return CancellationHolder.Create(Tuple.Create(VfsNodeResolver.Resolve(this.Value), _original.Item2));
		}
		#endregion

		/// <summary>
		/// Specifies the destination for the operation.
		/// </summary>
		public IFileSystemEntry Destination
		{
			get { return _destination; }
			private set { _destination = value; }
		}

	} // class FileSystemNodeMoving
} // namespace Rebex.FileSystem
