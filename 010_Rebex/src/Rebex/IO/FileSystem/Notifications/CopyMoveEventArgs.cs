using Rebex.IO.FileSystem.Core;
using Rebex.IO.FileSystem.Providers;

namespace Rebex.IO.FileSystem.Notifications
{
	/// <summary>
	/// Holds informations about a copy or move operation
	/// of a single item within the file system.
	/// </summary>
	public class CopyMoveEventArgs : FileSystemOperationEventArgs
	{
		private readonly DirectoryNode newParent;

		private readonly NodePath newPath;

		private readonly ValueTriple<PathInfo, NodeHandle, NodeHandle> original;

		private NodeBase resultNode;

		private NodeBase originalNode;

		/// <summary>
		/// Gets information about the original node, before it is
		/// moved or copied. Can be <c>null</c>.
		/// </summary>
		public NodeBase OriginalNode
		{
			get
			{
				return originalNode;
			}
			private set
			{
				originalNode = value;
			}
		}

		/// <summary>
		/// Gets target path of the operation.
		/// </summary>
		public NodePath NewPath
		{
			get
			{
				return newPath;
			}
		}

		/// <summary>
		/// Gets or sets the resulting node of the operation (can be <c>null</c>.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The resulting node is, usually, a new node created by the operation (copy in the <c>NewParent</c>
		/// at the <c>NewPath</c>, or, in case of a move, just the moved <c>OldNode</c>), but it can be any
		/// arbitrary node (for example to simulate copy or move by delete/add operations or any other way).
		/// </para>
		/// <para>
		/// When set to <c>null</c>, the notifier assumes that the node is not being moved nor copied and the
		/// operation will not be executed (it will not be propagated to the underlying file system and will
		/// not be broadcasted).
		/// </para>
		/// </remarks>
		public NodeBase ResultNode
		{
			get
			{
				return resultNode;
			}
			set
			{
				resultNode = value;
				// Any assignment, null included, marks the arguments as changed so the new result
				// is used.
				MarkChanged();
			}
		}

		/// <summary>
		/// Gets target directory node.
		/// </summary>
		public DirectoryNode NewParent
		{
			get
			{
				return newParent;
			}
		}

		internal CopyMoveEventArgs(ValueTriple<PathInfo, NodeHandle, NodeHandle> original)
		{
			if (original == null)
			{
				throw new System.ArgumentNullException("original");
			}
			this.original = original;
			// NewPath is converted once here, so it stays fixed even if a handler changes
			// ResultNode.
			newPath = original.First.ToNodePath();
			OriginalNode = NodeHandleConverter.ToNode<NodeBase>(original.Second);
			// ResultNode starts as the original node, so the copy or move goes ahead unless a
			// handler sets it to null.
			resultNode = OriginalNode;
			newParent = NodeHandleConverter.ToNode<DirectoryNode>(original.Third);
		}

		internal override FileSystemOperationEventArgs.OperationResult GetResult()
		{
			// The target path and the third element go out exactly as received; only the middle
			// handle is rebuilt from ResultNode.
			return FileSystemOperationEventArgs.OperationResult.Create<ValueTriple<PathInfo, NodeHandle, NodeHandle>>(ValueTuples.Create<PathInfo, NodeHandle, NodeHandle>(original.First, NodeHandleFactory.FromNode(ResultNode), original.Third));
		}
	}
}
