/*
 * Adapts a VfsProvider node tree to the CoreFileSystemProvider contract. Each public operation
 * turns string paths into VfsNode objects through IVfsPathResolver, calls the provider, and turns
 * Vfs exceptions into Rebex.IO.FilesystemException statuses. Open picks a DefaultStreamInfo by
 * opening mode and opens or reuses a stream through OpenVfsStream. It returns either an
 * ExposedTransferBufferStream over a raw FileStream or a TransferBufferStreamProvider handle.
 * EnumerateItems returns a DirectoryEnumerator that yields "." and ".." before the children. The
 * AutoSave flag is shared state: when it is set, opened content is buffered in memory, and handles
 * and size changes push it back with SetStreamContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Rebex.FileSystem
{
	internal class VfsProviderToFileSystemProviderImpl : CoreFileSystemProvider
	{
		/// <summary>
		/// Message used by HandleUnknownException, and by OpenVfsStream when the access value is
		/// not Read, Write or ReadWrite.
		/// </summary>
		private const string C_ERROR_IO = "I/O error.";
		private VfsProvider _vfsProvider;
		private bool _autoSave;
		/// <summary>
		/// Stays null unless the provider given to the constructor is a VfsProviderWithMetadata.
		/// </summary>
		private VfsMetadataUnit _metadataUnit;
		/// <summary>
		/// Error code passed with every UnclassifiedError built by HandleUnknownException.
		/// </summary>
		private const int C_ERROR_CODE_NONE = 0;
		private const string C_ERROR_DIFFERENT_PATHS_NEEDED = "Source path and target path should be different.";
		/// <summary>
		/// The {0} placeholder receives the FullPath of the source or target handle in CopyFile.
		/// </summary>
		private const string C_ERROR_INVALID_PATH = "Part of the path {0} is invalid.";
		/// <summary>
		/// Returned by GenerateExceptionMessage in place of the provider's user-cancellation
		/// message.
		/// </summary>
		public const string C_ERROR_OPERATION_NOT_ALLOWED = "Operation not allowed.";

		/// <summary>
		/// Initializes a new instance of VfsProviderToFileSystemProviderImpl class.
		/// </summary>
		/// <param name="vfsProvider">Reference to the <see cref="VfsProvider"/> which this adapter is an adapter for.</param>
		public VfsProviderToFileSystemProviderImpl(VfsProvider vfsProvider)
		{
			if (vfsProvider == null)
				throw new ArgumentNullException("vfsProvider");

			VfsProvider = vfsProvider;
			// With AutoSave false, streams are handed out as the provider opened them, and the
			// SetStreamContent calls in VfsStreamToWrite and SaveToVfs are skipped.
			AutoSave = false;

			// The metadata unit is fetched once here; later changes to the provider's unit are not
			// picked up by this instance.
			VfsProviderWithMetadata metadataProvider = vfsProvider as VfsProviderWithMetadata;
			if (metadataProvider != null)
				MetadataUnit = metadataProvider.GetMetadataUnit();
		}

		public VfsProvider VfsProvider
		{
			get { return _vfsProvider; }
			private set { _vfsProvider = value; }
		}

		/// <summary>
		/// Read when a stream is opened and again when a handle saves, so toggling it while a
		/// handle is open mixes the two behaviours for that handle.
		/// </summary>
		public bool AutoSave
		{
			get { return _autoSave; }
			set { _autoSave = value; }
		}

		#region IFileSystemProvider Members

		private VfsMetadataUnit MetadataUnit
		{
			get { return _metadataUnit; }
			set { _metadataUnit = value; }
		}

		/// <summary>
		/// Needs a non-empty path; a null or empty searchTerm is treated as "*". A link path is
		/// followed one level to its target before the children are listed.
		/// </summary>
		public override IDirectoryEnumerator EnumerateItems(string path, string searchTerm)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			if (string.IsNullOrEmpty(searchTerm))
				searchTerm = "*";

			DirectoryEnumerator result = null;
			try
			{
				VfsNode node;
				// The lookup runs inside VfsEventScope.Suppress(), the same way as in GetItemInfo
				// and DefaultR2W.
				using (VfsEventScope.Suppress())
					node = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);

				// HandleNodeNotFound always throws, so execution never continues past this check
				// with a null node.
				if (node == null)
					HandleNodeNotFound();

				// A path that names a file, or a link to a file, gives null here and is reported
				// as PathNotFound.
				VfsDirectory dirNode = (node.IsLink ? ((VfsLink)node).GetTarget() : node) as VfsDirectory;

				if (dirNode == null)
					HandleNodeNotFound();

				IEnumerable<VfsNode> children = VfsProvider.EnumerateChildren<VfsNode>(dirNode, VfsNodeType.All);

				// Only the exact mask "*" skips filtering; any other mask, such as "*.*", is
				// matched against node names by VfsNodePath.SelectPattern.
				IEnumerable<VfsNode> vfsNodes = IsAllMask(searchTerm)
					                                ? children
					                                : VfsNodePath.SelectPattern(children, x => x.Name, searchTerm);

				result = new DirectoryEnumerator(this, dirNode, vfsNodes);
				return result;
			}
			catch (Rebex.IO.FilesystemException)
			{
				throw;
			}
			catch (VfsNodeNotFoundException)
			{
				HandleNodeNotFound();
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
			catch (Exception ex)
			{
				HandleUnknownException(ex);
			}
			// Every handler above ends in a throw, so this line is not reached; C# still needs a
			// return on that path.
			return result;
		}

		/// <summary>
		/// Requires a non-empty path, then ValidateArguments runs before any provider access. The
		/// returned buffer owns the opened stream.
		/// </summary>
		public override ICoreTransferBuffer Open(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			ValidateArguments(openingMode, access);
			TransferBufferStreamProvider result = null;
			try
			{
				DefaultStreamInfo info = GetDefaultStreamInfo(path, openingMode, access);
				VfsStreamInfo stream = OpenVfsStream(info, access);

				if (stream.IsProviderStream)
				{
					// A provider stream backed by a FileStream is returned directly as an
					// ExposedTransferBufferStream. That bypasses the change tracking and SaveToVfs
					// logic of TransferBufferStreamProvider.
					FileStream externalStream = stream.ToStream() as FileStream;
					if (externalStream != null)
						return new ExposedTransferBufferStream(externalStream, access);
				}

				// info.ParentNode is the file node itself, and the handle keeps the original path
				// string.
				result = new TransferBufferStreamProvider(this, info.ParentNode, path, stream, access);
				return result;
			}
			catch (Rebex.IO.FilesystemException)
			{
				throw;
			}
			catch (VfsNodeNotFoundException)
			{
				HandleNodeNotFound();
			}
			catch (VfsAccessDeniedException ex)
			{
				// Access denial becomes the AccessDenied status before the broader provider and
				// Vfs handlers can see it.
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
			catch (Exception ex)
			{
				HandleUnknownException(ex);
			}

			return result;
		}

		/// <summary>
		/// The parent directory comes from VfsTreeHelper.GetOrCreateParentDirectory. There is no
		/// null or empty path check here and no catch for general exceptions, so those propagate
		/// unwrapped.
		/// </summary>
		public override void CreateDirectory(string path)
		{
			VfsNodePathHandle p = (VfsNodePathHandle)path;
			try
			{
				VfsDirectory parentNode = VfsTreeHelper.GetOrCreateParentDirectory(VfsProvider, p);
				VfsDirectory directoryNode = ((IVfsNodeFactory)VfsProvider).CreateDirectoryNode(p.Name, parentNode, new VfsMetadata());

				VfsProvider.AddChild(parentNode, directoryNode);
			}
			catch (System.ArgumentException ex)
			{
				// Only an ArgumentException whose message starts with "Node already exists."
				// becomes AlreadyExists. HandleNodeAlreadyExists throws, so the rethrow below runs
				// only for other argument errors.
				if (ex.Message.StartsWith("Node already exists.", StringComparison.OrdinalIgnoreCase))
					HandleNodeAlreadyExists();

				throw;
			}
			catch (VfsAccessDeniedException ex)
			{
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
		}

		public override void Delete(string path)
		{
			// Passing File means a directory path, or a link to a directory, fails
			// ValidateIsTypeMatch and reports PathNotFound.
			Delete(path, VfsNodeType.File);
		}

		public override void DeleteDirectory(string path)
		{
			Delete(path, VfsNodeType.Directory);
		}

		/// <summary>
		/// A null result from the resolver returns null, but a VfsNodeNotFoundException is reported
		/// as PathNotFound, so callers can see either outcome for a missing item.
		/// </summary>
		public override ItemInfo GetItemInfo(string path)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			VfsNode vfsNode = null;
			try
			{
				using (VfsEventScope.Suppress())
				{
					vfsNode = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);
				}
				if (vfsNode == null)
					return null;
			}
			catch (Rebex.IO.FilesystemException)
			{
				throw;
			}
			catch (VfsNodeNotFoundException)
			{
				HandleNodeNotFound();
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
			catch (Exception ex)
			{
				HandleUnknownException(ex);
			}

			// Reached only with a non-null node, because every catch above throws.
			return ConvertToItemInfo(vfsNode);
		}

		public override void SetItemInfo(string path, ItemInfo info)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			try
			{
				// Unlike GetItemInfo, this lookup is not wrapped in VfsEventScope.Suppress().
				// Timestamps are applied first, then size; each step is skipped when its flags are
				// absent from SpecifiedProperties.
				VfsNode node = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);

				UpdateNodeData(node, info);
				UpdateItemInfo(node, info);
			}
			catch (Rebex.IO.FilesystemException)
			{
				throw;
			}
			catch (VfsNodeNotFoundException)
			{
				HandleNodeNotFound();
			}
			catch (VfsAccessDeniedException ex)
			{
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
			catch (Exception ex)
			{
				HandleUnknownException(ex);
			}
		}

		/// <summary>
		/// The checks before the try are not translated. The VfsExceptions thrown there, and any
		/// exceptions from the resolver calls, reach the caller unchanged; only errors from
		/// CreateChildToTarget are mapped to FilesystemException statuses.
		/// </summary>
		public override void CopyFile(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
				throw new ArgumentException("sourcePath");

			if (string.IsNullOrEmpty(targetPath))
				throw new ArgumentException("targetPath");

			VfsNodePathHandle sourcePathHandle = (VfsNodePathHandle)sourcePath;
			VfsNodePathHandle targetPathHanlde = (VfsNodePathHandle)targetPath;

			// A copy onto itself is rejected before any node lookup.
			if (sourcePathHandle == targetPathHanlde)
				throw new VfsException(C_ERROR_DIFFERENT_PATHS_NEEDED);

			string targetName = targetPathHanlde.Name;
			VfsNodePathHandle targetParent = targetPathHanlde.Parent;

			// An existing target is never overwritten; it is reported as AlreadyExists.
			if (((IVfsPathResolver)VfsProvider).ExistsPath(targetPathHanlde))
				HandleNodeAlreadyExists();

			// The target's parent must resolve to a VfsDirectory, otherwise the target path is
			// reported as invalid.
			VfsDirectory targetParentNode = ((IVfsPathResolver)VfsProvider).ResolvePath(targetParent) as VfsDirectory;
			if (targetParentNode == null)
				throw new VfsException(StringHelper.Format(C_ERROR_INVALID_PATH, targetPathHanlde.FullPath));

			VfsNode sourceNode = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)sourcePath);
			// The source must resolve to a file node; a missing source or a directory source gives
			// the invalid-path error.
			if (sourceNode == null || !sourceNode.IsFile)
				throw new VfsException(StringHelper.Format(C_ERROR_INVALID_PATH, sourcePathHandle.FullPath));

			try
			{
				CreateChildToTarget(targetName, targetParentNode, sourceNode);
			}
			catch (VfsAccessDeniedException ex)
			{
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
		}

		/// <summary>
		/// The existence checks run outside the try, so their exceptions pass through unchanged.
		/// Example: "/a/x.txt" to "/a/y.txt" shares the parent "/a" and takes the simple rename.
		/// "/a/x.txt" to "/b/y.txt" moves the node to "/b" and then renames it "y.txt".
		/// </summary>
		public override void Rename(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
				throw new ArgumentException("sourcePath");
			if (string.IsNullOrEmpty(targetPath))
				throw new ArgumentException("targetPath");

			string source = sourcePath;
			string target = targetPath;

			if (!((IVfsPathResolver)VfsProvider).ExistsPath((VfsNodePathHandle)sourcePath))
				HandleNodeNotFound();

			if (((IVfsPathResolver)VfsProvider).ExistsPath((VfsNodePathHandle)target))
				HandleNodeAlreadyExists();

			string innerTargetName = VfsNodePath.GetName(target);
			string targetParentPath = VfsNodePath.GetParent(target);
			string sourceParentPath = VfsNodePath.GetParent(source);

			try
			{
				// Parents are compared ordinally ignoring case, so "/A" and "/a" count as the same
				// folder.
				if (IsSimpleRename(targetParentPath, sourceParentPath))
				{
					// Target is in the same folder, just change the name of the source node.
					VfsProvider.Rename((VfsNodePathHandle)source, innerTargetName);
				}
				else
				{
					// Target is in a different folder - move the source node and change its name.
					VfsNode originalSourceNode = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)source);
					// The node returned by VfsNodeHelper.GetRealNode is the one moved, not
					// necessarily the node the path resolved to.
					VfsNode realSourceNode = VfsNodeHelper.GetRealNode(originalSourceNode);
					VfsNode destinationNode = VfsProvider.MoveNode(realSourceNode, (VfsNodePathHandle)targetParentPath);
					// The name check ignores case. Moving "/a/X.txt" to "/b/x.txt" skips
					// RenameNode, so the moved node keeps the name "X.txt".
					if (!destinationNode.Name.Equals(innerTargetName, StringComparison.OrdinalIgnoreCase))
						VfsProvider.RenameNode(destinationNode, innerTargetName);
				}
			}
			catch (VfsAccessDeniedException ex)
			{
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
		}

		public override ItemProperties CreateItemProperties()
		{
			// The last argument is true only when VfsFeatures.LinksEnabled is set and the provider
			// reports BacksSymLinks.
			return new ItemProperties(
				'/',
				'/',
				':',
				false,
				false,
				new char[0],
				VfsFeatures.LinksEnabled && VfsProvider.Capabilities.BacksSymLinks);
		}

		#endregion

		#region Copy

		/// <summary>
		/// Creates an empty VfsMemoryFile under the target parent and keeps the node that AddChild
		/// returns. It then streams the source content into it. The source stream is disposed after
		/// SetStreamContent returns.
		/// </summary>
		private void CreateChildToTarget(string targetName, VfsDirectory targetParentNode, VfsNode sourceNode)
		{
			VfsFile child = new VfsMemoryFile(targetName, targetParentNode, null, null, null, null);
			child = VfsProvider.AddChild(targetParentNode, child) as VfsFile;

			using (Stream sourceStream = VfsProvider.OpenStream(sourceNode, VfsStreamOpenMode.Read).ToStream())
			{
				VfsProvider.SetStreamContent(child, VfsStreamInfo.CreateFromSource(sourceStream));
			}
		}

		#endregion

		#region Exception handling

		/// <summary>
		/// Keeps only the message under the VfsError status; the original exception is not attached
		/// as an inner exception.
		/// </summary>
		private static Rebex.IO.FilesystemException GenerateFilesystemException(VfsException original)
		{
			return new Rebex.IO.FilesystemException(
				Rebex.IO.FilesystemExceptionStatus.VfsError,
				original.Message);
		}

		/// <summary>
		/// Always throws, with the VfsProviderError status and the message from
		/// GenerateExceptionMessage.
		/// </summary>
		private void HandleProviderException(VfsProviderException ex)
		{
			string message = GenerateExceptionMessage(ex);
			throw new Rebex.IO.FilesystemException(
				Rebex.IO.FilesystemExceptionStatus.VfsProviderError,
				message);
		}

		private static string GenerateExceptionMessage(VfsProviderException ex)
		{
			// A user cancellation keeps the VfsProviderError status but reads as "Operation not
			// allowed."; every other provider message passes through unchanged.
			if (ex.Message.Equals("VfsProvider operation canceled by the user.", StringComparison.OrdinalIgnoreCase))
				return C_ERROR_OPERATION_NOT_ALLOWED;

			return ex.Message;
		}

		/// <summary>
		/// Always throws with the AccessDenied status. It returns void so catch blocks can call it
		/// as a statement.
		/// </summary>
		private static void HandleOperationNotAllowed(Exception ex)
		{
			throw new Rebex.IO.FilesystemException(Rebex.IO.FilesystemExceptionStatus.AccessDenied);
		}

		private static void HandleUnknownException(Exception ex)
		{
			// GetDefaultStreamInfo calls this with null for an unknown opening mode, giving an
			// UnclassifiedError with no inner exception.
			throw new Rebex.IO.FilesystemException(Rebex.IO.FilesystemExceptionStatus.UnclassifiedError, C_ERROR_CODE_NONE, C_ERROR_IO, ex);
		}

		private static void HandleNodeNotFound()
		{
			throw CreateException(Rebex.IO.FilesystemExceptionStatus.PathNotFound);
		}

		/// <summary>
		/// Always throws, with the AlreadyExists status.
		/// </summary>
		private void HandleNodeAlreadyExists()
		{
			throw new Rebex.IO.FilesystemException(Rebex.IO.FilesystemExceptionStatus.AlreadyExists);
		}

		#endregion

		#region Helpers

		private bool IsAllMask(string mask)
		{
			return "*".Equals(mask, StringComparison.OrdinalIgnoreCase);
		}

		#endregion // helpers

		#region OpenVfsStream

		/// <summary>
		/// A stream already opened by GetWriteStreamInfo is reused. Otherwise the file node is
		/// opened with the mode converted from the access value. Any other access value raises a
		/// VfsException, which Open maps to VfsError.
		/// </summary>
		private VfsStreamInfo OpenVfsStream(DefaultStreamInfo info, CoreFileAccess access)
		{
			// Holds the provider stream only when AutoSave replaces it with a memory copy, so the
			// finally block disposes it. Without AutoSave this stays null and the provider stream
			// is returned open for the caller to own.
			VfsStreamInfo result = null;
			try
			{
				Stream targetStream;
				VfsStreamInfo stream = info.StreamInfo;
				if (stream != null)
				{
					targetStream = info.StreamInfo.ToStream();
				}
				else if (access == CoreFileAccess.Read || access == CoreFileAccess.Write || access == CoreFileAccess.ReadWrite)
				{
					VfsStreamOpenMode openMode = new VfsStreamOpenMode(Conversions.ToVfsFileAccess(access));
					stream = VfsProvider.OpenStream(info.ParentNode, openMode);
					targetStream = stream.ToStream();
				}
				else
				{
					throw new VfsException(C_ERROR_IO);
				}

				// With AutoSave, writes go to an in-memory copy instead of the provider stream:
				// ReadWrite and Read start from a copy of the current content, Write starts empty,
				// and all stay on the memory-backed wrapper. The provider stream is disposed in the
				// finally block, and the content reaches the store later through SetStreamContent.
				if (AutoSave)
				{
					if (access == CoreFileAccess.ReadWrite || access == CoreFileAccess.Read)
					{
						MemoryStream ms = new MemoryStream();
						// The copy starts from the source stream's current position; the memory
						// copy is then rewound to 0 so reads start at its beginning.
						targetStream.CopyTo(ms);
						ms.Position = 0L;

						targetStream = ms;
					}

					// For Write access the existing content is not copied; the memory buffer
					// starts empty.
					if (access == CoreFileAccess.Write)
						targetStream = new MemoryStream();

					result = stream;
					stream = VfsStreamInfo.CreateNotProviderStream(targetStream);
				}

				return stream;
			}
			finally
			{
				if (result != null)
					result.Dispose();
			}
		}

		/// <summary>
		/// The item type comes from the link target, while attributes, name, length and timestamps
		/// come from the node that was passed in, which may be the link itself.
		/// </summary>
		private static ItemInfo ConvertToItemInfo(VfsNode node)
		{
			VfsNode vfsNode = node;
			if (node.IsLink)
				vfsNode = ((VfsLink)node).GetTarget();

			object internalItemInfo;
			ItemInfo item = null;

			try
			{
				// When an ItemInfo is stored under this metadata key, its SkipChecks stays true
				// while the result is built and is cleared in finally even if construction throws.
				// The stored item is not itself returned.
				if (vfsNode.Metadata.TryGetValue("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", out internalItemInfo))
				{
					item = internalItemInfo as ItemInfo;
					item.SkipChecks = true;
				}

				var data = node.Data;

				return new ItemInfo(
					vfsNode.IsDirectory ? Rebex.IO.ItemType.Directory : Rebex.IO.ItemType.File,
					Conversions.ToItemAttributes(node.Attributes.Flags),
					node.Name,
					node.Length,
					data.Created,
					data.Modified,
					data.Accessed);
			}
			finally
			{
				if (item != null)
					item.SkipChecks = false;
			}
		}

		/// <summary>
		/// Mapping of modes: CreateNew fails if the path exists; Create makes a new file or
		/// truncates an existing one; Truncate truncates the existing file; Open uses the existing
		/// file; OpenOrCreate uses it or creates it.
		/// </summary>
		private DefaultStreamInfo GetDefaultStreamInfo(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			DefaultStreamInfo info = null;
			switch (openingMode)
			{
				case TransferOpeningMode.CreateNew:
					info = GetNewFileStreamInfo(path, openingMode, access);
					break;
				case TransferOpeningMode.Create:
					info = WriteOrWriteAnyway(path, openingMode, access);
					break;
				case TransferOpeningMode.Truncate:
					info = DefaultRW2W(path, access);
					break;
				case TransferOpeningMode.Open:
					info = DefaultR2W(path, openingMode, access);
					break;
				case TransferOpeningMode.OpenOrCreate:
					info = RW2R(path, openingMode, access);
					break;
				default:
					// HandleUnknownException always throws, so an unknown mode never reaches the
					// null check.
					HandleUnknownException(null);
					break;
			}

			// Only the Open and OpenOrCreate paths through DefaultR2W can return null, so opening
			// a missing path with Open reports PathNotFound.
			if (info == null)
				HandleNodeNotFound();

			return info;
		}

		private DefaultStreamInfo RW2R(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			// OpenOrCreate: when the path does not resolve, GetNewFileStreamInfo checks existence
			// again before creating the file.
			return DefaultR2W(path, openingMode, access) ?? GetNewFileStreamInfo(path, openingMode, access);
		}

		/// <summary>
		/// Resolves the path with events suppressed and follows a link one level. It leaves
		/// StreamInfo null so that OpenVfsStream opens the stream with the requested access.
		/// </summary>
		private DefaultStreamInfo DefaultR2W(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			VfsNode node;
			using (VfsEventScope.Suppress())
				node = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);

			if (node == null)
				return null;
			if (node.IsLink)
				node = ((VfsLink)node).GetTarget();

			VfsFile file = node as VfsFile;
			DefaultStreamInfo info = new DefaultStreamInfo
				{
					ParentNode = file,
					StreamInfo = null
				};
			return info;
		}

		private DefaultStreamInfo DefaultRW2W(string path, CoreFileAccess access)
		{
			// Truncate ignores the opening mode and goes straight to GetWriteStreamInfo, which
			// needs the path to exist.
			return GetWriteStreamInfo(path, access);
		}

		private DefaultStreamInfo WriteOrWriteAnyway(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			// Create: a missing path gets a new file with no stream yet; an existing one is
			// truncated.
			if (!((IVfsPathResolver)VfsProvider).ExistsPath((VfsNodePathHandle)path))
				return GenerateNewFileWithStreamInfo(path);
			return GetWriteStreamInfo(path, access);
		}

		/// <summary>
		/// Truncates an existing file. For Read access the content is first replaced with an empty
		/// stream. The stream is then opened with the requested access and cut to length 0, and
		/// under AutoSave that empty stream is written back. The open stream is returned for
		/// OpenVfsStream to reuse.
		/// </summary>
		private DefaultStreamInfo GetWriteStreamInfo(string path, CoreFileAccess access)
		{
			VfsNode node = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);
			if (node.IsLink)
				node = ((VfsLink)node).GetTarget();

			VfsFile file = node as VfsFile;
			if (access == CoreFileAccess.Read)
				VfsProvider.SetStreamContent(file, VfsStreamInfo.CreateEmpty());

			VfsStreamInfo streamInfo = VfsProvider.OpenStream(node, new VfsStreamOpenMode(Conversions.ToVfsFileAccess(access)));
			Stream stream = streamInfo.ToStream();
			SetStreamSize(stream, 0L);
			VfsStreamToWrite(node, stream);

			DefaultStreamInfo info = new DefaultStreamInfo{ StreamInfo = streamInfo, ParentNode = file };
			return info;
		}

		private DefaultStreamInfo GetNewFileStreamInfo(string path, TransferOpeningMode openingMode, CoreFileAccess access)
		{
			// CreateNew never replaces an existing item; it reports AlreadyExists instead.
			if (((IVfsPathResolver)VfsProvider).ExistsPath((VfsNodePathHandle)path))
				HandleNodeAlreadyExists();

			return GenerateNewFileWithStreamInfo(path);
		}

		/// <summary>
		/// Splits the path into name and parent with VfsNodePath. A link parent is followed one
		/// level, and the file node is created through the parent node's own provider. The node
		/// returned by AddChildAt is kept, and StreamInfo stays null so OpenVfsStream opens it
		/// later.
		/// </summary>
		private DefaultStreamInfo GenerateNewFileWithStreamInfo(string path)
		{
			string name = VfsNodePath.GetName(path);
			string parent = VfsNodePath.GetParent(path);

			VfsNode vfsNode = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)parent);
			VfsNode parentNode = vfsNode.IsLink ? ((VfsLink)vfsNode).GetTarget() : vfsNode;

			VfsFile file = ((IVfsNodeFactory)parentNode.Provider).CreateFileNode(name, parentNode as VfsDirectory, new VfsMetadata());
			file = (VfsFile)VfsProvider.AddChildAt((VfsNodePathHandle)parent, file);

			DefaultStreamInfo info = new DefaultStreamInfo{ ParentNode = file, StreamInfo = null };
			return info;
		}

		private static bool IsSimpleRename(string targetParent, string sourceParent)
		{
			return targetParent.Equals(sourceParent, StringComparison.OrdinalIgnoreCase);
		}

		#endregion // OpenVfsStream

		#region SetItemInfo

		/// <summary>
		/// Runs only when Size is among the specified properties. The stream is opened
		/// ReadWriteOptimistic, set to info.Size (shorter cuts, longer extends), written back under
		/// AutoSave, and disposed by the using block.
		/// </summary>
		private void UpdateItemInfo(VfsNode node, ItemInfo info)
		{
			if (!CheckItemInfo(info))
				return; // No update needed...

			using (VfsStreamInfo streamInfo = VfsProvider.OpenStream(node, VfsStreamOpenMode.ReadWriteOptimistic))
			{
				Stream stream = streamInfo.ToStream();
				SetStreamSize(stream, info.Size);
				VfsStreamToWrite(node, stream);
			}
		}

		/// <summary>
		/// SetLength is skipped when the length already matches; the same stream is returned either
		/// way.
		/// </summary>
		private Stream SetStreamSize(Stream stream, long targetLength)
		{
			if (stream.Length == targetLength)
				return stream;

			stream.SetLength(targetLength);
			return stream;
		}

		/// <summary>
		/// Without AutoSave this does nothing, and the stream's content is not passed to
		/// SetStreamContent.
		/// </summary>
		private void VfsStreamToWrite(VfsNode node, Stream stream)
		{
			if (AutoSave)
				VfsProvider.SetStreamContent(node, VfsStreamInfo.CreateFromStream(stream));
		}

		/// <summary>
		/// Each timestamp takes the new value only if its flag is set, otherwise the node's current
		/// value; all three are written in one SetNodeData call. Example: with only LastWriteTime
		/// flagged, Created and Accessed are kept and Modified is replaced.
		/// </summary>
		private void UpdateNodeData(VfsNode node, ItemInfo info)
		{
			if (!CheckNodeData(info))
				return;

			DateTime accessTime = (info.SpecifiedProperties & ItemProperty.LastAccessTime) == ItemProperty.LastAccessTime ? info.LastAccessTime : node.Data.Accessed;
			DateTime modifyTime = (info.SpecifiedProperties & ItemProperty.LastWriteTime) == ItemProperty.LastWriteTime ? info.LastWriteTime : node.Data.Modified;

			VfsNodeData changeInfo = new VfsNodeData(
				(info.SpecifiedProperties & ItemProperty.CreationTime) == ItemProperty.CreationTime
					? info.CreationTime
					: node.Data.Created,
				accessTime,
				modifyTime);

			VfsProvider.SetNodeData(node, changeInfo);
		}

		private static bool CheckNodeData(ItemInfo info)
		{
			// True when any of the three timestamp flags is present in SpecifiedProperties.
			return (info.SpecifiedProperties & (ItemProperty.CreationTime | ItemProperty.LastWriteTime | ItemProperty.LastAccessTime)) > 0;
		}

		private bool CheckItemInfo(ItemInfo info)
		{
			return (info.SpecifiedProperties & ItemProperty.Size) != 0;
		}

		#endregion // SetItemInfo

		#region Delete

		/// <summary>
		/// Order matters: type check, then emptiness check, then deletion. DeleteNode receives the
		/// resolved node itself, not a link's target.
		/// </summary>
		private void Delete(string path, VfsNodeType type)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("path");
			try
			{
				VfsNode node = ((IVfsPathResolver)VfsProvider).ResolvePath((VfsNodePathHandle)path);
				ValidateIsTypeMatch(type, node);
				// A non-empty directory throws DirectoryNotEmpty, which the first catch lets
				// through unchanged.
				ValidateDirectoryIsEmpty(node);
				VfsProvider.DeleteNode(node);
			}
			catch (Rebex.IO.FilesystemException)
			{
				throw;
			}
			catch (VfsNodeNotFoundException)
			{
				HandleNodeNotFound();
			}
			catch (VfsAccessDeniedException ex)
			{
				HandleOperationNotAllowed(ex);
			}
			catch (VfsProviderException ex)
			{
				HandleProviderException(ex);
			}
			catch (VfsException ex)
			{
				throw GenerateFilesystemException(ex);
			}
			catch (Exception ex)
			{
				HandleUnknownException(ex);
			}
		}

		/// <summary>
		/// Non-directories pass; a directory with at least one child is refused.
		/// </summary>
		private void ValidateDirectoryIsEmpty(VfsNode node)
		{
			if (!node.IsDirectory)
				return;

			if (node.GetChildren().Any())
				throw new Rebex.IO.FilesystemException(Rebex.IO.FilesystemExceptionStatus.DirectoryNotEmpty);
		}

		private void ValidateIsTypeMatch(VfsNodeType type, VfsNode node)
		{
			VfsNode target = node;
			if (node.IsLink)
				target = ((VfsLink)node).GetTarget();
			// A type mismatch is reported as PathNotFound rather than as a separate error.
			if (target.Type != type)
				HandleNodeNotFound();
		}

		#endregion

		#region Nested Classes

		/// <summary>
		/// Base for the handles returned to callers. It holds the owning adapter and the node, and
		/// runs DisposeImpl at most once after success. The disposed flag is set only after
		/// DisposeImpl returns, so if DisposeImpl throws, a later Dispose tries again.
		/// </summary>
		private abstract class VfsItemHandle : ICoreItemHandle
		{
			private bool _isDisposed;
			private VfsProviderToFileSystemProviderImpl _parent;
			private VfsNode _node;

			protected abstract void DisposeImpl(bool dispose);

			protected VfsItemHandle(VfsProviderToFileSystemProviderImpl parent, VfsNode node)
			{
				Parent = parent;
				Node = node;
				_isDisposed = false;
			}

			protected VfsProviderToFileSystemProviderImpl Parent
			{
				get { return _parent; }
				private set { _parent = value; }
			}

			protected VfsNode Node
			{
				get { return _node; }
				private set { _node = value; }
			}

			void ICoreItemHandle.Dispose(bool dispose)
			{
				if (!_isDisposed)
				{
					DisposeImpl(dispose);
					_isDisposed = true;
				}
			}

			/// <summary>
			/// Refuses work after disposal, then delegates to AfterApplyingItemInfo, which
			/// subclasses can extend.
			/// </summary>
			void ICoreItemHandle.ApplyItemInfo(ItemInfo info)
			{
				ValidateIsNotDisposed();
				AfterApplyingItemInfo(info);
			}

			protected void ValidateIsNotDisposed()
			{
				if (_isDisposed)
					throw new ObjectDisposedException(GetType().Name);
			}

			/// <summary>
			/// The base version applies only timestamps. Any exception other than
			/// FilesystemException, including VfsException, becomes an UnclassifiedError.
			/// </summary>
			protected virtual void AfterApplyingItemInfo(ItemInfo info)
			{
				try
				{
					Parent.UpdateNodeData(Node, info);
				}
				catch (Rebex.IO.FilesystemException)
				{
					throw;
				}
				catch (Exception ex)
				{
					HandleUnknownException(ex);
				}
			}
		}

		/// <summary>
		/// Builds a lazy sequence of ".", "..", then each child. Children are converted only as
		/// GetNext advances, so errors while reading a child appear during GetNext rather than in
		/// the constructor.
		/// </summary>
		private class DirectoryEnumerator : VfsItemHandle, IDirectoryEnumerator, ICoreItemHandle
		{
			private readonly IEnumerator<ItemInfo> _itemsEnumerator;

			public DirectoryEnumerator(VfsProviderToFileSystemProviderImpl parent, VfsDirectory directory, IEnumerable<VfsNode> children)
				: base(parent, directory)
			{
				if (directory == null)
					throw new ArgumentNullException("directory");

				if (children == null)
					throw new ArgumentNullException("children");

				// Both "." and ".." reuse this directory's own timestamps, with null attributes
				// and length 0.
				VfsNodeData modifyTime = ((VfsNode)directory).Data;

				ItemInfo current = new ItemInfo(
					Rebex.IO.ItemType.Directory,
					null,
					".",
					0L,
					modifyTime.Created,
					modifyTime.Modified,
					modifyTime.Accessed);

				ItemInfo parentInfo = new ItemInfo(
					Rebex.IO.ItemType.Directory,
					null,
					"..",
					0L,
					modifyTime.Created,
					modifyTime.Modified,
					modifyTime.Accessed);

				// The inner Prepend puts ".." first and the outer one puts "." before it, giving
				// the order ".", "..", children.
				IEnumerable<ItemInfo> items =
					Enumerable.Prepend(Enumerable.Prepend(Enumerable.Select(children, c => ConvertToItemInfo(c)), parentInfo),
									 current);

				_itemsEnumerator = items.GetEnumerator();
			}

			ItemInfo IDirectoryEnumerator.GetNext()
			{
				ValidateIsNotDisposed();
				try
				{
					// Null signals the end of the listing; VfsExceptions raised while converting a
					// child become VfsError, and others propagate unchanged.
					return _itemsEnumerator.MoveNext() ? _itemsEnumerator.Current : null;
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
			}

			protected override void DisposeImpl(bool dispose)
			{
				// Only the item enumerator is released; the directory node is untouched.
				_itemsEnumerator.Dispose();
			}
		}

		/// <summary>
		/// Read, write and seek go to Content.ToStream(). Write sets _isChanged; disposing a
		/// changed buffer or applying a size change calls SaveToVfs, which under AutoSave rewinds
		/// the content and stores it on the node.
		/// </summary>
		private class TransferBufferStreamProvider : VfsItemHandle, ICoreTransferBuffer, ICoreItemHandle
		{
			private readonly CoreFileAccess _access;
			private bool _isChanged;
			private string _originalFilePath;
			private VfsStreamInfo _content;

			public TransferBufferStreamProvider(VfsProviderToFileSystemProviderImpl parent, VfsFile fileNode, string originalFilePath, VfsStreamInfo content, CoreFileAccess access)
				: base(parent, fileNode)
			{
				if (fileNode == null)
					throw new ArgumentNullException("fileNode");
				if (originalFilePath == null)
					throw new ArgumentNullException("originalFilePath");
				if (content == null)
					throw new ArgumentNullException("content");

				OriginalFilePath = originalFilePath;
				Content = content;
				_isChanged = false;
				_access = access;
			}

			public string OriginalFilePath
			{
				get { return _originalFilePath; }
				private set { _originalFilePath = value; }
			}

			public VfsStreamInfo Content
			{
				get { return _content; }
				private set { _content = value; }
			}

			#region ICoreTransferBuffer Members
			/// <summary>
			/// Length is read from the VfsStreamInfo, not from the stream returned by ToStream().
			/// </summary>
			long ICoreTransferBuffer.Length { get { return Content.Length; } }

			/// <summary>
			/// Failures other than VfsException are wrapped as general I/O errors with the Seek
			/// status.
			/// </summary>
			long ICoreTransferBuffer.Seek(CoreSeekOrigin seekOrigin, long offset)
			{
				try
				{
					System.IO.SeekOrigin or = Conversions.ToSeekOrigin(seekOrigin);
					return Content.ToStream().Seek(offset, or);
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
				catch (Exception ex)
				{
					throw CoreFileSystemProvider.GetGeneralIOException(Rebex.IO.FilesystemExceptionStatus.Seek, ex);
				}
			}

			int ICoreTransferBuffer.Read(byte[] buffer, int index, int count)
			{
				// Segment and access checks run before the try, so their exceptions are not
				// translated.
				BufferValidator.ValidateSegment(buffer, index, count);
				FileAccessValidator.ValidateRead(_access);
				try
				{
					return Content.ToStream().Read(buffer, index, count);
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
				catch (Exception ex)
				{
					throw CoreFileSystemProvider.GetGeneralIOException(Rebex.IO.FilesystemExceptionStatus.Read, ex);
				}
			}

			void ICoreTransferBuffer.Write(byte[] buffer, int index, int count)
			{
				BufferValidator.ValidateSegment(buffer, index, count);
				FileAccessValidator.ValidateWrite(_access);
				try
				{
					// The flag is set before writing, so even a write that fails partway still
					// causes a save on dispose.
					ChangeHappened();
					Content.ToStream().Write(buffer, index, count);
				}
				catch (VfsAccessDeniedException ex)
				{
					HandleOperationNotAllowed(ex);
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
				catch (Exception ex)
				{
					throw CoreFileSystemProvider.GetGeneralIOException(Rebex.IO.FilesystemExceptionStatus.Write, ex);
				}
			}

			void ICoreTransferBuffer.Flush()
			{
				// Flush always throws; content reaches the node only through SaveToVfs.
				throw new NotSupportedException();
			}
			#endregion

			protected override void AfterApplyingItemInfo(ItemInfo info)
			{
				// Timestamps are applied first by the base. Then, if Size is specified, the
				// content stream is resized and saved immediately, which also clears the changed
				// flag.
				base.AfterApplyingItemInfo(info);
				try
				{
					if (Parent.CheckItemInfo(info))
					{
						Content.ToStream().SetLength(info.Size);
						SaveToVfs();
					}
				}
				catch (Rebex.IO.FilesystemException)
				{
					throw;
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
				catch (Exception ex)
				{
					HandleUnknownException(ex);
				}
			}

			protected override void DisposeImpl(bool dispose)
			{
				try
				{
					// The save runs before Close so the stream can still be read; with AutoSave the
					// content is written back to the node only if Write was called since the
					// last save.
					if (_isChanged)
						SaveToVfs();

					// Close and Dispose run only after a successful save; an exception from
					// SaveToVfs skips both.
					Content.Close(!dispose);
					Content.Dispose();
				}
				catch (Rebex.IO.FilesystemException)
				{
					throw;
				}
				catch (VfsException ex)
				{
					throw GenerateFilesystemException(ex);
				}
				catch (Exception ex)
				{
					HandleUnknownException(ex);
				}
			}

			/// <summary>
			/// Rewinding to position 0 makes SetStreamContent start at the beginning of the
			/// content. Without AutoSave nothing is stored and only the changed flag is cleared.
			/// </summary>
			private void SaveToVfs()
			{
				VfsProviderToFileSystemProviderImpl parent = Parent;
				if (parent.AutoSave)
				{
					Content.ToStream().Position = 0L;
					parent.VfsProvider.SetStreamContent(Node, Content);
				}
				DoneChanged();
			}

			private void ChangeHappened()
			{
				_isChanged = true;
			}

			private void DoneChanged()
			{
				_isChanged = false;
			}
		}

		/// <summary>
		/// Pairs the file node to open with an optional stream that is already open. A null
		/// StreamInfo tells OpenVfsStream to open one. Despite its name, ParentNode is the file
		/// node itself.
		/// </summary>
		private class DefaultStreamInfo
		{
			private VfsFile _parentNode;
			private VfsStreamInfo _streamInfo;

			public VfsFile ParentNode
			{
				get { return _parentNode; }
				set { _parentNode = value; }
			}

			public VfsStreamInfo StreamInfo
			{
				get { return _streamInfo; }
				set { _streamInfo = value; }
			}
		}

		#endregion
	}
}
