using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for NameRedirecting event.
	/// </summary>
	public class NameRedirecting : FileSystemNodeChangingData
	{
		private readonly Tuple<string, VfsNode> _original;
		private IFileSystemEntry _target;
		private IFileSystemEntry _node;
		private string _name;

		internal NameRedirecting(Tuple<string, VfsNode> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");

			_original = original;
			this.Name = original.Item1;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item2);
			// Target starts null; it only matters once a handler sets it, which also cancels.
			_target = null;
		}

		/// <summary>
		/// Shortcut that redirects a node under its own name; node is dereferenced before the main
		/// constructor's null check.
		/// </summary>
		internal NameRedirecting(VfsNode node)
			: this(Tuple.Create(node.Name, node))
		{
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
		/// Gets or sets the target node.
		/// </summary>
		public IFileSystemEntry Target
		{
			get { return _target; }
			set
			{
				_target = value;
				this.SetCancelled();
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public string Name
		{
			get { return _name; }
			private set { _name = value; }
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// The holder pairs the original name with the resolved target node.
			return CancellationHolder.Create(Tuple.Create(this.Name, VfsNodeResolver.Resolve(this.Target)));
		}
	} // class NameRedirecting

	/// <summary>
	/// Represents event data for ContentReadRedirecting event.
	/// </summary>
	public class ContentReadRedirecting : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, NodeContent> _original;
		private IFileSystemEntry _target;
		private IFileSystemEntry _node;
		private NodeContent _content;

		/// <summary>
		/// No null check; a null tuple throws NullReferenceException at the Content assignment.
		/// </summary>
		internal ContentReadRedirecting(Tuple<VfsNode, NodeContent> original)
		{
			_original = original;
			this.Content = _original.Item2;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_target = null;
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
		/// Gets the content.
		/// </summary>
		public NodeContent Content
		{
			get { return _content; }
			private set { _content = value; }
		}

		/// <summary>
		/// Gets or sets the target node.
		/// </summary>
		public IFileSystemEntry Target
		{
			get { return _target; }
			set
			{
				_target = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// The redirected node replaces the original while the content stays as passed in.
			return CancellationHolder.Create(Tuple.Create(VfsNodeResolver.Resolve(this.Target), _original.Item2));
		}
	} // class ContentReadRedirecting

	/// <summary>
	/// Represents event data for AttributesRedirecting event.
	/// </summary>
	public class AttributesRedirecting : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, NodeAttributes> _original;
		private IFileSystemEntry _target;
		private IFileSystemEntry _node;
		private NodeAttributes _attributes;

		/// <summary>
		/// No null check; a null tuple throws NullReferenceException.
		/// </summary>
		internal AttributesRedirecting(Tuple<VfsNode, NodeAttributes> original)
		{
			_original = original;
			this.Attributes = _original.Item2;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_target = null;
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
		/// Gets the attributes.
		/// </summary>
		public NodeAttributes Attributes
		{
			get { return _attributes; }
			private set { _attributes = value; }
		}

		/// <summary>
		/// Gets or sets the target node.
		/// </summary>
		public IFileSystemEntry Target
		{
			get { return _target; }
			set
			{
				_target = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// Attributes always come from the original; only the node is redirected.
			return CancellationHolder.Create(Tuple.Create(VfsNodeResolver.Resolve(this.Target), _original.Item2));
		}
	} // class AttributesRedirecting

	/// <summary>
	/// Represents event data for ContentWriteRedirecting event.
	/// </summary>
	public class ContentWriteRedirecting : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, NodeContent> _original;
		private IFileSystemEntry _target;
		private IFileSystemEntry _node;
		private NodeContent _content;

		/// <summary>
		/// No null check; a null tuple throws NullReferenceException.
		/// </summary>
		internal ContentWriteRedirecting(Tuple<VfsNode, NodeContent> original)
		{
			_original = original;
			this.Content = _original.Item2;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_target = null;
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
		/// Gets the content.
		/// </summary>
		public NodeContent Content
		{
			get { return _content; }
			private set { _content = value; }
		}

		/// <summary>
		/// Gets or sets the target node.
		/// </summary>
		public IFileSystemEntry Target
		{
			get { return _target; }
			set
			{
				_target = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// Content always comes from the original; only the node is redirected.
			return CancellationHolder.Create(Tuple.Create(VfsNodeResolver.Resolve(this.Target), _original.Item2));
		}
	} // class ContentWriteRedirecting

	/// <summary>
	/// Represents event data for TimesRedirecting event.
	/// </summary>
	public class TimesRedirecting : FileSystemNodeChangingData
	{
		private readonly Tuple<VfsNode, NodeTimeInfo> _original;
		private IFileSystemEntry _target;
		private IFileSystemEntry _node;
		private NodeTimeInfo _timeInfo;

		/// <summary>
		/// No null check; a null tuple throws NullReferenceException.
		/// </summary>
		internal TimesRedirecting(Tuple<VfsNode, NodeTimeInfo> original)
		{
			_original = original;
			this.TimeInfo = _original.Item2;
			this.Node = AlienSafeReference.CreateFrom<IFileSystemEntry>(original.Item1);
			_target = null;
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
		/// Gets the time information.
		/// </summary>
		public NodeTimeInfo TimeInfo
		{
			get { return _timeInfo; }
			private set { _timeInfo = value; }
		}

		/// <summary>
		/// Gets or sets the target node.
		/// </summary>
		public IFileSystemEntry Target
		{
			get { return _target; }
			set
			{
				_target = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// Same shape as CancellationHolder.Create would produce: the resolved target paired
			// with the original time info.
			return new CancellationHolder<Tuple<VfsNode, NodeTimeInfo>> { Value = Tuple.Create(VfsNodeResolver.Resolve(this.Target), _original.Item2) };
		}
	} // class TimesRedirecting

} // namespace Rebex.FileSystem
