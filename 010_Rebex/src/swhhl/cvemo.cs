namespace swhhl
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// VFS server adapter acting as a gateway between VFS Provider and Originafs server.
	/// </summary>
	internal partial class cvemo : homng
	{

		/// <summary>
		/// The message of I/O error.
		/// </summary>
		private const string IoErrorMessage = "I/O error.";

		/// <summary>
		/// The error message of source path and target path are same.
		/// </summary>
		private const string SamePathMessage = "Source path and target path should be different.";

		/// <summary>
		/// The error message of part of the path is invalid.
		/// </summary>
		private const string InvalidPathPartMessage = "Part of the path {0} is invalid.";

		/// <summary>
		/// The message of operation not allowed.
		/// </summary>
		public const string wyiaz = "Operation not allowed.";

		/// <summary>
		/// Mounted Originafs vfs provider instance.
		/// </summary>
		private jqsat provider;

		/// <summary>
		/// A value indicating whether a long stream should be loaded in the memory to release the opened stream.
		/// </summary>
		private bool loadStreamsIntoMemory;

		/// <summary>
		/// Set only when the provider also implements qcjop. Otherwise it stays null.
		/// </summary>
		private cmpgd providerLock;

		/// <summary>
		/// Mounted Originafs vfs provider instance.
		/// </summary>
		public jqsat skkug
		{
			get
			{
				return provider;
			}
			private set
			{
				provider = value;
			}
		}

		/// <summary>
		/// A value indicating whether a long stream should be loaded in the memory to release the opened stream.
		/// </summary>
		public bool cqlwe
		{
			get
			{
				return loadStreamsIntoMemory;
			}
			set
			{
				loadStreamsIntoMemory = value;
			}
		}

		private cmpgd ProviderLock
		{
			get
			{
				return providerLock;
			}
			set
			{
				providerLock = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:swhhl.cvemo" /> class.
		/// </summary>
		/// <param name="vfsProvider">
		/// Mounted vfs provider.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="vfsProvider" /> is <c>null</c>.</exception>
		public cvemo(jqsat vfsProvider)
		{
			if (vfsProvider == null)
			{
				throw new ArgumentNullException("vfsProvider");
			}
			skkug = vfsProvider;
			// Streams are opened directly by default. Memory buffering must be turned on through
			// cqlwe.
			cqlwe = false;
			// Providers without qcjop are accepted. They just get no lock object.
			qcjop lockableProvider = vfsProvider as qcjop;
			if (lockableProvider != null)
			{
				ProviderLock = lockableProvider.fmccs();
			}
		}

		/// <summary>
		/// Enumerates files and/or directories in a specified directory.
		/// </summary>
		/// <param name="path">
		/// Path of a directory to get items from.
		/// </param>
		/// <param name="filterGlob">
		/// Optional glob pattern for filtering the enumerated items.
		/// It can be <c>null</c> or one of the special values: "*" for showing all items (including
		/// special directories "." and "..") or "*.*" for showing standard items (excluding
		/// special directories "." and "..").
		/// </param>
		/// <returns>
		/// A <see cref="T:swhhl.qlsju" /> object that allows you to browse the directory contents.
		/// </returns>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override qlsju vhhse(string path, string filterGlob)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}
			// A null or empty filter is treated as "*". Every child is returned unfiltered.
			string filter = filterGlob;
			if (string.IsNullOrEmpty(filter))
			{
				filter = "*";
			}
			DirectoryEnumeration enumeration = null;
			try
			{
				ntvjs node;
				using (ojsfk.lyowc())
				{
					node = ((srpsr)skkug).aznbu((ghgjg)path);
				}
				if (node == null)
				{
					ThrowPathNotFound();
				}
				// A node with tbypv set is resolved through gzati first, so a directory reached
				// through it lists the target's children. A resolved node that is not an nvojl is
				// reported as path not found.
				nvojl directory = ((!node.tbypv) ? (node as nvojl) : ((shzee)(object)node).gzati() as nvojl);
				if (directory == null)
				{
					ThrowPathNotFound();
				}
				IEnumerable<ntvjs> children = skkug.rhcck<ntvjs>(directory, NodeType.Any);
				// Only the exact "*" skips filtering. Any other pattern, including "*.*", is
				// matched against each child's hlkku.
				IEnumerable<ntvjs> items = ((!IsMatchAllFilter(filter)) ? djdmc.bgneu<ntvjs>(children, child => child.hlkku, filter) : children);
				enumeration = new DirectoryEnumeration(this, directory, items);
				return enumeration;
			}
			catch (FilesystemException)
			{
				// Errors already in server form are rethrown unchanged. Without this they would be
				// caught by the general handler below and rewrapped as an I/O error.
				throw;
			}
			catch (Rebex.IO.FileSystem.MissingNodeException)
			{
				ThrowPathNotFound();
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
			catch (Exception exception)
			{
				ThrowIoError(exception);
			}
			// Reached only for the compiler. Every catch above ends by throwing.
			return enumeration;
		}

		/// <summary>
		/// Opens or creates a file in the file system.
		/// </summary>
		/// <param name="path">
		/// Path to an existing or non-existent file to open.
		/// </param>
		/// <param name="creationDisposition">
		/// One of the <see cref="T:swhhl.cthok" /> values. The operation to perform when the file already
		/// exists or does not exist.
		/// </param>
		/// <param name="accessMode">
		/// A <see cref="T:swhhl.prmbk" /> value that specifies the type of access to the opened file.
		/// </param>
		/// <returns>
		/// A <see cref="T:swhhl.gmyjy" /> object for reading and optionally writing to the file.
		/// </returns>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override gmyjy hjdqz(string path, cthok creationDisposition, prmbk accessMode)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}
			// Disposition and access are checked before any provider lookup.
			pzdoi(creationDisposition, accessMode);
			FileHandle fileHandle = null;
			try
			{
				OpenedFile openedFile = ResolveFile(path, creationDisposition, accessMode);
				NodeContent nodeContent = OpenContent(openedFile, accessMode);
				// Immediate-write content backed by a FileStream is handed out as shupd. This
				// bypasses FileHandle, so no write-back happens on dispose for that case.
				if (nodeContent.IsImmediateWriteContent)
				{
					FileStream fileStream = nodeContent.GetStream() as FileStream;
					if (fileStream != null)
					{
						return new shupd(fileStream, accessMode);
					}
				}
				fileHandle = new FileHandle(this, openedFile.FileNode, path, nodeContent, accessMode);
				return fileHandle;
			}
			catch (FilesystemException)
			{
				throw;
			}
			catch (Rebex.IO.FileSystem.MissingNodeException)
			{
				ThrowPathNotFound();
			}
			catch (FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
			catch (Exception exception)
			{
				ThrowIoError(exception);
			}
			return fileHandle;
		}

		/// <summary>
		/// Creates a new directory in the file system.
		/// </summary>
		/// <param name="path">
		/// Path of the directory to create.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override void lpmjw(string path)
		{
			// This method has no explicit empty-path check. Invalid input surfaces from the path
			// conversion or the lookup instead.
			ghgjg nodePath = (ghgjg)path;
			try
			{
				// Parent resolution runs first, so a missing parent fails before any node is
				// built.
				nvojl parentDirectory = bunxv.wygtc(skkug, nodePath);
				nvojl newDirectory = ((ybjns)skkug).nsfjt(nodePath.mgxxe, parentDirectory, new avecn());
				skkug.gaboc(parentDirectory, newDirectory);
			}
			catch (ArgumentException ex)
			{
				// The duplicate case is recognised only by the start of the provider's message
				// text. If that wording changes, the error passes through as an ArgumentException.
				if (ex.Message.StartsWith("Node already exists.", StringComparison.OrdinalIgnoreCase))
				{
					ThrowAlreadyExists();
				}
				throw;
			}
			catch (Rebex.IO.FileSystem.FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
		}

		/// <summary>
		/// Deletes an existing file from the file system.
		/// </summary>
		/// <param name="path">
		/// Path of the file to delete.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override void fromk(string path)
		{
			DeleteNode(path, NodeType.File);
		}

		/// <summary>
		/// Deletes an existing empty directory from the file system.
		/// </summary>
		/// <param name="path">
		/// Path of the directory to delete.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override void ywejc(string path)
		{
			DeleteNode(path, NodeType.Directory);
		}

		/// <summary>
		/// Gets the attributes of a file or directory.
		/// </summary>
		/// <param name="path">
		/// Path of a file or directory to get the info of.
		/// </param>
		/// <returns>
		/// An object containing the attributes. <c>null</c> if the <paramref name="path" /> not exists of the file system.
		/// </returns>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override nlsqz epayc(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}
			ntvjs node = null;
			try
			{
				using (ojsfk.lyowc())
				{
					// Lookup runs inside the ojsfk.lyowc scope, the same way as the other path
					// lookups in this class.
					node = ((srpsr)skkug).aznbu((ghgjg)path);
				}
				if (node == null)
				{
					// A missing item gives null, not an exception, as the summary states.
					return null;
				}
			}
			catch (FilesystemException)
			{
				throw;
			}
			catch (Rebex.IO.FileSystem.MissingNodeException)
			{
				ThrowPathNotFound();
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
			catch (Exception exception)
			{
				ThrowIoError(exception);
			}
			return ToItemInfo(node);
		}

		/// <summary>
		/// Sets the attributes of an existing file or directory.
		/// </summary>
		/// <param name="path">
		/// Path of the file to change the attributes of.
		/// </param>
		/// <param name="attributes">
		/// File attributs.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="path" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="path" /> does not match any convention of the file system.</exception>
		public override void kifjl(string path, nlsqz attributes)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}
			try
			{
				ntvjs node = ((srpsr)skkug).aznbu((ghgjg)path);
				// Times are applied before length. A failure while resizing leaves the new times
				// in place.
				SetTimes(node, attributes);
				SetLength(node, attributes);
			}
			catch (FilesystemException)
			{
				throw;
			}
			catch (Rebex.IO.FileSystem.MissingNodeException)
			{
				ThrowPathNotFound();
			}
			catch (FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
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
		/// Copies an existing file to a new location.
		/// </summary>
		/// <param name="sourcePath">
		/// Path of the file to copy.
		/// </param>
		/// <param name="targetPath">
		/// Target location.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="sourcePath" /> or <paramref name="targetPath" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="sourcePath" /> or <paramref name="targetPath" /> does not match any convention of the file system.</exception>
		public override void kukky(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
			{
				throw new ArgumentException("sourcePath");
			}
			if (string.IsNullOrEmpty(targetPath))
			{
				throw new ArgumentException("targetPath");
			}
			ghgjg source = (ghgjg)sourcePath;
			ghgjg target = (ghgjg)targetPath;
			// Checked before the existence test. Copying a file onto itself reports the same-path
			// error rather than "already exists".
			if (source == target)
			{
				throw new Rebex.IO.FileSystem.FileSystemException(SamePathMessage);
			}
			string targetName = target.mgxxe;
			ghgjg targetParentPath = target.xgjml;
			// An existing target is never overwritten.
			if (((srpsr)skkug).tivyt(target))
			{
				ThrowAlreadyExists();
			}
			// The target's parent must resolve to a directory. Otherwise the whole target path is
			// named as invalid.
			if (!(((srpsr)skkug).aznbu(targetParentPath) is nvojl targetDirectory))
			{
				throw new Rebex.IO.FileSystem.FileSystemException(uaoox.srcms(InvalidPathPartMessage, (object)target.ndqfp));
			}
			ntvjs sourceNode = ((srpsr)skkug).aznbu((ghgjg)sourcePath);
			// The source must exist and have vcihb set. Anything else is reported as an invalid
			// path, not as path not found.
			if (sourceNode == null || !sourceNode.vcihb)
			{
				throw new Rebex.IO.FileSystem.FileSystemException(uaoox.srcms(InvalidPathPartMessage, (object)source.ndqfp));
			}
			// Only the copy itself is inside the error mapping. The validation failures above
			// surface as raw FileSystemException.
			try
			{
				CopyFile(targetName, targetDirectory, sourceNode);
			}
			catch (FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
		}

		/// <summary>
		/// Moves an existing file or directory to a new location.
		/// </summary>
		/// <param name="sourcePath">
		/// Path of a file or directory to move.
		/// </param>
		/// <param name="targetPath">
		/// Target location.
		/// </param>
		/// <exception cref="T:Rebex.IO.FilesystemException">Operation failed. For more information, see the exception message.</exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="T:swhhl.gzwmb" /> object has been disposed (<see cref="M:swhhl.gzwmb.Dispose" />).
		/// </exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="sourcePath" /> or <paramref name="targetPath" /> is <c>null</c> or empty.</exception>
		/// <exception cref="T:System.NotSupportedException"><paramref name="sourcePath" /> or <paramref name="targetPath" /> does not match any convention of the file system.</exception>
		public override void hyluo(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
			{
				throw new ArgumentException("sourcePath");
			}
			if (string.IsNullOrEmpty(targetPath))
			{
				throw new ArgumentException("targetPath");
			}
			// Existence of the source and absence of the target are both required before any
			// change is made.
			if (!((srpsr)skkug).tivyt((ghgjg)sourcePath))
			{
				ThrowPathNotFound();
			}
			if (((srpsr)skkug).tivyt((ghgjg)targetPath))
			{
				ThrowAlreadyExists();
			}
			string targetName = djdmc.qdldn(targetPath);
			string targetDirectory = djdmc.ekieo(targetPath);
			string sourceDirectory = djdmc.ekieo(sourcePath);
			try
			{
				// Parent directories are compared without regard to case. A move within one
				// directory becomes a plain rename.
				if (PathsEqual(targetDirectory, sourceDirectory))
				{
					skkug.oqcfw((ghgjg)sourcePath, targetName);
					return;
				}
				ntvjs sourceNode = waolr.anwqi(((srpsr)skkug).aznbu((ghgjg)sourcePath));
				ntvjs movedNode = skkug.mbznn(sourceNode, (ghgjg)targetDirectory);
				// The rename is skipped when names differ only by case. Moving "a.txt" to another
				// folder as "A.TXT" keeps "a.txt".
				if (!movedNode.hlkku.Equals(targetName, StringComparison.OrdinalIgnoreCase))
				{
					skkug.xfzdk(movedNode, targetName);
				}
			}
			catch (FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
			}
			catch (FileSystemException fileSystemException)
			{
				throw ToFilesystemException(fileSystemException);
			}
		}

		/// <summary>
		/// Gets an object with allowed and invalid characters for the file paths.
		/// </summary>
		/// <returns>
		/// An <see cref="T:swhhl.xldal" /> instance.
		/// </returns>
		public override xldal nxfxz()
		{
			// A backslash is accepted in names only when both NodePath and the provider allow it.
			// '/' is the separator and ':' is passed as the third character.
			return new xldal('/', '/', ':', false, false, new char[0], NodePath.AllowBackslashInFileName && skkug.fjwsu.ovvvn);
		}

		private void CopyFile(string name, nvojl targetDirectory, ntvjs source)
		{
			// The node is added to the target directory first. Content is written into the node
			// the provider returns, and the source stream is disposed after the write.
			peupm file = new ibhfe(name, targetDirectory, null, null, null, null);
			file = skkug.gaboc(targetDirectory, file) as peupm;
			using Stream stream = skkug.kdtjr(source, NodeContentParameters.ReadAccess).GetStream();
			skkug.gzpri(file, NodeContent.CreateReadOnlyContent(stream));
		}

		private static FilesystemException ToFilesystemException(FileSystemException exception)
		{
			return new FilesystemException(FilesystemExceptionStatus.FileSystemError, ((Exception)exception).Message);
		}

		private void ThrowCanceled(FileSystemOperationCanceledException exception)
		{
			string message = GetCanceledMessage(exception);
			throw new FilesystemException(FilesystemExceptionStatus.OperationCanceled, message);
		}

		private static string GetCanceledMessage(FileSystemOperationCanceledException exception)
		{
			// The provider's own user-cancel text is replaced by wyiaz. Any other cancel message
			// passes through as is.
			if (!((Exception)exception).Message.Equals("VfsProvider operation canceled by the user.", StringComparison.OrdinalIgnoreCase))
			{
				return ((Exception)exception).Message;
			}
			return wyiaz;
		}

		private static void ThrowReadOnly(Exception exception)
		{
			// The original exception is dropped. The client sees only AccessDenied.
			throw new FilesystemException(FilesystemExceptionStatus.AccessDenied);
		}

		private bool IsMatchAllFilter(string filter)
		{
			return "*".Equals(filter, StringComparison.OrdinalIgnoreCase);
		}

		private NodeContent OpenContent(OpenedFile openedFile, prmbk access)
		{
			NodeContent replacedContent = null;
			try
			{
				NodeContent content = openedFile.Content;
				Stream stream;
				if (content != null)
				{
					stream = openedFile.Content.GetStream();
				}
				else
				{
					// Only Read, Write and ReadWrite can open fresh content. Any other access
					// value fails as an I/O error.
					if (access != prmbk.ReadWrite && access != prmbk.Write && access != prmbk.Read)
					{
						throw new FileSystemException(IoErrorMessage);
					}
					NodeContentParameters contentParameters = new NodeContentParameters(uoqny.zkkoi(access));
					content = skkug.kdtjr(openedFile.FileNode, contentParameters);
					stream = content.GetStream();
				}
				// With buffering on, Read copies the whole stream into memory and rewinds it to 0.
				// Write starts from an empty memory stream, so the existing bytes are not read.
				// ReadWrite keeps the stream it already has.
				if (cqlwe)
				{
					if (access == prmbk.Read)
					{
						MemoryStream memoryStream = new MemoryStream();
						mudti.oiwue(stream, memoryStream);
						memoryStream.Position = 0L;
						stream = memoryStream;
					}
					if (access == prmbk.Write)
					{
						stream = new MemoryStream();
					}
					// The provider content is released in the finally block once its stream has been
					// replaced by a memory stream, so the handle no longer holds it open.
					if (access == prmbk.Read || access == prmbk.Write)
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

		private static nlsqz ToItemInfo(ntvjs node)
		{
			ntvjs target = node;
			// The item type comes from the resolved target. Attributes, name, length and times
			// still come from the node itself.
			if (node.tbypv)
			{
				target = ((shzee)(object)node).gzati();
			}
			object value = default(object);
			nlsqz cachedInfo = null;
			try
			{
				// A cached info object stored on the node is flagged through dazez while the new
				// info is built. The finally block always clears the flag, even when construction
				// throws.
				if (node.forbg.qcmip("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", ref value))
				{
					cachedInfo = value as nlsqz;
					cachedInfo.dazez = true;
				}
				NodeTimeInfo timeInfo = node.prsbp;
				return new nlsqz(target.lxoyt ? ItemType.Directory : ItemType.File, uoqny.enkod(node.wejgd.FileAttributes), node.hlkku, node.iqbae, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
			}
			finally
			{
				if (cachedInfo != null)
				{
					cachedInfo.dazez = false;
				}
			}
		}

		private OpenedFile ResolveFile(string path, cthok creationDisposition, prmbk access)
		{
			OpenedFile openedFile = null;
			switch (creationDisposition)
			{
				case cthok.CreateNew:
					openedFile = CreateNewFile(path, creationDisposition, access);
					break;
				case cthok.CreateAlways:
					openedFile = CreateOrTruncate(path, creationDisposition, access);
					break;
				case cthok.TruncateExisting:
					openedFile = TruncateExisting(path, access);
					break;
				case cthok.OpenExisting:
					openedFile = OpenExistingFile(path, creationDisposition, access);
					break;
				case cthok.OpenAlways:
					openedFile = OpenOrCreate(path, creationDisposition, access);
					break;
				default:
					ThrowIoError(null);
					break;
			}
			// Only OpenExisting returns null, for a missing path. That becomes path not found
			// here.
			if (openedFile == null)
			{
				ThrowPathNotFound();
			}
			return openedFile;
		}

		private OpenedFile OpenOrCreate(string path, cthok creationDisposition, prmbk access)
		{
			// OpenAlways opens the item if it exists and creates it only otherwise.
			return OpenExistingFile(path, creationDisposition, access) ?? CreateNewFile(path, creationDisposition, access);
		}

		private OpenedFile OpenExistingFile(string path, cthok creationDisposition, prmbk access)
		{
			ntvjs node;
			using (ojsfk.lyowc())
			{
				node = ((srpsr)skkug).aznbu((ghgjg)path);
			}
			if (node == null)
			{
				return null;
			}
			// A node with tbypv set is opened through its gzati target.
			if (node.tbypv)
			{
				node = ((shzee)(object)node).gzati();
			}
			// FileNode is null when the node is not a peupm, for example a directory.
			peupm file = node as peupm;
			return new OpenedFile
			{
				FileNode = file,
				Content = null
			};
		}

		private OpenedFile TruncateExisting(string path, prmbk access)
		{
			return TruncateFile(path, access);
		}

		private OpenedFile CreateOrTruncate(string path, cthok creationDisposition, prmbk access)
		{
			// CreateAlways creates a missing file. For an existing one it keeps the node and
			// truncates its content.
			if (!((srpsr)skkug).tivyt((ghgjg)path))
			{
				return CreateFile(path);
			}
			return TruncateFile(path, access);
		}

		private OpenedFile TruncateFile(string path, prmbk access)
		{
			ntvjs node = ((srpsr)skkug).aznbu((ghgjg)path);
			if (node.tbypv)
			{
				node = ((shzee)(object)node).gzati();
			}
			peupm file = node as peupm;
			// For ReadWrite the stored content is first replaced by the khcic content before the
			// stream is opened.
			if (access == prmbk.ReadWrite)
			{
				skkug.gzpri(file, NodeContent.khcic());
			}
			NodeContent nodeContent = skkug.kdtjr(node, new NodeContentParameters(uoqny.zkkoi(access)));
			Stream stream = nodeContent.GetStream();
			// The content is cut to zero bytes. It is written back right away only when buffering
			// is on.
			ResizeStream(stream, 0L);
			StoreDelayedContent(node, stream);
			return new OpenedFile
			{
				Content = nodeContent,
				FileNode = file
			};
		}

		private OpenedFile CreateNewFile(string path, cthok creationDisposition, prmbk access)
		{
			// CreateNew fails when the path exists, including when it is a directory.
			if (((srpsr)skkug).tivyt((ghgjg)path))
			{
				ThrowAlreadyExists();
			}
			return CreateFile(path);
		}

		private OpenedFile CreateFile(string path)
		{
			string name = djdmc.qdldn(path);
			string directoryPath = djdmc.ekieo(path);
			ntvjs directoryNode = ((srpsr)skkug).aznbu((ghgjg)directoryPath);
			// A parent with tbypv set is resolved so the file is created in the target directory.
			ntvjs directory = ((!directoryNode.tbypv) ? directoryNode : ((shzee)(object)directoryNode).gzati());
			peupm file = ((ybjns)directory.wvuww).ugvnb(name, directory as nvojl, new avecn());
			// The node returned by the provider replaces the local one, since that is the instance
			// later used for content.
			file = (peupm)skkug.adiix((ghgjg)directoryPath, file);
			return new OpenedFile
			{
				FileNode = file,
				Content = null
			};
		}

		private static bool PathsEqual(string first, string second)
		{
			return first.Equals(second, StringComparison.OrdinalIgnoreCase);
		}

		private void SetLength(ntvjs node, nlsqz itemInfo)
		{
			if (HasLength(itemInfo))
			{
				using NodeContent nodeContent = skkug.kdtjr(node, NodeContentParameters.ReadWriteAccess);
				Stream stream = nodeContent.GetStream();
				ResizeStream(stream, itemInfo.nfoqo);
				StoreDelayedContent(node, stream);
			}
		}

		private Stream ResizeStream(Stream stream, long length)
		{
			// Equal length leaves the stream untouched.
			if (stream.Length == length)
			{
				return stream;
			}
			stream.SetLength(length);
			return stream;
		}

		private void StoreDelayedContent(ntvjs node, Stream stream)
		{
			if (cqlwe)
			{
				// Without buffering the stream writes straight to the node. With buffering the
				// resized stream must be stored explicitly as delayed-write content.
				skkug.gzpri(node, NodeContent.CreateDelayedWriteContent(stream));
			}
		}

		private void SetTimes(ntvjs node, nlsqz itemInfo)
		{
			if (!HasTimes(itemInfo))
			{
				return;
			}
			// Bits in adzdw select the times to apply: 0x40 for last access, 0x20 for last write
			// and 0x10 for creation. Unselected times keep the node's current value. For example,
			// 0x30 sets write and creation times and keeps the access time.
			DateTime lastAccessTime = (((int)itemInfo.adzdw & 0x40) == 64) ? itemInfo.estam : node.prsbp.LastAccessTime;
			DateTime lastWriteTime = (((int)itemInfo.adzdw & 0x20) == 32) ? itemInfo.chwee : node.prsbp.LastWriteTime;
			NodeTimeInfo timeInfo = new NodeTimeInfo((((int)itemInfo.adzdw & 0x10) == 16) ? itemInfo.bwwon : node.prsbp.CreationTime, lastAccessTime, lastWriteTime);
			skkug.etmnd(node, timeInfo);
		}

		private static bool HasTimes(nlsqz itemInfo)
		{
			// True when any of the three time bits (0x10, 0x20, 0x40) is set. 0x08 alone gives
			// false.
			return ((uint)itemInfo.adzdw & 0x70u) > 0;
		}

		private bool HasLength(nlsqz itemInfo)
		{
			// Bit 0x08 in adzdw requests a length change to nfoqo.
			return ((uint)itemInfo.adzdw & 8u) != 0;
		}

		private static void ThrowIoError(Exception exception)
		{
			throw new FilesystemException(FilesystemExceptionStatus.UnknownError, 0, IoErrorMessage, exception);
		}

		private void DeleteNode(string path, NodeType nodeType)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}
			try
			{
				ntvjs node = ((srpsr)skkug).aznbu((ghgjg)path);
				// Type is checked first, so deleting a directory through the file call reports
				// path not found, not "not empty".
				EnsureNodeType(node, nodeType);
				EnsureEmpty(node);
				skkug.wztyt(node);
			}
			catch (FilesystemException)
			{
				throw;
			}
			catch (Rebex.IO.FileSystem.MissingNodeException)
			{
				ThrowPathNotFound();
			}
			catch (FileSystemIsReadOnlyException readOnlyException)
			{
				ThrowReadOnly(readOnlyException);
			}
			catch (FileSystemOperationCanceledException canceledException)
			{
				ThrowCanceled(canceledException);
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

		private void EnsureEmpty(ntvjs node)
		{
			// Only directories are tested for children. Files pass.
			if (node.lxoyt && yzjwh.axllr(node.ciiqx()))
			{
				throw new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty);
			}
		}

		private void EnsureNodeType(ntvjs node, NodeType nodeType)
		{
			ntvjs target = node;
			if (node.tbypv)
			{
				target = ((shzee)(object)node).gzati();
			}
			// A node of the wrong type is reported as missing.
			if (target.yrigs != nodeType)
			{
				ThrowPathNotFound();
			}
		}

		private static void ThrowPathNotFound()
		{
			throw homng.fkpss(FilesystemExceptionStatus.PathNotFound);
		}

		private void ThrowAlreadyExists()
		{
			throw new FilesystemException(FilesystemExceptionStatus.ItemAlreadyExists);
		}
	}
}
