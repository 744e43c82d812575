using Rebex.IO.FileSystem.Core;

namespace Rebex.IO.FileSystem.Notifications
{
	/// <summary>
	/// Holds information about an exist operation within the file system.
	/// </summary>
	public class ExistsNodeEventArgs : FileSystemOperationEventArgs
	{
		private readonly ValuePair<NodeHandle, bool> original;

		private readonly NodePath path;

		private bool resultExists;

		/// <summary>
		/// Gets path of the node in question.
		/// </summary>
		public NodePath Path
		{
			get
			{
				return path;
			}
		}

		/// <summary>
		/// Gets or sets if the node exists. This is the value that is being delivered to the requester.
		/// </summary>
		public bool ResultExists
		{
			get
			{
				return resultExists;
			}
			set
			{
				resultExists = value;
				MarkChanged();
			}
		}

		internal ExistsNodeEventArgs(ValuePair<NodeHandle, bool> original)
		{
			// There is no null check here, unlike the copy and move arguments, so a null pair
			// fails when the path is read on the next line.
			this.original = original;
			path = original.First.Path.ToNodePath();
			// The starting value is the existence result the operation reported, so an untouched
			// handler passes it on as is.
			resultExists = original.Second;
		}

		internal override FileSystemOperationEventArgs.OperationResult GetResult()
		{
			// The node handle is always passed on as received; only the existence flag can differ.
			return FileSystemOperationEventArgs.OperationResult.Create<ValuePair<NodeHandle, bool>>(ValueTuples.Create<NodeHandle, bool>(original.First, ResultExists));
		}
	}
}
