/*
 * Wraps a stream so that disposing it can store the given content on a virtual file system node,
 * unless the stream is already such a wrapper.
 */
using System;
using System.IO;

namespace Rebex.IO.FileSystem.Internal
{
    internal static class StreamExtensions
    {
        public static Stream SetVfsNodeContentWhenStreamIsDisposed(this Stream originalStream, IVfsNode vfsNode, NodeContent content)
        {
            if (originalStream == null)
            {
                throw new ArgumentNullException("originalStream");
            }

            if (vfsNode == null)
            {
                throw new ArgumentNullException("vfsNode");
            }
            
            // An existing VfsContentStream is returned as it is, so repeated calls never nest
            // wrappers, and the node and content arguments are then ignored.
            var contentStream = originalStream as VfsContentStream;
            if (contentStream != null)
            {
                return contentStream;
            }

            return new VfsContentStream(originalStream, content, vfsNode);
        }
    }
}
