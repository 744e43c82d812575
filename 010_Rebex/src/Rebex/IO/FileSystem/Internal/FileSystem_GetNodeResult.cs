/*
 * Carries the file node that GetStream resolved or created, together with any content already
 * opened on it; Content stays null unless a truncating path opened it, in which case TryGetContent
 * reuses it.
 */
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem
	{
        private class GetNodeResult
        {
            private FileNode m_vfsNode;
            private NodeContent m_content;

            public GetNodeResult()
            {
            }

            public FileNode VfsNode
            {
                get { return m_vfsNode; }
                set { m_vfsNode = value; }
            }

            public NodeContent Content
            {
                get { return m_content; }
                set { m_content = value; }
            }
        }
	}
}
