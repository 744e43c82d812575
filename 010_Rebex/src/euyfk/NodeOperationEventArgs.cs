using euyfk;
using Rebex.IO.FileSystem.Notifications;
using System;

namespace euyfk
{
	/// <summary>
	/// Class contains information about file system operation.
	/// </summary>
	internal class NodeOperationEventArgs : FileSystemOperationEventArgs
	{
		/// <summary>
		/// The raw pair is kept so kvoup can rebuild it from the first item and the current
		/// NewPath.
		/// </summary>
		private readonly Tuple<znfpw, ddedo> original;
		private Rebex.IO.FileSystem.NodePath newPath;
		private Rebex.IO.FileSystem.NodeBase originalNode;

		/// <summary>
		/// Initializes a new instance of the <see cref="NodeOperationEventArgs" /> class.
		/// </summary>
		/// <param name="original">Original node information.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="original" /> is null.</exception>
		internal NodeOperationEventArgs(Tuple<znfpw, ddedo> original)
		{
			if (original == null)
				throw new ArgumentNullException(nameof(original));
			this.original = original;
			OriginalNode = hqzol.ozzrx<Rebex.IO.FileSystem.NodeBase>(original.Item1);
			// A missing second item leaves NewPath null.
			newPath = original.Item2 == null ? null : original.Item2.cykro();
		}

		/// <summary>
		/// Gets the original node.
		/// </summary>
		public Rebex.IO.FileSystem.NodeBase OriginalNode
		{
			get { return originalNode; }

			private set
			{
				originalNode = value;
			}
		}

		/// <summary>
		/// Gets or sets the new path to node.
		/// </summary>
		public Rebex.IO.FileSystem.NodePath NewPath
		{
			get { return newPath; }
			set
			{
				newPath = value;
				// Every assignment, including one to the same value, notifies the base class.
				ehonz();
			}
		}

		internal override FileSystemOperationEventArgs.oglaz kvoup()
		{
			// NewPath is read as set at this moment, so changes made by handlers are carried into
			// the result.
			return oglaz.whpcm(System.Tuple.Create(original.Item1, NewPath == null ? null : NewPath.yypva()));
		}
	}
}
