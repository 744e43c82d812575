/*
 * A single shared node object on which nearly every member throws InvalidNodeOperationException
 * with DetachedNodeMessage. Code that reaches it through a node reference therefore fails at the
 * first use instead of working with missing data. The one exception is UserControlObject, which
 * simply stores and returns a value.
 */
using System;
using System.Collections.Generic;

namespace Rebex.FileSystem.Helpers
{
	internal class DetachedNode : IPathNode, IPathAlias, IEnumerable<IPathAlias>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The verbatim-style break \r\n is followed by a run of spaces, and those spaces become
		/// part of the exception text, so the second line appears indented.
		/// </summary>
		public const string DetachedNodeMessage = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

		/// <summary>
		/// The constructor is private, so this is the only instance and every caller shares it.
		/// </summary>
		private static readonly DetachedNode instance = new DetachedNode();

		/// <summary>
		/// This is the type's only state. Because the instance is shared, a value set by one user
		/// is seen by all others.
		/// </summary>
		private object userControlObject;

		private DetachedNode()
		{
		}

		public static DetachedNode Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// This is not an iterator method, so the exception is thrown at the GetEnumerator call
		/// itself, which means a foreach fails before its first iteration.
		/// </summary>
		public IEnumerator<IPathAlias> GetEnumerator()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathTableFactory PathTableFactory
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public string FullPath
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public string Name
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public string BaseName
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public FileSystemPath FileSystemPath
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public NodeType NodeType
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public IPathAlias Parent
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public bool IsStateCaching
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public bool Exists
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public bool SupportsRenameOverwrite
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public bool SupportsDelete
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public long Length
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public IStorage RealStorage
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public IDummyStorage DummyStorage
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		public bool IsVirtual
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		/// <summary>
		/// This is the only member that does not throw. It is a plain field with no
		/// synchronization.
		/// </summary>
		public object UserControlObject
		{
			get
			{
				return userControlObject;
			}
			set
			{
				userControlObject = value;
			}
		}

		public PathCapabilities Capabilities
		{
			get
			{
				throw new InvalidNodeOperationException(DetachedNodeMessage);
			}
		}

		/// <summary>
		/// Like GetEnumerator, this throws when called, not when the result is enumerated.
		/// </summary>
		public IEnumerable<IPathAlias> GetChildren()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IEnumerable<IPathAlias> GetChildren(NodeType nodeType)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public PathState GetState(StateKind stateKind)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias GetRoot()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias Reload()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias GetChild(string name)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias CopyTo(IPathAlias target)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias MoveTo(IPathAlias target)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias WithState(PathState state)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias WithRealStorage(IStorage realStorage)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias WithDummyStorage(IDummyStorage dummyStorage)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public bool Delete()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		/// <summary>
		/// Attaching through this object fails as well, so it cannot be turned into an attached
		/// node.
		/// </summary>
		public IPathAlias Attach(IPathNode node)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public bool Matches(Func<IPathAlias, bool> predicate)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IEnumerable<IPathNode> GetSources()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IEnumerable<IPathDecorator> GetDecorators()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		public IPathAlias Resolve(IPathAlias path)
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}

		/// <summary>
		/// Both this method and the PathTableFactory property throw the same exception.
		/// </summary>
		public IPathTableFactory GetPathTableFactory()
		{
			throw new InvalidNodeOperationException(DetachedNodeMessage);
		}
	}
}
