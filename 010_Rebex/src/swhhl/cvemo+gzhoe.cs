namespace swhhl
{
	using System;
	using System.IO;
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// Node content utilities.
	/// </summary>
	internal partial class cvemo
	{
		/// <summary>
		/// The base of base content class.
		/// </summary>
		private abstract class ItemHandle : dcunm
		{
			/// <summary>
			/// A value to mark if the instance has been disposed.
			/// </summary>
			private bool disposed;

			/// <summary>
			/// The adapter that created this instance.
			/// </summary>
			private cvemo adapter;

			/// <summary>
			/// The node whose content is accessed.
			/// </summary>
			private ntvjs node;

			/// <summary>
			/// Gets the instance of <see cref="cvemo" /> class.
			/// </summary>
			protected cvemo Adapter
			{
				get
				{
					return adapter;
				}
				private set
				{
					adapter = value;
				}
			}

			/// <summary>
			/// Gets the node whose content is accessed.
			/// </summary>
			protected ntvjs Node
			{
				get
				{
					return node;
				}
				private set
				{
					node = value;
				}
			}

			/// <summary>
			/// Derived class handling of dispose event.
			/// </summary>
			/// <param name="disposing">
			/// Value indicating whether the instance being disposed.
			/// </param>
			protected abstract void OnDispose(bool disposing);

			/// <summary>
			/// Initializes a new instance of the <see cref="T:swhhl.cvemo.ItemHandle" /> class.
			/// </summary>
			/// <param name="abstractServer">The instance of <see cref="cvemo" /> class.</param>
			/// <param name="node">The file, directory or node in the whole Originafs file system.</param>
			protected ItemHandle(cvemo abstractServer, ntvjs node)
			{
				Adapter = abstractServer;
				Node = node;
				disposed = false;
			}

			/// <summary>
			/// OnDispose runs at most once. The flag is set only after it returns, so if it throws,
			/// a later dispose retries it.
			/// </summary>
			void dcunm.fujmw(bool disposing)
			{
				if (!disposed)
				{
					OnDispose(disposing);
					disposed = true;
				}
			}

			void dcunm.srppc(nlsqz itemInfo)
			{
				// Applying info on a disposed handle throws ObjectDisposedException.
				EnsureNotDisposed();
				ApplyItemInfo(itemInfo);
			}

			/// <summary>
			/// Check whether the <see cref="T:swhhl.cvemo.ItemHandle" /> object has been disposed.
			/// </summary>
			protected void EnsureNotDisposed()
			{
				if (disposed)
				{
					throw new ObjectDisposedException(GetType().Name);
				}
			}

			/// <summary>
			/// Derived class handing Server specific node info setting.
			/// </summary>
			/// <param name="itemInfo">
			/// Timestamps and file attributes to set.
			/// </param>
			protected virtual void ApplyItemInfo(nlsqz itemInfo)
			{
				try
				{
					// The base handle applies only times. Length is handled by FileHandle.
					Adapter.SetTimes(Node, itemInfo);
				}
				catch (FilesystemException)
				{
					// Server-form errors pass through. Others become a generic I/O error.
					throw;
				}
				catch (Exception exception)
				{
					ThrowIoError(exception);
				}
			}
		}

		/// <summary>
		/// The enumeration of the items got from server.
		/// </summary>
		private class DirectoryEnumeration : ItemHandle, qlsju, dcunm
		{
			/// <summary>
			/// The enumeration object used for enumerating the items.
			/// </summary>
			private readonly System.Collections.Generic.IEnumerator<nlsqz> items;

			/// <summary>
			/// Initializes a new instance of the <see cref="T:swhhl.cvemo.DirectoryEnumeration" /> class.
			/// </summary>
			/// <param name="abstractServer">The instance of <see cref="cvemo" /> class.</param>
			/// <param name="directory">The Originafs file system directory.</param>
			/// <param name="children">The subitems under the <paramref name="directory" />.</param>
			public DirectoryEnumeration(cvemo abstractServer, nvojl directory, System.Collections.Generic.IEnumerable<ntvjs> children)
				: base(abstractServer, directory)
			{
				if ((object)directory == null)
				{
					throw new ArgumentNullException("directory");
				}
				if (children == null)
				{
					throw new ArgumentNullException("children");
				}
				// The "." and ".." entries both take the listed directory's own times and length
				// 0. Their attributes are null.
				NodeTimeInfo timeInfo = ((ntvjs)directory).prsbp;
				nlsqz currentDirectory = new nlsqz(ItemType.Directory, null, ".", 0L, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
				nlsqz parentDirectory = new nlsqz(ItemType.Directory, null, "..", 0L, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
				// Children are converted to item info lazily as the enumerator advances. Provider
				// errors can therefore appear during reads, not during creation.
				System.Collections.Generic.IEnumerable<nlsqz> enumerable = uhyjs.fqmsy(uhyjs.fqmsy(yzjwh.hrwps<ntvjs, nlsqz>(children, ToItemInfo), parentDirectory), currentDirectory);
				items = enumerable.GetEnumerator();
			}

			/// <summary>
			/// Reads an item (file or directory) in the enumeration.
			/// </summary>
			/// <returns>
			/// A <see cref="T:swhhl.nlsqz" /> object with information about the item.
			/// <c>null</c> if the enumeration is at its end.
			/// </returns>
			/// <exception cref="T:System.ObjectDisposedException">
			/// The <see cref="T:swhhl.qlsju" /> object has been disposed (<see cref="M:swhhl.qlsju.Dispose" />) or
			/// the <see cref="T:swhhl.gzwmb" /> object used to create the enumeration has
			/// been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
			/// </exception>
			/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
			nlsqz qlsju.hwzdb()
			{
				EnsureNotDisposed();
				try
				{
					// Null signals the end of the listing. It is not an error.
					return (items.MoveNext() ? items.Current : null);
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
			}

			/// <summary>
			/// Releases the enumerator.
			/// </summary>
			/// <param name="disposing">
			/// Value indicating whether the instance being disposed.
			/// </param>
			protected override void OnDispose(bool disposing)
			{
				// Releases the underlying enumerator. Later reads fail through EnsureNotDisposed.
				items.Dispose();
			}
		}

		/// <summary>
		/// Derived class for file content.
		/// </summary>
		private class FileHandle : ItemHandle, gmyjy, dcunm
		{
			/// <summary>
			/// Info about why, and how, the stream was opened.
			/// </summary>
			private readonly prmbk access;

			/// <summary>
			/// Represents whether the file have been written.
			/// </summary>
			private bool written;

			/// <summary>
			/// The open resource.
			/// </summary>
			private string filePath;

			/// <summary>
			/// The content of the opened file.
			/// </summary>
			private NodeContent content;

			/// <summary>
			/// Gets or sets the open resource.
			/// </summary>
			public string FilePath
			{
				get
				{
					return filePath;
				}
				private set
				{
					filePath = value;
				}
			}

			/// <summary>
			/// Gets or sets the content of the opened file.
			/// </summary>
			public NodeContent Content
			{
				get
				{
					return content;
				}
				private set
				{
					content = value;
				}
			}

			/// <summary>
			/// Gets the file length.
			/// </summary>
			/// <returns>
			/// A number greater than or equal to 0.
			/// </returns>
			long gmyjy.ziqcy => Content.Length;

			/// <summary>
			/// Initializes a new instance of the <see cref="T:swhhl.cvemo.FileHandle" /> class.
			/// </summary>
			/// <param name="abstractServer">The instance of <see cref="cvemo" /> class.</param>
			/// <param name="fileNode">The regular fileNode node.</param>
			/// <param name="originalFilePath">The open resource.</param>
			/// <param name="content">The content is retrieved by <see cref="P:swhhl.cvemo.FileHandle.Content" /> property.</param>
			/// <param name="access">Info about how the file was accessed.</param>
			public FileHandle(cvemo abstractServer, peupm fileNode, string originalFilePath, NodeContent content, prmbk access)
				: base(abstractServer, fileNode)
			{
				// The base constructor has already stored the node by the time these checks run.
				if ((object)fileNode == null)
				{
					throw new ArgumentNullException("fileNode");
				}
				if (originalFilePath == null)
				{
					throw new ArgumentNullException("originalFilePath");
				}
				if (content == null)
				{
					throw new ArgumentNullException("content");
				}
				FilePath = originalFilePath;
				Content = content;
				written = false;
				this.access = access;
			}

			/// <summary>
			/// Sets the current position of the stream.
			/// </summary>
			/// <param name="origin">
			/// A value of type <see cref="T:swhhl.lbelc" /> indicating the reference point (position) used to
			/// obtain the new position.
			/// </param>
			/// <param name="offset">
			/// A byte offset relative to the <paramref name="origin" /> parameter.
			/// </param>
			/// <returns>
			/// The new position within the stream.
			/// </returns>
			/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
			long gmyjy.tailr(lbelc origin, long offset)
			{
				try
				{
					System.IO.SeekOrigin seekOrigin = uoqny.pxhfq(origin);
					// The origin is translated to System.IO.SeekOrigin before seeking.
					// Non-provider failures map to SeekFault.
					return Content.GetStream().Seek(offset, seekOrigin);
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
				catch (Exception exception)
				{
					throw fjwoi(FilesystemExceptionStatus.SeekFault, exception);
				}
			}

			/// <summary>
			/// Reads a sequence of bytes from the current stream.
			/// </summary>
			/// <param name="buffer">
			/// Array of bytes. When this method returns, the buffer contains the specified byte array with
			/// the element replaced by the bytes read from the current position in the stream.
			/// </param>
			/// <param name="offset">
			/// The zero-based byte offset in <paramref name="buffer" /> at which to begin storing the data
			/// read from the current stream.
			/// </param>
			/// <param name="count">
			/// The maximum number of bytes to be read from the current stream.
			/// </param>
			/// <returns>
			/// The number of bytes read.
			/// </returns>
			/// <exception cref="T:System.ArgumentException"><paramref name="offset" /> and (<paramref name="offset" /> + <paramref name="count" />) is not within
			/// the bounds of the <paramref name="buffer" /> array.</exception>
			/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
			int gmyjy.toqtx(byte[] buffer, int offset, int count)
			{
				// Buffer bounds and read access are validated before the stream is touched.
				jxcpi.mlhll(buffer, offset, count);
				// A handle opened without read access is rejected here.
				lxmyn.snuhr(access);
				try
				{
					return Content.GetStream().Read(buffer, offset, count);
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
				catch (Exception exception)
				{
					throw fjwoi(FilesystemExceptionStatus.ReadFault, exception);
				}
			}

			/// <summary>
			/// Writes a sequence of bytes to the current stream.
			/// </summary>
			/// <param name="buffer">
			/// Array of bytes. This method copies <paramref name="count" /> bytes from <paramref name="buffer" />
			/// to the current stream.
			/// </param>
			/// <param name="offset">
			/// The zero-based byte offset in <paramref name="buffer" /> at which to begin copying bytes to the current stream.
			/// </param>
			/// <param name="count">
			/// The number of bytes to be written to the current stream.
			/// </param>
			/// <exception cref="T:System.ArgumentException"><paramref name="offset" /> and (<paramref name="offset" /> + <paramref name="count" />) is not within
			/// the bounds of the <paramref name="buffer" /> array.</exception>
			/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
			void gmyjy.rulyr(byte[] buffer, int offset, int count)
			{
				jxcpi.mlhll(buffer, offset, count);
				lxmyn.uyocp(access);
				try
				{
					// The flag is set before writing. A write that fails partway still triggers a
					// store on dispose.
					MarkWritten();
					Content.GetStream().Write(buffer, offset, count);
				}
				catch (FileSystemIsReadOnlyException readOnlyException)
				{
					ThrowReadOnly(readOnlyException);
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
				catch (Exception exception)
				{
					throw fjwoi(FilesystemExceptionStatus.WriteFault, exception);
				}
			}

			/// <summary>
			/// Flushing is not supported.
			/// </summary>
			/// <exception cref="T:System.NotSupportedException">Always thrown.</exception>
			void gmyjy.ywxhu()
			{
				// Callers must not rely on flushing. Data is stored only on dispose or on a length
				// change.
				throw new NotSupportedException();
			}

			/// <summary>
			/// Handing server specific node info setting.
			/// </summary>
			/// <param name="itemInfo">
			/// Timestamps and file attributes to set.
			/// </param>
			protected override void ApplyItemInfo(nlsqz itemInfo)
			{
				// Times are applied before the length, as in kifjl.
				base.ApplyItemInfo(itemInfo);
				try
				{
					if (Adapter.HasLength(itemInfo))
					{
						// Resizing counts as a change and is stored at once. It also clears the
						// written flag.
						Content.GetStream().SetLength(itemInfo.nfoqo);
						StoreContent();
					}
				}
				catch (FilesystemException)
				{
					throw;
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
				catch (Exception exception)
				{
					ThrowIoError(exception);
				}
			}

			/// <summary>
			/// Stores pending changes and releases the content.
			/// </summary>
			/// <param name="disposing">
			/// Value indicating whether the instance being disposed.
			/// </param>
			protected override void OnDispose(bool disposing)
			{
				try
				{
					// Runs before the content is stored and disposed, with the inverse of
					// disposing.
					Content.sddac(!disposing);
					// Content is stored only if a write happened since the last store.
					if (written)
					{
						StoreContent();
					}
					// Disposed even when nothing was written. A failure in the store skips this
					// and surfaces as a mapped error.
					Content.Dispose();
				}
				catch (FilesystemException)
				{
					throw;
				}
				catch (FileSystemException fileSystemException)
				{
					throw ToFilesystemException(fileSystemException);
				}
				catch (Exception exception)
				{
					ThrowIoError(exception);
				}
			}

			/// <summary>
			/// Stores the content held in memory back to the node and clears the written flag.
			/// </summary>
			private void StoreContent()
			{
				cvemo adapter = Adapter;
				// Only buffered content needs writing back. The stream is rewound so the whole
				// content is stored from byte 0.
				if (adapter.cqlwe)
				{
					Content.GetStream().Position = 0L;
					adapter.skkug.gzpri(Node, Content);
				}
				// Cleared even without buffering, because direct streams have already written to
				// the node.
				ClearWritten();
			}

			private void MarkWritten()
			{
				written = true;
			}

			private void ClearWritten()
			{
				written = false;
			}
		}

		/// <summary>
		/// Contains the file node and the content of an opened file.
		/// </summary>
		private class OpenedFile
		{
			/// <summary>
			/// May be null when an existing path is not a file node.
			/// </summary>
			private peupm fileNode;

			/// <summary>
			/// Null means content has not been opened yet. OpenContent then opens it from FileNode.
			/// </summary>
			private NodeContent content;

			/// <summary>
			/// Gets or sets the regular file.
			/// </summary>
			public peupm FileNode
			{
				get
				{
					return fileNode;
				}
				set
				{
					fileNode = value;
				}
			}

			/// <summary>
			/// Gets or sets the content of the file open resource.
			/// </summary>
			public NodeContent Content
			{
				get
				{
					return content;
				}
				set
				{
					content = value;
				}
			}
		}
	}
}
