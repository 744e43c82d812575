using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Represent of current operation context.
	/// </summary>
	[Serializable]
	internal sealed class OperationContext : IDisposable
	{
		/// <summary>
		/// OperationContext Key.
		/// </summary>
		private const string Key = "FspOperationContext_Key";

		/// <summary>
		/// Static storage shared by all contexts; it can be swapped through ContextStorage.
		/// </summary>
		private static IContextStorage _contextStorage = new FspExecutionContextStorage();

		/// <summary>
		/// Holder of <see cref="IsTopLevel"/> property.
		/// </summary>
		private bool _isTopLevel;

		/// <summary>
		/// Notes, that current operation is top.
		/// </summary>
		public bool IsTopLevel
		{
			get { return _isTopLevel; }
			private set { _isTopLevel = value; }
		}

		/// <summary>
		/// Holds <see cref="IsWrite"/> property.
		/// </summary>
		private bool _isWrite;

		/// <summary>
		/// Gets a value indicating whether this instance is write.
		/// </summary>
		/// <value><c>true</c> if this instance is write; otherwise, <c>false</c>.</value>
		public bool IsWrite
		{
			get { return _isWrite; }
			private set { _isWrite = value; }
		}

		/// <summary>
		/// Gets a value indicating whether an <see cref="OperationContext"/> is currently used.
		/// </summary>
		/// <value><c>true</c> if used; otherwise, <c>false</c>.</value>
		public static bool Used
		{
			get
			{
				return (GetCurrentContext() != null);
			}
		}

		/// <summary>
		/// Gets the current instance of <see cref="OperationContext"/>.
		/// </summary>
		/// <value>The current instance or <c>null</c>.</value>
		public static OperationContext Instance
		{
			get
			{
				return GetCurrentContext();
			}
		}

		/// <summary>
		/// Holds <see cref="Parent"/> property.
		/// </summary>
		private OperationContext _parent;

		/// <summary>
		/// Gets the parent of current operation context.
		/// Context can be nested (fex. root operation is "Copy"  and is
		/// devided on "Exists" and "Create").
		/// </summary>
		public OperationContext Parent
		{
			get
			{
				return _parent;
			}

			private set
			{
				_parent = value;
			}
		}

		/// <summary>
		/// Gets or sets the context storage for spesific approach.
		/// </summary>
		/// <value>The context storage.</value>
		public static IContextStorage ContextStorage
		{
			get { return _contextStorage; }

			set
			{
				// A null value is ignored so the storage is never left null.
				if (value != null)
				{
					_contextStorage = value;
				}
			}
		}

		private bool _isKeepDirectory;

		/// <summary>
		/// Gets a value indicating if directory is a part of the operation context.
		/// </summary>
		/// <value>
		/// <c>true</c> if part of the operation context; otherwise, <c>false</c>.
		/// </value>
		public bool IsKeepDirectory
		{
			get { return _isKeepDirectory; }
			private set { _isKeepDirectory = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationContext"/> class.
		/// </summary>
		/// <param name="isWrite">Determines whether this operation is a write.</param>
		/// <param name="isKeepDirectory">Determines whether this instance is operation directory.</param>
		/// <param name="parent">The parent context.</param>
		/// <param name="isTopLevel">Determines whether this operation is top level.</param>
		private OperationContext(bool isWrite, bool isKeepDirectory, OperationContext parent, bool isTopLevel)
		{
			IsWrite = isWrite;
			Parent = parent;
			IsKeepDirectory = isKeepDirectory;
			// A write context is always top level, whatever isTopLevel says.
			IsTopLevel = IsWrite | isTopLevel;
		}

		/// <summary>
		/// Restores the parent context as the current one.
		/// </summary>
		public void Dispose()
		{
			// Disposing restores the parent as current, so contexts must be disposed in reverse
			// order of creation or the chain is cut.
			_contextStorage.Store(Key, Parent);
		}

		/// <summary>
		/// Clones the specified context and makes the clone current.
		/// </summary>
		/// <param name="toClone">To clone.</param>
		/// <returns>clone of the context.</returns>
		public static OperationContext Clone(OperationContext toClone)
		{
			if (toClone == null)
			{
				return null;
			}

			// The clone gets the current context as its parent, not the parent of toClone.
			OperationContext clone =
				new OperationContext(toClone.IsWrite, toClone.IsKeepDirectory, GetCurrentContext(),
					toClone.IsTopLevel);

			SetCurrentContext(clone);
			return clone;
		}

		/// <summary>
		/// Creates new Root or nested operation of write type.
		/// </summary>
		/// <returns>Filesystem operationContext</returns>
		public static OperationContext CreateDummyWrite()
		{
			OperationContext parent = Instance;

			OperationContext newOp =
				new OperationContext(true,
									parent == null || parent.IsKeepDirectory,
									parent,
									true);
			SetCurrentContext(newOp);
			return newOp;
		}

		/// <summary>
		/// Creates root or nested operation of read type.
		/// </summary>
		/// <returns>Filesystem operationContext</returns>
		public static OperationContext CreateDummyRead()
		{
			OperationContext parent = Instance;

			OperationContext newOp =
				new OperationContext(false,
									parent == null || parent.IsKeepDirectory,
									parent,
									IsCurrentTopLevel());
			SetCurrentContext(newOp);
			return newOp;
		}

		/// <summary>
		/// Creates NodeBase instance as operation of write type.
		/// </summary>
		/// <returns>Filesystem operationContext</returns>
		public static OperationContext CreateWrite()
		{
			OperationContext parent = Instance;
			OperationContext clone =
				new OperationContext(
								IsUsedContextWrite(parent),
								true,
								parent,
								IsCurrentTopLevel());
			SetCurrentContext(clone);
			return clone;
		}

		/// <summary>
		/// Determines whether the context is a write context.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <returns><c>true</c> if the context is write; otherwise, <c>false</c>.</returns>
		private static bool IsUsedContextWrite(OperationContext context)
		{
			return (context != null) && context.IsWrite;
		}

		/// <summary>
		/// Creates NodeBase instance as operation of read type.
		/// </summary>
		/// <returns>Filesystem operationContext</returns>
		public static OperationContext CreateRead()
		{
			OperationContext parent = Instance;
			OperationContext clone =
				new OperationContext(
								IsUsedContextWrite(parent),
								false,
								parent,
								IsCurrentTopLevel());
			SetCurrentContext(clone);
			return clone;
		}

		/// <summary>
		/// Creates a dummy read operation inside a top level operation, otherwise a dummy write operation.
		/// </summary>
		/// <returns>Filesystem operationContext</returns>
		public static OperationContext CreateDummy()
		{
			// Inside a top level context a read is nested; otherwise a write starts a new top
			// level context.
			if (!IsOutsideTopLevel())
			{
				return CreateDummyRead();
			}

			return CreateDummyWrite();
		}

		private static bool IsOutsideTopLevel()
		{
			return !IsCurrentTopLevel();
		}

		private static OperationContext GetCurrentContext()
		{
			// Returns null when no context is stored under the key.
			return ContextStorage.Load<OperationContext>(Key);
		}

		private static bool IsCurrentTopLevel()
		{
			OperationContext currentContext = Instance;
			return (currentContext != null) && currentContext.IsTopLevel;
		}

		private static void SetCurrentContext(OperationContext context)
		{
			_contextStorage.Store(Key, context);
		}
	}
}
