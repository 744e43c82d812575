namespace aymjo {
	/// <summary>
	/// Contains helper functions for streams bound to file system nodes.
	/// </summary>
	internal static class NodeStreamExtensions {
		/// <summary>
		/// Wraps the stream for the specified node.
		/// </summary>
		internal static System.IO.Stream WrapForNode(this System.IO.Stream stream, Rebex.IO.FileSystem.NodeBase node) {
			// A null node is rejected here, before the stream is passed on, so the caller sees the
			// argument name.
			if (node == null) throw new System.ArgumentNullException("node");
			// Passes a null NodeContent, so only the stream and the node's details are forwarded.
			return mpcra.rsrzu(stream, node.bhhef(), (Rebex.IO.FileSystem.NodeContent)null);
		}
	}
}
