using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for events raised after a node has changed.
	/// </summary>
	public abstract class FileSystemNodeChangedData : System.EventArgs
	{
		// fields
		private bool _handled;

		// ctors
		protected FileSystemNodeChangedData()
		{
			// Every notification starts unhandled; SetHandled is the only way to flip it, and it
			// never flips back.
			this.IsHandled = false;
		}

		/// <summary>
		/// Gets a value indicating whether the event has been marked as handled.
		/// </summary>
		public bool IsHandled
		{
			get { return _handled; }
			private set { _handled = value; }
		}

		/// <summary>
		/// Marks the event as handled.
		/// </summary>
		public void SetHandled()
		{
			this.IsHandled = true;
		}
	} // class FileSystemNodeChangedData

	/// <summary>
	/// Represents event data relating to a single node.
	/// </summary>
	public class NodeEventData : FileSystemNodeChangedData
	{
		// fields
		private IFileSystemEntry _node;

		// ctors
		internal NodeEventData(VfsNode value)
		{
			if (ReferenceEquals(value, null))
				throw new ArgumentNullException("value");

			// Handlers get a wrapped IFileSystemEntry, never the VfsNode itself.
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(value);
		}

		/// <summary>
		/// Gets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			private set { _node = value; }
		}
	} // class NodeEventData

} // namespace Rebex.FileSystem
