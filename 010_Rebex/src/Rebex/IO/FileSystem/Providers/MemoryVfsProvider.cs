/*
 * Keeps a whole virtual file system in memory. Each node is an entry in a dictionary keyed by its
 * lowercased full path, and each directory entry also holds a list of its child entries. Lookups
 * go through the dictionary, while name resolution and enumeration walk the child lists. Creating
 * a node registers its entry in both places, and deleting one removes its key and its descendants'
 * keys. Rename and replace clone the entry tree under the new path breadth-first, move content
 * onto the clones, swap the dictionary keys and then notify listeners. The root entry is
 * registered in the constructor, so nodes created directly under the root find a parent entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using Rebex.Common.Diagnostics;
using Rebex.IO.FileSystem.Search;

namespace Rebex.IO.FileSystem.Providers
{
	/// <summary>
	/// Serves the base class's Implement callbacks from the m_items table and from the child lists
	/// held in its entries.
	/// </summary>
	internal class MemoryVfsProvider : VfsProviderBase
	{
		/// <summary>
		/// Default name of this provider.
		/// </summary>
		public const string ProviderInternalName = "RAM";

		/// <summary>
		/// Service identifier.
		/// </summary>
		private const string LogSource = "MemoryVfsProvider";

		/// <summary>
		/// Item entries.
		/// </summary>
		private readonly Dictionary<string, _MemoryNodeEntry> m_items;

		/// <summary>
		/// The root directory.
		/// </summary>
		private VfsDirectory m_rootDirectory;

		/// <summary>
		/// Initializes a new instance of the provider.
		/// </summary>
		public MemoryVfsProvider(string name, params VfsNode[] directoryLocations)
			: this(name, null, directoryLocations) { }

		/// <summary>
		/// Initializes a new instance of the provider.
		/// </summary>
		public MemoryVfsProvider(params VfsNode[] directoryLocations)
			: this(ProviderInternalName, (LoggingInformation)null, directoryLocations) { }

		/// <summary>
		/// Initializes a new instance of the provider.
		/// </summary>
		public MemoryVfsProvider(string name, LoggingInformation loggingInfo, params VfsNode[] directoryLocations)
			: base(name, loggingInfo, directoryLocations)
		{
			// The table must exist before CreateRoot runs, because CreateRoot adds the root entry
			// to it.
			m_items = new Dictionary<string, _MemoryNodeEntry>();

			CreateRoot();
		}

		/// <summary>
		/// Uses the base class's WellKnownDirectories as the directory locations.
		/// </summary>
		public MemoryVfsProvider(string name)
			: this(name, null, WellKnownDirectories) { }

		public MemoryVfsProvider(string name, LoggingInformation loggingInfo)
			: this(name, loggingInfo, WellKnownDirectories) { }

		public override string ToString()
		{
			// Returns the fixed log source text, not the provider name given to the constructor.
			return LogSource;
		}

		/// <summary>
		/// Implements getting the attributes of a node.
		/// </summary>
		protected override NodeAttributes ImplementGetNodeAttributes(VfsNode node)
		{
			// Validity is not checked here, so an entry still marked invalid reports its
			// attributes; a path with no entry yields null.
			var itemEntry = GetNodeEntryByNodePath(node, false);
			return itemEntry == null ? null : itemEntry.Attributes;
		}

		/// <summary>
		/// Implements getting the time information of a node.
		/// </summary>
		protected override NodeTimeInfo ImplementGetNodeDateTimeInfo(VfsNode node)
		{
			var itemEntry = GetNodeEntryByNodePath(node, false);
			return itemEntry == null ? null : itemEntry.TimeInfo;
		}

		/// <summary>
		/// Create new node that is a copy of the original node.
		/// </summary>
		protected override VfsNode ImplementCloneNode(VfsDirectory parent, VfsDirectory node)
		{
			// Registers the clone under its own path and in its parent's child list; no child
			// entries are added for it.
			return RegisterItem(node);
		}

		/// <summary>
		/// Implements replacing the source node by the target node.
		/// </summary>
		protected override VfsNode ImplementReplaceNode(VfsNode node, VfsNode target)
		{
			// Nodes of other providers fall back to the base implementation, while nodes of this
			// provider or its search provider are moved within this table.
			if (node.Provider != this && node.Provider != SearchProvider)
				return base.ImplementReplaceNode(node, target);

			var sourceEntry = GetNodeEntryByNodePath(node, false);

			if (sourceEntry == null)
			{
				// A missing source entry throws before any entry is changed.
				throw new MissingNodeException(node.Path.FullPath);
			}

			// Builds the node at the target location; PerformReplace then moves the source's entry
			// tree onto it.
			var replacingNode = node.CloneSourceToTarget(target as VfsDirectory);

			return PerformReplace(sourceEntry, replacingNode);
		}

		/// <summary>
		/// Implements creating a directory.
		/// </summary>
		protected override VfsNode ImplementCreateDirectory(VfsDirectory parent, VfsDirectoryNode directory)
		{
			// A directory gets an entry without a stream; its child list is created when the first
			// child registers.
			return RegisterItem(directory);
		}

		/// <summary>
		/// Implements creating a file.
		/// </summary>
		protected override VfsNode ImplementCreateFile(VfsDirectory parent, VfsFile file)
		{
			var node = RegisterItem(file);
			// The entry is found again by the new node's path so the content stream built from the
			// file's source path can be attached to it.
			GetNodeEntryByNodePath(node, false).Stream = VfsUtil.CreateContentStream(file.Source.Path);

			return node;
		}

		/// <summary>
		/// Implements resolving of a name in a collection node.
		/// </summary>
		protected override VfsNode ImplementResolveName(string name, VfsDirectory parent)
		{
			// Only a valid parent entry is searched, so a directory whose entry is marked invalid
			// resolves no names.
			var root = GetNodeEntryByNodePath(parent, true);
			if (root == null || !root.HasItems)
			{
				return null;
			}
			// Names compare ordinal case-insensitively and the first valid match in the list wins,
			// so "Readme" finds a child named "README".
			var item = root.Collection.Find(c => c.Valid && c.Node.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
			return item == null ? null : item.Node;
		}

		/// <summary>
		/// Implements enumerating of a collection node.
		/// </summary>
		protected override IEnumerable<VfsNode> ImplementEnumerateCollection(VfsDirectory parent, NodeType type)
		{
			var root = GetNodeEntryByNodePath(parent, true);

			if (root == null || !root.HasItems)
			{
				// A missing, invalid or childless directory yields an empty list rather than null.
				return new List<VfsNode>();
			}

			if (type != NodeType.All)
			{
				// The type is treated as a flag set: a child matches when its type shares any bit
				// with the requested type.
				return root.Collection.Where(c => c.Valid && (c.Node.Type & type) != 0).Select(c => c.Node);
			}

			return root.Collection.Where(c => c.Valid).Select(c => c.Node);
		}

		/// <summary>
		/// Implements deleting of a node.
		/// </summary>
		protected override VfsNode ImplementDeleteNode(VfsNode node)
		{
			// The key is computed first so the same lowercased path can be removed after the
			// descendants.
			var nodePath = _MemoryNodeEntry.CreateResourcePath(node.Path);

			// Validity is not checked, so an entry marked invalid is deleted too.
			var item = GetNodeEntryByNodePath(node);

			if (item != null)
			{
				// The entries of all descendants are removed too, so none stays at its old path.
				var pending = new Stack<_MemoryNodeEntry>();
				// An explicit stack replaces recursion; for a/b/c, the key of b and then the key
				// of c are removed.
				pending.Push(item);
				while (pending.Count > 0)
				{
					var current = pending.Pop();
					// A leaf entry has no children to remove or push.
					if (!current.HasItems)
						continue;
					foreach (var child in current.Collection)
					{
						m_items.Remove(child.ResourcePath);
						pending.Push(child);
					}
				}

				// remove dictionary item whether it is deleted or not 
				m_items.Remove(nodePath);

				// Detaches the entry from its parent's child list so enumeration of the parent no
				// longer shows it.
				UnRegisterItemFromDirectory(item);

				KillItem(node);
			}
			return node;
		}

		/// <summary>
		/// Disposes the entry registered at the node's current path, which releases its stream.
		/// </summary>
		private void KillItem(VfsNode node)
		{
			var item = GetNodeEntryByNodePath(node);
			if (item != null)
			{
				item.Dispose();
			}
		}

		/// <summary>
		/// Implements checking whether the node exists.
		/// </summary>
		protected override bool ImplementNodeExists(VfsNode node)
		{
			// A node exists only when an entry is registered at its path and is not marked
			// invalid.
			var item = GetNodeEntryByNodePath(node) as _MemoryNodeEntry;
			return item != null && item.Valid;
		}

		/// <summary>
		/// Implements getting length of a file node.
		/// </summary>
		protected override long ImplementGetFileNodeLength(VfsNode node)
		{
			var item = GetNodeEntryByNodePath(node) as _MemoryNodeEntry;
			// Length is read only from a stream that already exists, because reading Stream would
			// allocate an empty buffer; an entry without a stream reports 0.
			var stream = item == null || !item.StreamInitialized ? null : item.Stream;

			// Stream.Null is also reported as length 0.
			return stream != null && !stream.Equals(Stream.Null) ? stream.Length : 0;
		}

		/// <summary>
		/// Implements file node content retrieval.
		/// </summary>
		protected override NodeContent ImplementGetFileNodeContent(VfsNode node, NodeContentParameters contentParameters)
		{
			var item = GetNodeEntryByNodePath(node) as _MemoryNodeEntry;
			// Reading Stream creates an empty buffer when the entry has none, so a file without
			// content yields an empty stream.
			var stream = item.Stream;

			// The entry's own stream is handed out, so it is rewound for every read to start at
			// the beginning.
			stream.Position = 0;

			return NodeContent.Create(stream, node, false);
		}

		/// <summary>
		/// Implements retrieval of root directory of the provider.
		/// </summary>
		protected override VfsDirectory ImplementGetRoot()
		{
			// Set once by CreateRoot during construction.
			return m_rootDirectory;
		}

		protected override VfsNode ImplementRenameNode(VfsNode node, string name)
		{
			// Looks up the node's own entry; a missing entry throws before anything changes.
			var parentEntry = GetNodeEntryByNodePath(node);
			if (parentEntry == null)
				throw new MissingNodeException(node.Path.FullPath);

			// Builds a node with the new name in the same parent, with fresh empty extended data;
			// PerformReplace moves content and children onto it.
			var changedNode = CreateExistingPath(node, name);

			return PerformReplace(parentEntry, changedNode);
		}

		/// <summary>
		/// Implements setting the attributes of a node.
		/// </summary>
		/// <param name="node">The node to set properties of.</param>
		/// <param name="attributes">Node attributes.</param>
		protected override VfsNode ImplementSetAttributes(VfsNode node, NodeAttributes attributes)
		{
			// The node is expected to have an entry, and validity is not checked.
			var item = GetNodeEntryByNodePath(node);

			item.Attributes = attributes;

			return item.Node;
		}

		/// <summary>
		/// Implements setting the datetime information of a node.
		/// </summary>
		/// <param name="node">The node to set datetime information of.</param>
		/// <param name="timeInfo">Date and time information.</param>
		protected override VfsNode ImplementSetNodeTimeInfo(VfsNode node, NodeTimeInfo timeInfo)
		{
			var item = GetNodeEntryByNodePath(node);

			item.TimeInfo = timeInfo;

			return item.Node;
		}
		/// <summary>
		/// Implements setting the content of a file node.
		/// </summary>
		protected override VfsNode ImplementSetFileNodeContent(VfsNode node, NodeContent content)
		{
			var item = GetNodeEntryByNodePath(node);

			// New content is copied into a fresh buffer that the entry owns, while content
			// wrapping the entry's own stream is only rewound.
			if (IsReplacingContent(content, item))
			{
				var stream = content.GetStream();
				stream.Position = 0;
				// SetStream copies the data, so later writes to the caller's stream do not reach
				// the entry.
				item.SetStream(stream);
			}
			else
			{
				var stream = content.StreamOrNull;
				stream.Position = 0;
				// Here StreamOrNull is the entry's current stream, so the setter returns early and
				// only the rewind has an effect.
				item.Stream = stream;
			}

			return item.Node;
		}

		/// <summary>
		/// Get extended property of a file.
		/// </summary>
		protected override object ImplementGetFileNodeExtension(VfsNode node, string type)
		{
			var item = GetNodeEntryByNodePath(node);
			if (item == null)
			{
				return null;
			}
			var result = item.ExtendedAttributes.GetItem(type);
			// GetItem returns a found flag with the value; an absent key yields null, the same as
			// a stored null.
			return result.Item1 ? result.Item2 : null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each entry still in the table disposes its stream before the table is cleared.
				m_items.Values.ForEach(value => value.Dispose());

				m_items.Clear();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the extended property of a file.
		/// </summary>
		protected override object ImplementSetFileNodeExtension(VfsNode node, string type, object value)
		{
			var item = GetNodeEntryByNodePath(node);
			// The value is stored even when null, and validity is not checked.
			item.ExtendedAttributes.SetItem(type, value);
			return value;
		}

		/// <summary>
		/// New entries are built invalid. The old keys are then removed and the old entries
		/// disposed, and only after that are the new entries keyed and marked valid before
		/// listeners see the new nodes.
		/// </summary>
		private VfsNode PerformReplace(_MemoryNodeEntry source, VfsNode target)
		{
			// Clone moves the stream to the new entry and leaves the source without one, so
			// disposing the source below does not close the moved content.
			var newEntry = source.Clone(target, false);
			var changed = new List<_MemoryNodeEntry>()
			{
				newEntry
			};
			var deleted = new List<_MemoryNodeEntry>() { source };

			// Fills changed with the clone of every descendant and deleted with the originals,
			// parents before children.
			CrawlProcess(source, newEntry, changed, deleted);

			// The old entry leaves its parent's list, and the new entry joins the list of the
			// target node's parent.
			UnRegisterItemFromDirectory(source);

			RegisterItemToDirectory(newEntry);
			// Old keys are removed before new ones are added, so a case-only rename such as "a" to
			// "A", which keeps the key "a", does not collide in Add.
			foreach (_MemoryNodeEntry entry in deleted)
			{
				m_items.Remove(entry.ResourcePath);
				entry.Dispose();
			}
			foreach (_MemoryNodeEntry entry in changed)
			{
				AddNodePath(entry);
				// Entries become visible to validity-checking lookups only after every new key is
				// in place.
				entry.Valid = true;
			}
			InvokeNodeReplacedNotification(changed.Select(c => c.Node).ToList());

			return target;
		}

		private void RegisterItemToDirectory(_MemoryNodeEntry node)
		{
			// The parent entry must already be registered; its child list is created on first use.
			var region = GetNodeEntryByNodePath(node.Node.ParentDirectory);

			region.Collection.Add(node);
		}

		private void UnRegisterItemFromDirectory(_MemoryNodeEntry node)
		{
			var region = GetNodeEntryByNodePath(node.Node.ParentDirectory);

			region.Collection.Remove(node);
		}

		/// <summary>
		/// Copies the source's subtree under the target breadth-first. Each child entry is cloned
		/// onto a node rebuilt under the matching new directory, appended to the new parent's list,
		/// and queued with its original so grandchildren follow.
		/// </summary>
		private void CrawlProcess(_MemoryNodeEntry source, _MemoryNodeEntry target, List<_MemoryNodeEntry> changed, List<_MemoryNodeEntry> deleted)
		{
			var Q = new Queue<Traverse>();
			Q.Enqueue(new Traverse(source, target));

			while (Q.Count > 0)
			{
				Traverse current = Q.Dequeue();
				var c_source = current.Source;
				var c_target = current.Target;

				// A target node that is no longer valid stops the walk below it, so its children
				// are neither cloned nor deleted.
				if (!c_target.Node.IsValid)
					continue;

				var t_target = c_target.Node as VfsDirectory;

				// Reading Collection creates an empty list for a leaf, so files add nothing.
				foreach (var item in c_source.Collection)
				{
					var clone = item.Clone(item.Node.CloneSourceToTarget(t_target), false);
					c_target.Collection.Add(clone);

					changed.Add(clone);

					deleted.Add(item);
				}
				// Pairs are matched by index: clones were appended in source order to a list that
				// started empty, so source child i maps to target child i.
				for (int i = 0; i < c_source.Collection.Count; i++)
				{
					Q.Enqueue(new Traverse(c_source.Collection[i], c_target.Collection[i]));
				}
			}
		}

		private void AddNodePath(_MemoryNodeEntry item)
		{
			// Add throws on an existing key, so two nodes whose paths differ only in case cannot
			// both be registered.
			m_items.Add(item.ResourcePath, item);
		}

		private void CreateRoot()
		{
			VfsDirectory directory = new VfsRootDirectory(RootPath, null, this, null, true, null, null);

			AddNodePath(new _MemoryNodeEntry(directory, true));

			m_rootDirectory = directory;
		}

		private VfsNode RegisterItem(VfsNode node)
		{
			// New entries start valid and take the node's current attributes and times.
			var entry = new _MemoryNodeEntry(node, true);

			AddNodePath(entry);

			RegisterItemToDirectory(entry);

			return node;
		}

		/// <summary>
		/// Keys are lowercased full paths, so lookups ignore case. With checkValidity an invalid
		/// entry comes back as null; otherwise it is returned as is.
		/// </summary>
		private _MemoryNodeEntry GetNodeEntryByNodePath(VfsNode node, bool checkValidity = false)
		{
			_MemoryNodeEntry item;

			m_items.TryGetValue(_MemoryNodeEntry.CreateResourcePath(node.Path), out item);

			if (!checkValidity || item == null || item.Valid)
			{
				return item;
			}
			return null;
		}

		private VfsNode CreateExistingPath(VfsNode node, string newName)
		{
			return CreateNode(node.Type, newName, node.ParentDirectory as VfsDirectory, new ExtendedDictionary());
		}

		private bool IsReplacingContent(NodeContent content, _MemoryNodeEntry item)
		{
			// Content counts as new unless the entry already has a stream and the content holds
			// that same instance, compared by reference.
			return !item.StreamInitialized || (item.Stream != content.StreamOrNull);
		}

		/// <summary>
		/// Pairs an original entry with its clone while CrawlProcess walks the tree.
		/// </summary>
		private struct Traverse
		{
			private _MemoryNodeEntry source;
			private _MemoryNodeEntry target;

			public Traverse(_MemoryNodeEntry source, _MemoryNodeEntry target)
			{
				this = new Traverse();
				this.source = source;
				this.target = target;
			}

			public _MemoryNodeEntry Source
			{
				get
				{
					return source;
				}
			}

			public _MemoryNodeEntry Target
			{
				get
				{
					return target;
				}
			}
		}
	}

	/// <summary>
	/// Holds the in-memory state of one node: attributes, times, content stream, extended data,
	/// validity flag and, for directories, child entries. Every property except StreamInitialized
	/// throws once the entry is disposed.
	/// </summary>
	internal class _MemoryNodeEntry : IDisposable
	{
		private NodeAttributes m_attributes;
		private NodeTimeInfo m_timeInfo;
		private readonly VfsNode m_node;
		private Stream m_stream;
		private readonly string m_resourcePath;
		private bool m_valid;
		private bool m_disposed;

		private ExtendedDictionary m_extended;
		private List<_MemoryNodeEntry> m_collection;

		/// <summary>
		/// Attributes and times are taken from the node at creation and are not re-read from it
		/// afterwards.
		/// </summary>
		public _MemoryNodeEntry(VfsNode node, bool valid = true)
		{
			m_node = node;
			m_valid = valid;
			m_timeInfo = node.TimeInfo;
			m_attributes = node.Attributes;
			// The key is fixed at creation, so a node at a new path needs a new entry.
			m_resourcePath = _MemoryNodeEntry.CreateResourcePath(node.Path);
			m_collection = null;
		}

		public NodeAttributes Attributes
		{
			get
			{
				ThrowIfDisposed();
				return m_attributes;
			}
			set
			{
				ThrowIfDisposed();
				m_attributes = value;
			}
		}

		public bool Valid
		{
			get
			{
				ThrowIfDisposed();
				return m_valid;
			}
			set
			{
				ThrowIfDisposed();
				m_valid = value;
			}
		}

		public VfsNode Node
		{
			get
			{
				ThrowIfDisposed();
				return m_node;
			}
		}

		public string ResourcePath
		{
			get
			{
				ThrowIfDisposed();
				return m_resourcePath;
			}
		}

		public Stream Stream
		{
			get
			{
				ThrowIfDisposed();
				// Created on first read, so reading Stream on an entry without content allocates
				// an empty buffer; StreamInitialized checks without allocating.
				return m_stream != null ? m_stream : (m_stream = new MemoryBufferStream());
			}
			set
			{
				ThrowIfDisposed();
				if (value == m_stream)
				{
					return;
				}
				m_stream = value;
			}
		}

		public bool StreamInitialized
		{
			get
			{
				return m_stream != null;
			}
		}

		public bool IsReadOnly()
		{
			return Node.IsReadOnlyNode;
		}

		public bool HasItems
		{
			get
			{
				ThrowIfDisposed();
				return m_collection != null && m_collection.Count > 0;
			}
		}

		public NodeTimeInfo TimeInfo
		{
			get
			{
				ThrowIfDisposed();
				return m_timeInfo;
			}
			set
			{
				ThrowIfDisposed();
				m_timeInfo = value;
			}
		}

		public ExtendedDictionary ExtendedAttributes
		{
			get
			{
				ThrowIfDisposed();
				// Created on first read, like the child list below.
				return m_extended != null ? m_extended : (m_extended = new ExtendedDictionary());
			}
		}

		public List<_MemoryNodeEntry> Collection
		{
			get
			{
				ThrowIfDisposed();
				return m_collection != null ? m_collection : (m_collection = new List<_MemoryNodeEntry>());
			}
		}

		/// <summary>
		/// Moves rather than copies: the stream is transferred and cleared on this entry, while
		/// attributes, times and the extended dictionary are shared by reference; children are not
		/// cloned.
		/// </summary>
		public _MemoryNodeEntry Clone(VfsNode target, bool valid = true)
		{
			var item = new _MemoryNodeEntry(target, valid);
			item.m_attributes = m_attributes;
			item.m_timeInfo = m_timeInfo;
			item.m_extended = m_extended;
			item.m_stream = m_stream;
			m_stream = null;
			return item;
		}

		public void Dispose()
		{
			// Dispose(true) runs once; later calls return immediately, and properties guarded by
			// ThrowIfDisposed then throw.
			if (m_disposed)
			{
				return;
			}
			Dispose(true);
			m_disposed = true;
		}

		public void SetStream(Stream stream)
		{
			// The data goes into a fresh buffer rewound for reading, so the entry does not share
			// the caller's stream.
			var memoryStream = new MemoryBufferStream();

			Cloner.CopyStream(stream, memoryStream);

			memoryStream.Position = 0;
			Stream = memoryStream;
		}

		public static string CreateResourcePath(VfsPath path)
		{
			// Case-insensitive key: "/Docs/A.txt" and "/docs/a.TXT" map to the same entry.
			return VfsUtil.LowerInvariant(path.FullPath);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The content stream is the only resource this entry releases.
				if (m_stream != null)
					m_stream.Dispose();
			}
		}

		private void ThrowIfDisposed()
		{
			if (m_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}
	}
}
