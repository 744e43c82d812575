/*
 * Wraps an opened NodeContent as the stream handle that GetStream returns, forwarding seek, read
 * and write to the content's stream and mapping failures to IOException with a matching error
 * code. Reads and writes are checked against the stream mode fixed at construction. A write marks
 * the handle dirty. When duplicate-streams behavior is on, a length change made through metadata,
 * or disposing a dirty handle, rewinds the stream and hands the whole content back to the provider
 * with SetContent. Disposal also stores !implicitly in Content.Extra and then disposes the
 * content, which the handle owns.
 */
using System;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem
	{
        private class StreamHandle : FileSystemHandle, IStreamHandle
        {
            /// <summary>
            /// The key under which OnDispose stores its flag in Content.Extra.
            /// </summary>
            private const string LastErrorDetectedExtraItemName = "DetectedLastErrorInFsHandleClose";

            private readonly StreamMode m_streamMode;
            /// <summary>
            /// Set by the first Write and cleared by NotifyWriteFinished; it decides whether
            /// disposal pushes the content back to the provider.
            /// </summary>
            private bool m_detectedLastErrorInFsHandleClose;
            private string m_originalFilePath;
            private NodeContent m_content;

            /// <summary>
            /// Instantiates new instance of <see cref="StreamHandle"/> for specified <see cref="System.IO.Stream">stream</see>, <see cref="FileSystemNode">node</see> containing this stream and full path where node is located.
            /// </summary>
            /// <param name="file"><see cref="System.IO.Stream">Stream</see> <see cref="FileSystemNode">node</see>.</param>
            /// <param name="originalFilePath">Full path where <paramref name="file">node</paramref> is located.</param>
            public StreamHandle(FileSystem fileSystem, FileNode file, string originalFilePath, NodeContent content, StreamMode streamMode)
                : base(fileSystem, file)
            {
                if (file == null)
                    throw new ArgumentNullException("fileNode");
                if (originalFilePath == null)
                    throw new ArgumentNullException("originalFilePath");
                // The handle owns the content and disposes it in OnDispose.
                if (content == null)
                    throw new ArgumentNullException("content");

                OriginalFilePath = originalFilePath;
                Content = content;
                m_detectedLastErrorInFsHandleClose = false;
                m_streamMode = streamMode;
            }

            /// <summary>
            /// Gets path where <see cref="Node">this file node</see> is located.
            /// </summary>
            public string OriginalFilePath
            {
                get { return m_originalFilePath; }
                private set { m_originalFilePath = value; }
            }

            /// <summary>
            /// Gets assotiated instance of <see cref="NodeContent"/> with this StreamHandle.
            /// </summary>
            public NodeContent Content
            {
                get { return m_content; }
                private set { m_content = value; }
            }

            #region IStreamHandle

            long IStreamHandle.Seek(IOOrigin origin, long offset)
            {
                try
                {
                    var seekOrigin = Utils.GetSeekOrigin(origin);
                    // Seek is not checked against the stream mode; Utils.GetSeekOrigin maps
                    // IOOrigin to SeekOrigin.
                    return Content.GetStream().Seek(offset, seekOrigin);
                }
                catch (Exception ex)
                {
                    throw FileSystemBase.GetIOException(IOErrorCodes.CommandFailure, ex);
                }
            }

            int IStreamHandle.Read(byte[] buffer, int offset, int count)
            {
                Rebex.ArgumentChecks.CheckValidArray(buffer, offset, count);
                // The mode check sits outside the try, so its exception is not rewrapped as
                // ReadError.
                StreamModeChecks.ThrowIfFileNotReadable(m_streamMode);
                try
                {
                    return Content.GetStream().Read(buffer, offset, count);
                }
                catch (Exception ex)
                {
                    throw FileSystemBase.GetIOException(IOErrorCodes.ReadError, ex);
                }
            }

            void IStreamHandle.Write(byte[] buffer, int offset, int count)
            {
                Rebex.ArgumentChecks.CheckValidArray(buffer, offset, count);
                StreamModeChecks.ThrowIfFileNotWritable(m_streamMode);

                try
                {
                    // The dirty flag is set before writing, so even a failed write leaves the
                    // handle marked, and disposal still publishes the content.
                    NotifyWriteBegin();
                    Content.GetStream().Write(buffer, offset, count);
                }
                catch (FileSystemIsReadOnlyException ex)
                {
                    ThrowReadOnlyException(ex);
                }
                catch (Exception ex)
                {
                    throw FileSystemBase.GetIOException(IOErrorCodes.WriteError, ex);
                }
            }

            #endregion

            protected override void OnUpdateMetadata(StreamMetadata metadata)
            {
                // Times are set first by the base class; the length follows only if the Size bit
                // is set.
                base.OnUpdateMetadata(metadata);
                try
                {
                    if (VfsToOriginalFsAdapter.ShouldSetLength(metadata))
                    {
                        Content.GetStream().SetLength(metadata.Length);
                        // Publishing here also clears the dirty flag, so a later disposal does not
                        // call SetContent again unless there are new writes.
                        NotifyWriteFinished();
                    }
                }
                catch (Exception ex)
                {
                    ThrowIOException(ex);
                }
            }

            protected override void OnDispose(bool implicitly)
            {
                // The value is stored before publishing, so it is already present on the Content
                // passed to SetContent.
                NotifyLastError(!implicitly);

                if (m_detectedLastErrorInFsHandleClose)
                {
                    NotifyWriteFinished();
                }

                // The content is disposed last, after it has been published.
                Content.Dispose();
            }

            #region Helper methods

            private void NotifyWriteFinished()
            {
                var vfsToOriginalFsAdapter = VfsToOriginalFsAdapter;
                if (vfsToOriginalFsAdapter.EnableDuplicateStreamsBehavior)
                {
                    // The stream is rewound so the provider reads from the start; after 10 bytes
                    // have been written, Position would otherwise be 10.
                    Content.GetStream().Position = 0;
                    // The handle passes its own content object to the provider.
                    var unused = vfsToOriginalFsAdapter.VfsProvider.SetContent(Node, Content);
                }
                // The dirty flag is cleared even when the behavior is off.
                UnsetDetectedErrorState();
            }

            private void NotifyLastError(bool wasErrorDetected)
            {
                Content.Extra[LastErrorDetectedExtraItemName] = wasErrorDetected;
            }

            private void NotifyWriteBegin()
            {
                m_detectedLastErrorInFsHandleClose = true;
            }

            private void UnsetDetectedErrorState()
            {
                m_detectedLastErrorInFsHandleClose = false;
            }

            #endregion

        }
	}
}
