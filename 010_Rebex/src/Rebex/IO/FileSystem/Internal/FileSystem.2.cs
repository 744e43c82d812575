using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Helper partial class adding methods for the <see cref="FileSystem.StreamHandle"/>
    /// </summary>
	internal partial class FileSystem
	{
        /// <summary>
        /// Returns the content the handle will own. With buffering on, the provider content is
        /// swapped for a wrapper (in memory for Write and ReadWrite) and, except in Read mode, the
        /// original is disposed in finally.
        /// </summary>
        private NodeContent TryGetContent(GetNodeResult asResult, StreamMode streamMode)
        {
            NodeContent replacedContent = null;
            NodeContent content;
            Stream stream;
            try
            {
                content = asResult.Content;
                if (content != null)
                {
                    stream = asResult.Content.GetStream();
                }
                else
                {
                    switch (streamMode)
                    {
                        case StreamMode.Read:
                        case StreamMode.Write:
                        case StreamMode.ReadWrite:
                            var contentParameters = new NodeContentParameters(Utils.ToFileMode(streamMode));
                            content = VfsProvider.GetContent(asResult.VfsNode, contentParameters);
                            stream = content.GetStream();
                            break;
                        default:
                            throw new FileSystemException(IOErrorString);
                    }
                }

                if (EnableDuplicateStreamsBehavior)
                {
                    if (streamMode == StreamMode.ReadWrite)
                    {
                        // ReadWrite copies the whole file into memory, so the cost grows with the
                        // file size; the copy is rewound so reads start at 0.
                        var copy = new MemoryStream();
                        stream.CopyTo(copy);
                        copy.Position = 0;
                        stream = copy;
                    }

                    if (streamMode == StreamMode.Write)
                    {
                        // Write starts from an empty buffer, and the file's old bytes are not
                        // copied.
                        stream = new MemoryStream();
                    }

                    // A Read stream is wrapped as is, so the replaced content stays open for the
                    // wrapper; in the other modes the replaced content is disposed.
                    if (streamMode != StreamMode.Read)
                    {
                        replacedContent = content;
                    }
                    content = NodeContent.CreateImmediateWriteContent(stream);
                }

                return content;
            }
            finally
            {
                if (replacedContent != null)
                {
                    replacedContent.Dispose();
                }
            }
        }

		private Stream SetStreamLength(Stream stream, long length)
		{
			stream.SetLength(length);
			return stream;
		}

        private void NotifyWriteFinished(FileSystemNode node, Stream content)
        {
            // Without buffering, writes went straight to the provider, and nothing further is
            // saved.
            if (EnableDuplicateStreamsBehavior)
            {
                var result = VfsProvider.SetContent(node, NodeContent.CreateDelayedWriteContent(content));
            }
        }
	}
}
