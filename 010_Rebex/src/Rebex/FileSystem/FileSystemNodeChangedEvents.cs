using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for ContentOpened event.
	/// </summary>
	public class ContentOpened : NodeEventData
	{
		private ContentMode _mode;

		/// <summary>
		/// The tuple is dereferenced in the base call with no null check, so a null tuple throws
		/// NullReferenceException, not ArgumentNullException.
		/// </summary>
		internal ContentOpened(Tuple<VfsNode, ContentMode> original)
			: base(original.Item1)
		{
			this.Mode = original.Item2;
		}

		/// <summary>
		/// Gets the content mode.
		/// </summary>
		public ContentMode Mode
		{
			get { return _mode; }
			private set { _mode = value; }
		}
	} // class ContentOpened

	/// <summary>
	/// Represents event data for ContentRead event.
	/// </summary>
	public class ContentRead : NodeEventData
	{
		private NodeContent _content;

		internal ContentRead(Tuple<VfsNode, NodeContent> original)
			: base(original.Item1)
		{
			this.Content = original.Item2;
		}

		/// <summary>
		/// Gets the content of the node.
		/// </summary>
		public NodeContent Content
		{
			get { return _content; }
			private set { _content = value; }
		}
	} // class ContentRead

	/// <summary>
	/// Represents event data for AttributesChanged event.
	/// </summary>
	public class AttributesChanged : NodeEventData
	{
		private NodeAttributes _attributes;

		internal AttributesChanged(Tuple<VfsNode, NodeAttributes> original)
			: base(original.Item1)
		{
			this.Attributes = original.Item2;
		}

		/// <summary>
		/// Gets the attributes of the node.
		/// </summary>
		public NodeAttributes Attributes
		{
			get { return _attributes; }
			private set { _attributes = value; }
		}
	} // class AttributesChanged

	/// <summary>
	/// Represents event data for ContentWritten event.
	/// </summary>
	public class ContentWritten : NodeEventData
	{
		private NodeContent _content;

		internal ContentWritten(Tuple<VfsNode, NodeContent> original)
			: base(original.Item1)
		{
			this.Content = original.Item2;
		}

		/// <summary>
		/// Gets the content of the node.
		/// </summary>
		public NodeContent Content
		{
			get { return _content; }
			private set { _content = value; }
		}
	} // class ContentWritten

	/// <summary>
	/// Represents event data for TimesChanged event.
	/// </summary>
	public class TimesChanged : NodeEventData
	{
		private NodeTimeInfo _timeInfo;

		internal TimesChanged(Tuple<VfsNode, NodeTimeInfo> original)
			: base(original.Item1)
		{
			this.TimeInfo = original.Item2;
		}

		/// <summary>
		/// Gets the time information of the node.
		/// </summary>
		public NodeTimeInfo TimeInfo
		{
			get { return _timeInfo; }
			private set { _timeInfo = value; }
		}
	} // class TimesChanged

	/// <summary>
	/// Represents event data for NameResolved event.
	/// </summary>
	public class NameResolved : FileSystemNodeChangedData
	{
		private Tuple<string, VfsNode> _original;
		private string _name;
		private IFileSystemEntry _node;

		/// <summary>
		/// No null check here; a null tuple throws NullReferenceException on first use.
		/// </summary>
		internal NameResolved(Tuple<string, VfsNode> original)
		{
			// Kept but not read by any member of this class.
			_original = original;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item2);
			this.Name = original.Item1;
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public string Name
		{
			get { return _name; }
			private set { _name = value; }
		}

		/// <summary>
		/// Gets the node.
		/// </summary>
		public IFileSystemEntry Node
		{
			get { return _node; }
			private set { _node = value; }
		}
	} // class NameResolved

} // namespace Rebex.FileSystem
