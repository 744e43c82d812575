namespace swhhl
{
    using Rebex.IO.FileSystem;
    using System;
    using System.IO;
    using ntvjs = Rebex.IO.FileSystem.Internal.IVfsNode;
    using ogdrp = Rebex.IO.FileSystem.Internal.VfsContentStream;

    [nrxir]
    internal static class wtaua
    {
        [nrxir]
        public static Stream qrbrq(Stream originalStream, ntvjs vfsNode, NodeContent content)
        {
            if (originalStream == null)
            {
                throw new ArgumentNullException("originalStream");
            }
            if (vfsNode == null)
            {
                throw new ArgumentNullException("vfsNode");
            }
            // A stream that is already an ogdrp is returned as is, so it is never wrapped twice.
            return (originalStream as ogdrp ?? new ogdrp(originalStream, content, vfsNode));
        }
    }
}
