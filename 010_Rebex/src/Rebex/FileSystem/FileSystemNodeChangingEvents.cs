using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for ChildrenListing event.
	/// </summary>
	public class ChildrenListing : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, ListingFilter, IEnumerable<VfsNode>> _original;
		private IEnumerable<IFileSystemEntry> _children;
		private ListingFilter _filter;
		private IFileSystemEntry _directory;

		internal ChildrenListing(Tuple<VfsNode, ListingFilter, IEnumerable<VfsNode>> originalTuple)
		{
			if (originalTuple == null)
				throw new ArgumentNullException("originalTuple");

			_original = originalTuple;
			this.Directory = AlienSafeReference.CreateFrom<IFileSystemEntry>(originalTuple.Item1);
			this.Filter = originalTuple.Item2;
			// Children are wrapped lazily, so each enumeration wraps the nodes again; a null
			// listing stays null.
			_children = originalTuple.Item3 == null ? null : originalTuple.Item3.Select(node => AlienSafeReference.CreateFrom<IFileSystemEntry>(node));
		}

		/// <summary>
		/// Gets the filter of the listing.
		/// </summary>
		public ListingFilter Filter
		{
			get { return _filter; }
			private set { _filter = value; }
		}

		/// <summary>
		/// Gets the directory being listed.
		/// </summary>
		public IFileSystemEntry Directory
		{
			get { return _directory; }
			private set { _directory = value; }
		}

		/// <summary>
		/// Gets or sets the children of the directory.
		/// </summary>
		public IEnumerable<IFileSystemEntry> Children
		{
			get { return _children; }
			set
			{
				_children = value;
				// Replacing the children cancels the default listing in favour of the given set.
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// Entries are resolved back to nodes lazily; if Children was set to null this throws
			// ArgumentNullException from Select.
			return CancellationHolder.Create(Tuple.Create(_original.Item1, _original.Item2, _children.Select(entry => VfsNodeResolver.Resolve(entry))));
		}
	} // class ChildrenListing

	/// <summary>
	/// Represents event data for ContentOpening event.
	/// </summary>
	public class ContentOpening : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, ContentMode, NodeContent> _original;
		private NodeContent _content;
		private ContentMode _mode;
		private IFileSystemEntry _node;

		internal ContentOpening(Tuple<VfsNode, ContentMode, NodeContent> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			_original = original;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			this.Mode = original.Item2;
			_content = original.Item3;
		}

		/// <summary>
		/// Gets the content mode.
		/// </summary>
		public ContentMode Mode
		{
			get { return _mode; }
			private set { _mode = value; }
		}

		/// <summary>
		/// Gets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			private set { _node = value; }
		}

		/// <summary>
		/// Gets or sets the content of the node.
		/// </summary>
		public NodeContent Content
		{
			get { return _content; }
			set
			{
				_content = value;
				// Supplying content cancels the default open; node and mode always come from the
				// original tuple.
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			return CancellationHolder.Create(Tuple.Create(_original.Item1, _original.Item2, this.Content));
		}
	} // class ContentOpening

	/// <summary>
	/// Represents event data for LengthChanging event.
	/// </summary>
	public class LengthChanging : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, long> _original;
		private long _length;
		private IFileSystemEntry _node;

		internal LengthChanging(Tuple<VfsNode, long> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			_original = original;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_length = original.Item2;
		}

		/// <summary>
		/// Gets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			private set { _node = value; }
		}

		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		public long Length
		{
			get { return _length; }
			set
			{
				_length = value;
				// Any assignment cancels, even one that sets the same length.
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			return CancellationHolder.Create(Tuple.Create(_original.Item1, this.Length));
		}
	} // class LengthChanging

	/// <summary>
	/// Represents event data for PathResolving event.
	/// </summary>
	public class PathResolving : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsPath, VfsNode> _original;
		private IFileSystemEntry _node;

		internal PathResolving(Tuple<VfsPath, VfsNode> originalValue)
		{
			if (originalValue == null)
				throw new ArgumentNullException("originalValue");

			_original = originalValue;
			_node = AlienSafeReference.CreateFrom<IFileSystemEntry>(originalValue.Item2);
		}

		/// <summary>
		/// Gets the path.
		/// </summary>
		public IFileSystemPath Path
		{
			// A new entry path is built on every read.
			get { return _original.Item1.ToEntryPath(); }
		}

		/// <summary>
		/// Gets or sets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			set
			{
				_node = value;
				// Setting the node cancels resolution and the resolved replacement is what the
				// caller receives.
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// The path stays the original; only the node can be replaced.
			return CancellationHolder.Create(Tuple.Create(_original.Item1, VfsNodeResolver.Resolve(this.Node)));
		}
	} // class PathResolving

	/// <summary>
	/// Represents event data for TimesChanging event.
	/// </summary>
	public class TimesChanging : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, NodeTimeInfo> _original;
		private NodeTimeInfo _timeInfo;
		private IFileSystemEntry _node;

		internal TimesChanging(Tuple<VfsNode, NodeTimeInfo> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			_original = original;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_timeInfo = original.Item2;
		}

		/// <summary>
		/// Gets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			private set { _node = value; }
		}

		/// <summary>
		/// Gets or sets the time information.
		/// </summary>
		public NodeTimeInfo TimeInfo
		{
			get { return _timeInfo; }
			set
			{
				_timeInfo = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// The node stays the original; only the time information can be replaced.
			return CancellationHolder.Create(Tuple.Create(_original.Item1, this.TimeInfo));
		}
	} // class TimesChanging

} // namespace Rebex.FileSystem
