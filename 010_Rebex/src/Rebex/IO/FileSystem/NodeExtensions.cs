using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Provides extension methods to <see cref="Stream"/> that tie a stream to a <see cref="NodeBase"/>.
	/// </summary>
	internal static class NodeExtensions
	{
		/// <summary>
		/// Wraps the stream for use with the specified node.
		/// </summary>
		/// <returns>The wrapped stream.</returns>
		/// <exception cref="ArgumentNullException">The node is null.</exception>
		internal static Stream ToNodeStream(this Stream stream, NodeBase node)
		{
			// The node is checked before use because its context is read on the next line; a null
			// node is an argument error, not a null dereference.
			if (node == null)
				throw new ArgumentNullException("node");

			// No node content is passed; the cast to NodeContent picks the intended Create
			// overload for the null argument.
			return NodeStream.Create(stream, node.GetNodeContext(), (NodeContent)null);
		}
	}
}
