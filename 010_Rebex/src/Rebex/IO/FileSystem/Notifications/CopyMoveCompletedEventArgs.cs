using Rebex.IO.FileSystem.Core;
using Rebex.IO.FileSystem.Providers;

namespace Rebex.IO.FileSystem.Notifications
{
	/// <summary>
	/// Holds informations about a copy or move operation
	/// of a single item within the file system.
	/// </summary>
	public class CopyMoveCompletedEventArgs : FileSystemOperationEventArgs
	{
		private readonly ValuePair<NodeHandle, NodeHandle> original;

		private readonly NodeBase oldNode;

		private NodeBase resultNode;

		/// <summary>
		/// Returns information about the original node, before
		/// it was copied or moved.
		/// </summary>
		public NodeBase OldNode
		{
			get
			{
				return oldNode;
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
				// Setting the result always marks the arguments as changed, even when the same
				// node is assigned again.
				MarkChanged();
			}
		}

		internal CopyMoveCompletedEventArgs(ValuePair<NodeHandle, NodeHandle> original)
		{
			if (original == null)
			{
				throw new System.ArgumentNullException("original");
			}
			this.original = original;
			// The tag on the result handle is cleared before the node is built from it, so the
			// node a handler sees carries no tag from the operation.
			original.First.Tag = null;
			// Unlike CopyMoveEventArgs, ResultNode starts as the node the operation produced, so a
			// handler that leaves it alone passes the result on unchanged.
			resultNode = NodeHandleConverter.ToNode<NodeBase>(original.First);
			oldNode = NodeHandleConverter.ToNode<NodeBase>(original.Second);
		}

		internal override FileSystemOperationEventArgs.OperationResult GetResult()
		{
			// Only the first element is replaced by the handler's ResultNode; the second element,
			// the original node, is always passed on as received.
			return FileSystemOperationEventArgs.OperationResult.Create<ValuePair<NodeHandle, NodeHandle>>(ValueTuples.Create<NodeHandle, NodeHandle>(NodeHandleFactory.FromNode(ResultNode), original.Second));
		}
	}
}
