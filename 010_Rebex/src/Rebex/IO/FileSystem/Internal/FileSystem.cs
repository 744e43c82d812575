/*
 * Adapts an IVfsProvider to the FileSystemBase contract. Each public operation parses its string
 * path, finds or changes nodes through the provider, and turns provider exceptions into
 * Rebex.IO.IOException through the shared Throw helpers. GetNodes and GetStream return handle
 * objects that keep a reference back to this instance, so they can reach VfsProvider and the
 * duplicate-streams setting later. GetStream first resolves or creates the file node according to
 * the IO mode, and only then obtains the content that the new handle will own. In GetNodes and
 * GetMetadata, provider lookups run inside an FspOperationContext scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem : Rebex.IO.FileSystemBase
	{

		/// <summary>
		/// The provider that the operations below delegate to; it is assigned once, in the
		/// constructor.
		/// </summary>
		private IVfsProvider m_vfsProvider;
		/// <summary>
		/// When true, stream contents are buffered in a wrapper and pushed back to the provider
		/// with SetContent after writes (see TryGetContent and NotifyWriteFinished); it is off by
		/// default.
		/// </summary>
		private bool m_enableDuplicateStreamsBehavior;
		private IProtocolResolver m_protocolResolver;

		public FileSystem(IVfsProvider vfsProvider)
		{
			// A provider is required because nearly every member dereferences VfsProvider without
			// checking it.
			if (vfsProvider == null)
				throw new ArgumentNullException("vfsProvider");

			VfsProvider = vfsProvider;
			EnableDuplicateStreamsBehavior = false;

			// Only providers that also implement IProtocolResolverSource supply a resolver;
			// otherwise ProtocolResolver stays null.
			var resolverSource = vfsProvider as IProtocolResolverSource;
			if (resolverSource != null)
				ProtocolResolver = resolverSource.GetProtocolResolver();
		}

		/// <summary>
		/// Gets the associated vfs provider.
		/// </summary>
		public IVfsProvider VfsProvider
		{
			get { return m_vfsProvider; }
		    private set { m_vfsProvider = value; }
		}

		/// <summary>
		/// Open StreamHandles read this flag each time a write finishes, so changing it also
		/// affects handles that are already open.
		/// </summary>
		public bool EnableDuplicateStreamsBehavior
		{
			get { return m_enableDuplicateStreamsBehavior; }
		    set { m_enableDuplicateStreamsBehavior = value; }
		}

	    private IProtocolResolver ProtocolResolver
	    {
	        get { return m_protocolResolver; }
	        set { m_protocolResolver = value; }
	    }

	    /// <inherit/>
		public override IEnumeratorHandle GetNodes(string path, string pattern)
		{
			if (String.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			// A missing pattern is treated as "*", which returns every child unfiltered.
			if (String.IsNullOrEmpty(pattern))
				pattern = "*";

			EnumeratorHandle handle = null;
			// ThrowMissingNodeException raises Rebex.IO.IOException inside this try, and the first
			// catch rethrows it unchanged; other exceptions are mapped by type, from the most
			// specific to the most general.
			try
			{
				FileSystemNode node;
				using (FspOperationContext.Begin())
				{
					node = VfsProvider.Find(FspPath.Parse(path));
				}

				if (node == null)
					ThrowMissingNodeException();

				// An alias is resolved one level through GetTarget; if the result is not a
				// DirectoryNode, the caller gets item-not-found.
				var asDirectory = (node.IsAlias ? ((NodeAlias)node).GetTarget() : node) as DirectoryNode;
				if (asDirectory == null)
					ThrowMissingNodeException();

				var allChildren = VfsProvider.GetChildren<FileSystemNode>(asDirectory, NodeType.All);
				// The children are materialized once, reusing the sequence if it is already an
				// array, so the filter and the handle enumerate a fixed snapshot.
				var allChildrenArray = allChildren as FileSystemNode[] ?? allChildren.ToArray();
				// Only the exact pattern "*" skips filtering; a pattern such as "*.txt" is matched
				// against each child's Name by VfsUtils.Filter.
				var matchingChildren = IsPatternAll(pattern)
										 ? (IEnumerable<FileSystemNode>)allChildrenArray
										 : VfsUtils.Filter(allChildrenArray, child => child.Name, pattern);

				handle = new EnumeratorHandle(this, asDirectory, matchingChildren);
				return handle;
			}
            catch (Rebex.IO.IOException) { throw; }
            catch (MissingNodeException) { ThrowMissingNodeException(); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
            catch (Exception ex) { ThrowIOException(ex); }

			// This line is not reached in practice, because every catch above either rethrows or
			// calls a helper that throws.
			return handle;
		}

		/// <inherit/>
		public override IStreamHandle GetStream(string path, IOMode ioMode, StreamMode streamMode)
		{
			if (String.IsNullOrEmpty(path))
				throw new ArgumentException("path");
			// Rejects invalid ioMode/streamMode combinations before the provider is touched.
			FileSystemBase.CheckValidStreamModes(ioMode, streamMode);

            StreamHandle handle = null;
			try
			{
				// Finds or creates the node for the IO mode; in the truncating modes the result
				// already carries opened content.
				var result = TryCreateOrOpen(path, ioMode, streamMode);
                // TryGetContent runs as an argument, before the handle exists; the handle then
                // owns the returned content and disposes it.
                handle = new StreamHandle(
					this, 
					result.VfsNode,
					path, 
					TryGetContent(result, streamMode), 
					streamMode);
				return handle;
			}
            catch (Rebex.IO.IOException) { throw; }
			catch (MissingNodeException) { ThrowMissingNodeException(); }
			catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
			catch (Exception ex) { ThrowIOException(ex); }

			return handle;
		}

		/// <inherit/>
		public override void CreateDirectory(string path)
		{
			var fsvPath = FspPath.Parse(path);
			// The last path segment (fsvPath.Name) becomes the new directory's name, and
			// VfsNodeLocator finds the directory it goes into.
			var parent = VfsNodeLocator.FindDirectory(VfsProvider, fsvPath);
			var dir = VfsProvider.CreateDirectoryNode(fsvPath.Name, parent, new NodeCreateParameters());
			// Only the Add call is inside the exception translation.
			try { var addedNode = VfsProvider.Add(parent, dir); }
			catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
		}

		/// <inherit/>
		public override void DeleteFile(string path)
		{
			// DeleteNode checks the node type, so DeleteFile on a directory reports
			// item-not-found.
			DeleteNode(path, NodeType.File);
		}

		/// <inherit/>
		public override void DeleteDirectory(string path)
		{
			DeleteNode(path, NodeType.Directory);
		}

		/// <inherit/>
		public override StreamMetadata GetMetadata(string path)
		{
			if (String.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			FileSystemNode node = null;
			try
			{
				using (FspOperationContext.Begin())
				{
					node = VfsProvider.Find(FspPath.Parse(path));
				}

				if (node == null)
					ThrowMissingNodeException();
			}
			catch (Rebex.IO.IOException) { throw; }
			catch (MissingNodeException) { ThrowMissingNodeException(); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
			catch (Exception ex) { ThrowIOException(ex); }

			// Builds the metadata outside the try with the static GetMetadata overload; aliases
			// get the item type of their target.
			return GetMetadata(node);
		}

		/// <inherit/>
		public override void SetMetadata(string path, StreamMetadata metadata)
		{
			if (String.IsNullOrEmpty(path))
				throw new ArgumentException("path");

			try
			{
				var node = VfsProvider.Find(FspPath.Parse(path));
				// Times are applied before length, and each step does nothing unless its
				// ProtectionFlags bits are set in metadata.
				TrySetMetadata(node, metadata);
				TrySetLength(node, metadata);
			}
			catch (MissingNodeException) { ThrowMissingNodeException(); }
			catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
			catch (Exception ex) { ThrowIOException(ex); }
		}

		/// <inherit/>
		public override void CopyFile(string sourcePath, string targetPath)
		{
			if (String.IsNullOrEmpty(sourcePath))
				throw new ArgumentException("sourcePath");
			if (String.IsNullOrEmpty(targetPath))
				throw new ArgumentException("targetPath");

			var fsvSourcePath = FspPath.Parse(sourcePath);
			var fsvTargetPath = FspPath.Parse(targetPath);
            // Copying a file onto itself is refused before any lookup.
            if (FspPath.AreEqual(fsvSourcePath, fsvTargetPath))
                throw new FileSystemException(SourcePathTargetPathEqualException);

			var targetName = fsvTargetPath.Name;
			var targetParentPath = fsvTargetPath.ParentPath;

			// The target parent is used as found, with no alias resolution; any node that is not a
			// DirectoryNode gives the invalid-path error.
			var targetParent = VfsProvider.Find(targetParentPath) as DirectoryNode;
			if (targetParent == null)
				throw new FileSystemException(String.Format(ErrorInvalidPathFormat, fsvTargetPath.LocalPath));

			var sourceFile = VfsProvider.Find(FspPath.Parse(sourcePath));
			// The source must exist and be a file; directories cannot be copied this way.
			if (sourceFile == null || !sourceFile.IsFile)
				throw new FileSystemException(String.Format(ErrorInvalidPathFormat, fsvSourcePath.LocalPath));

			try
			{
				// A new empty file node is added under the target parent, and then the source
				// bytes are written into it.
				FileNode targetFile = new VirtualFileNode(targetName, targetParent, null, null, null, null);
				targetFile = VfsProvider.Add(targetParent, targetFile) as FileNode;
				// The source is opened read-only and wrapped as read-only content for SetContent;
				// the using block closes the source stream once the copy has been handed over.
				var sourceFileContent = VfsProvider.GetContent(sourceFile, NodeContentParameters.ReadAccess);
				using (var sourceStream = sourceFileContent.GetStream())
				{
					VfsProvider.SetContent(targetFile, NodeContent.CreateReadOnlyContent(sourceStream));		
				}
			}
			catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
		}

		/// <inherit/>
		public override void MoveNodes(string sourcePath, string targetPath)
		{
			if (String.IsNullOrEmpty(sourcePath))
				throw new ArgumentException("sourcePath");
			if (String.IsNullOrEmpty(targetPath))
				throw new ArgumentException("targetPath");

			var sourcePathResolved = sourcePath;
			var targetPathResolved = targetPath;

			// The paths are compared ignoring case, so moving "/a/B.txt" to "/A/b.txt" returns
			// without renaming anything.
			if (PathComparisonEquals(sourcePathResolved, targetPathResolved))
				return;

			var targetName = VfsUtils.GetName(targetPathResolved);
			var targetParentPath = VfsUtils.GetParentPath(targetPathResolved);
			var sourceParentPath = VfsUtils.GetParentPath(sourcePathResolved);

			try
			{
				// Same parent: a plain rename. Different parents: MoveNode keeps the source name,
				// so moving "/x/a.txt" to "/y/b.txt" first moves into "/y" and then renames to
				// "b.txt".
				if (PathComparisonEquals(targetParentPath, sourceParentPath))
				{
					var renamedNode = VfsProvider.Rename(FspPath.Parse(sourcePathResolved), targetName);
				}
				else
				{
					var sourceFile = VfsProvider.MoveNode(FspPath.Parse(sourcePathResolved), FspPath.Parse(targetParentPath));
					// The rename is skipped when the moved name already matches the target,
					// ignoring case.
					if (!sourceFile.Name.Equals(targetName, StringComparison.OrdinalIgnoreCase))
					{
						var renamedNode = VfsProvider.Rename(sourceFile, targetName);	
					}
				}
			}
			catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
			catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
			catch (FileSystemException ex) { ThrowFileSystemException(ex); }
		}

		/// <inherit/>
		public override Capabilities GetCapabilities()
		{
			// Fixed values that do not depend on the provider.
			return new Capabilities(
				'/',
				'/',
				':',
				false,
				new char[0]
				);
		}
	}
}
