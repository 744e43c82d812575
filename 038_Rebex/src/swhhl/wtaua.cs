namespace swhhl
{
    using Rebex.IO.FileSystem;
    using System;
    using System.IO;
    using IVfsNode = Rebex.IO.FileSystem.Internal.IVfsNode;
    using VfsContentStream = Rebex.IO.FileSystem.Internal.VfsContentStream;

    [nrxir]
    internal static class wtaua
    {
        [nrxir]
        public static Stream qrbrq(Stream originalStream, IVfsNode vfsNode, NodeContent content)
        {
            if (originalStream == null)
            {
                throw new ArgumentNullException("originalStream");
            }
            if (vfsNode == null)
            {
                throw new ArgumentNullException("vfsNode");
            }
            // A stream that is already a VfsContentStream is returned as is, so it is never wrapped twice.
            return (originalStream as VfsContentStream ?? new VfsContentStream(originalStream, content, vfsNode));
        }
    }
}
