/*
 * Stream extension that rejects a null node, then passes the stream and a value from the node
 * onward.
 */
using Rebex.IO.FileSystem;
using System;
using System.IO;

namespace zggch
{
	internal static class NodeStreamExtensions
	{
		internal static Stream WithNodeContent(this Stream stream, NodeBase node)
		{
			bool flag = node == null;
			if (flag)
			{
				throw new ArgumentNullException("node");
			}
			// The third argument is always passed as null here.
			return okswr.yltab(stream, node.iaags(), null);
		}
	}
}
