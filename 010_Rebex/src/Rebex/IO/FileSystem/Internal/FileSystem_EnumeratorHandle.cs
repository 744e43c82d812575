/*
 * Defines the handle base shared by enumerator and stream handles, plus the enumerator handle that
 * GetNodes returns. FileSystemHandle holds the creating FileSystem and the node, runs the
 * OnDispose hook of a subclass at most once per successful dispose, and routes metadata updates
 * through the owner's TrySetMetadata, turning failures into IOException. EnumeratorHandle walks a
 * precomputed sequence of matching children and turns each into StreamMetadata until the sequence
 * ends.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem
	{
        private abstract class FileSystemHandle : IHandle
        {
            /// <summary>
            /// This flag is set only after OnDispose returns, so if the hook throws, a later
            /// Dispose runs it again.
            /// </summary>
            private bool m_isDisposed;
            private FileSystem m_vfsToOriginalFsAdapter;
            private FileSystemNode m_node;

            protected FileSystemHandle(FileSystem fileSystem, FileSystemNode node)
            {
                VfsToOriginalFsAdapter = fileSystem;
                Node = node;
                m_isDisposed = false;
            }

            /// <summary>
            /// Gets the <see cref="FileSystem"/> which created this handle.
            /// </summary>
            protected FileSystem VfsToOriginalFsAdapter
            {
                get { return m_vfsToOriginalFsAdapter; }
                private set { m_vfsToOriginalFsAdapter = value; }
            }

            /// <summary>
            /// Gets the node this handle works with.
            /// </summary>
            protected FileSystemNode Node
            {
                get { return m_node; }
                private set { m_node = value; }
            }

            /// <summary>
            /// Repeated disposal calls are ignored once the first one has completed.
            /// </summary>
            void IHandle.Dispose(bool implicitly)
            {
                if (m_isDisposed)
                    return;

                OnDispose(implicitly);
                m_isDisposed = true;
            }

            /// <summary>
            /// Updating metadata on a disposed handle throws ObjectDisposedException.
            /// </summary>
            void IHandle.UpdateMetadata(StreamMetadata metadata)
            {
                ThrowIfDisposed();
                OnUpdateMetadata(metadata);
            }

            protected void ThrowIfDisposed()
            {
                if (m_isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
            }

            protected abstract void OnDispose(bool implicitly);

            /// <summary>
            /// The base version sets only node times; StreamHandle overrides it to also apply a
            /// length change.
            /// </summary>
            protected virtual void OnUpdateMetadata(StreamMetadata metadata)
            {
                try
                {
                    VfsToOriginalFsAdapter.TrySetMetadata(Node, metadata);
                }
                catch (Exception ex)
                {
                    ThrowIOException(ex);
                }
            }
        }

		private class EnumeratorHandle : FileSystemHandle, IEnumeratorHandle
		{
			private readonly IEnumerator<FileSystemNode> m_childrenEnumerator;

			/// <summary>
			/// Instantiates new instance of <see cref="EnumeratorHandle"/> for specified directory and matching children.
			/// </summary>
			/// <param name="matchingChildren">Files from <paramref name="directory">directory</paramref> matching specified pattern.</param>
			public EnumeratorHandle(FileSystem fileSystem, DirectoryNode directory, IEnumerable<FileSystemNode> matchingChildren)
				: base(fileSystem, directory)
			{
				if (directory == null)
					throw new ArgumentNullException("directory");
				if (matchingChildren == null)
					throw new ArgumentNullException("children");

				// The enumerator is created once here and released in OnDispose.
				m_childrenEnumerator = matchingChildren.GetEnumerator();
			}

		    StreamMetadata IEnumeratorHandle.TryGetNext()
			{
				ThrowIfDisposed();

				// Null ends the enumeration, whether the sequence is exhausted or it contains a
				// null node.
				var current = m_childrenEnumerator.MoveNext() ? m_childrenEnumerator.Current : null;
				if (current == null)
					return null;

				// Each child becomes StreamMetadata through the outer class's static GetMetadata.
				var metadata = GetMetadata(current);
				return metadata;
			}

			protected override void OnDispose(bool implicitly)
			{
				m_childrenEnumerator.Dispose();
			}
		}
	}
}
