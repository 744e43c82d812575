/*
 * Extends Stream with a method that refuses a null node and otherwise passes the stream and a
 * value read from the node to another helper.
 */
namespace lahqk
{
    using Rebex.IO.FileSystem;
    using System;
    using System.IO;

    internal static class StreamNodeExtensions
    {
        internal static Stream AttachToNode(this Stream stream, NodeBase node)
        {
            int num;
            if (node == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            // A zero flag means the node was null, so this throws before nlmfi is called on it.
            if (num == 0)
            {
                throw new ArgumentNullException("node");
            }
            return jyhgu.wiwki(stream, node.nlmfi(), null);
        }
    }
}
