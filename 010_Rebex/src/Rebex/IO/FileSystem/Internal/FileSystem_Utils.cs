/*
 * Holds the message constants, the exception translation helpers, the open/create logic behind
 * GetStream, and the metadata readers and writers. Each Throw helper raises a Rebex.IO.IOException
 * with an IOErrorCodes value matching the kind of failure it replaces. TryCreateOrOpen dispatches
 * on IOMode to the Core methods, which find or add the file node through VfsProvider and return a
 * GetNodeResult; only the truncating paths open content themselves. Metadata writes act only on
 * the fields whose ProtectionFlags bits are set.
 */
using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem
	{
        private const string IOErrorString = "IO error";
        /// <summary>
        /// ThrowIOException uses this as the numeric code, together with IOErrorString.
        /// </summary>
        private const int IOErrorCode = 0; 

        private const string SourcePathTargetPathEqualException = "Source path and target path should be different.";
        private const string ErrorInvalidPathFormat = "Part of the path {0} is invalid.";
        private const string AccessDeniedString = "Access denied.";

		public const string OperationNotAllowedExceptionMessage = "Operation not allowed.";

		#region private members

        private void ThrowFileSystemException(FileSystemException exception)
        {
            // Only the provider's message is carried over, under the FileSystemError code.
            throw new Rebex.IO.IOException(IOErrorCodes.FileSystemError, exception.Message);
        }

        private void ThrowOperationCanceledException(FileSystemOperationCanceledException exception)
        {
            var message = GetOperationCanceledExceptionMessage(exception);
            throw new Rebex.IO.IOException(IOErrorCodes.UserCancellation, message);
        }

        private static string GetOperationCanceledExceptionMessage(FileSystemOperationCanceledException exception)
        {
            // One specific provider cancel message is replaced by
            // OperationNotAllowedExceptionMessage; any other message passes through unchanged.
            return exception.Message.Equals("VfsProvider operation canceled by the user.", StringComparison.OrdinalIgnoreCase)
                         ? OperationNotAllowedExceptionMessage
                         : exception.Message;
        }

        private static void ThrowReadOnlyException(Exception ex)
        {
            // The message is fixed; nothing from the passed exception is carried over.
            throw new Rebex.IO.IOException(IOErrorCodes.AccessDenied, AccessDeniedString);
        }

	    private bool IsPatternAll(string pattern)
	    {
	        // Only the exact string "*" counts; "*.*" still goes through VfsUtils.Filter.
	        return "*".Equals(pattern, StringComparison.OrdinalIgnoreCase);
	    }

        #endregion

        #region Internals

        private bool ShouldSetLength(StreamMetadata metadata)
        {
            // The length is applied only when the Size bit is set in Protect.
            return (metadata.Protect & ProtectionFlags.Size) != 0;
        }

        private static void ThrowIOException(Exception exception)
        {
            // The argument becomes the inner exception; callers pass null for an unsupported IO
            // mode and for CreateNew on an existing path.
            throw new Rebex.IO.IOException(IOErrorCodes.Unknown, IOErrorCode, IOErrorString, exception);
        }

        private void DeleteNode(string path, NodeType nodeType)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException(path);

            try
            {
                var node = VfsProvider.Find(FspPath.Parse(path));
                // The type is checked before deleting, so deleting with the wrong kind, such as
                // DeleteDirectory on a file, reports item-not-found and leaves the node in place.
                EnsureNodesTypesEqual(node, nodeType);
                var deletedNode = VfsProvider.Delete(node);
            }
            catch (MissingNodeException) { ThrowMissingNodeException(); }
            catch (FileSystemIsReadOnlyException ex) { ThrowReadOnlyException(ex); }
            catch (FileSystemOperationCanceledException ex) { ThrowOperationCanceledException(ex); }
            catch (FileSystemException ex) { ThrowFileSystemException(ex); }
            catch (Exception ex) { ThrowIOException(ex); }
        }

        private void EnsureNodesTypesEqual(FileSystemNode node, NodeType nodeType)
        {
            var actualNode = node;
            // An alias is compared by the type of its target.
            if (node.IsAlias)
            {
                actualNode = ((NodeAlias) node).GetTarget();
            }

            if (actualNode.NodeType != nodeType)
            {
                ThrowMissingNodeException();
            }
        }

        private static void ThrowMissingNodeException()
        {
            // GetIOException only builds the exception, so it is thrown here.
            throw FileSystemBase.GetIOException(IOErrorCodes.ItemNotFound);
        }

        private GetNodeResult TryCreateOrOpen(string path, IOMode ioMode, StreamMode streamMode)
        {
            GetNodeResult result = null;

            switch (ioMode)
            {
                case IOMode.OpenExisting:
                    result = TryOpenCore(path, ioMode, streamMode);
                    break;
                case IOMode.CreateAlways:
                    result = TryCreateAlwaysCore(path, ioMode, streamMode);
                    break;
                case IOMode.CreateNew:
                    result = TryCreateNewCore(path, ioMode, streamMode);
                    break;
                case IOMode.OpenOrCreate:
                    result = TryOpenOrCreateCore(path, ioMode, streamMode);
                    break;
                case IOMode.TruncateExisting:
                    result = TryTruncateExistingCore(path, streamMode);
                    break;
                default:
                    ThrowIOException(null);
                    break;
            }

            // A null result means the path was not found, for example OpenExisting or
            // TruncateExisting on a missing file.
            if (result == null)
            {
                ThrowMissingNodeException();
            }

            return result;
        }

        private GetNodeResult TryOpenOrCreateCore(string path, IOMode ioMode, StreamMode streamMode)
        {
            // The file is opened if found; otherwise it is created, and TryCreateNewCore checks
            // existence again before adding it.
            var result = TryOpenCore(path, ioMode, streamMode) ?? TryCreateNewCore(path, ioMode, streamMode);
            return result;
        }

        private GetNodeResult TryOpenCore(string path, IOMode ioMode, StreamMode streamMode)
        {
            var vfsNode = VfsProvider.Find(FspPath.Parse(path));
            if (vfsNode == null)
            {
                return null;
            }
            // An alias opens its target, with Content left null so that TryGetContent opens the
            // stream for the stream mode.
            if (vfsNode.IsAlias)
            {
                vfsNode = ((NodeAlias) vfsNode).GetTarget();
            }
            
            // A node that is not a FileNode yields a null VfsNode here.
            var asFile = vfsNode as FileNode;

            var getNodeResult = new GetNodeResult
            {
                VfsNode = asFile,
                Content = null
            };
            return getNodeResult;
        }

        private GetNodeResult TryTruncateExistingCore(string path, StreamMode streamMode)
        {
            var result = TryOpenAndTruncateCore(path, streamMode);
            return result;
        }

        private GetNodeResult TryCreateAlwaysCore(string path, IOMode ioMode, StreamMode streamMode)
        {
            // CreateAlways adds a new file when the path is missing and truncates it to zero
            // length when it exists.
            if (!VfsProvider.Exists(FspPath.Parse(path)))
            {
                return CreateFileCore(path);
            }

            return TryOpenAndTruncateCore(path, streamMode);
        }

        private GetNodeResult TryOpenAndTruncateCore(string path, StreamMode streamMode)
        {
            var vfsNode = VfsProvider.Find(FspPath.Parse(path));
            if (vfsNode == null)
            {
                return null;
            }
            if (vfsNode.IsAlias)
            {
                vfsNode = ((NodeAlias) vfsNode).GetTarget();
            }
            var asFile = vfsNode as FileNode;

            // The content is opened for the stream mode and cut to zero bytes; NotifyWriteFinished
            // then publishes the empty stream when duplicate-streams behavior is on. The same
            // content is returned in the result for TryGetContent to reuse.
            var content = VfsProvider.GetContent(vfsNode, new NodeContentParameters(Utils.ToFileMode(streamMode)));
            var stream = content.GetStream();
            SetStreamLength(stream, 0L);
            NotifyWriteFinished(vfsNode, stream);

            var getNodeResult = new GetNodeResult
            {
                Content = content,
                VfsNode = asFile
            };
            return getNodeResult;
        }

        private GetNodeResult TryCreateNewCore(string path, IOMode ioMode, StreamMode streamMode)
        {
            // An existing path makes CreateNew fail with an Unknown-code IOException.
            if (VfsProvider.Exists(FspPath.Parse(path)))
            {
                ThrowIOException(null);
            }

            return CreateFileCore(path);
        }

        private GetNodeResult CreateFileCore(string path)
        {
            var name = VfsUtils.GetName(path);
            var parentPath = VfsUtils.GetParentPath(path);
            // The path is split into name and parent, the parent alias is resolved, and the
            // parent's own FileSystemProvider creates the file node, which is then added under the
            // parent path.
            var parentNode = VfsProvider.Find(FspPath.Parse(parentPath));
            var parent = parentNode.IsAlias ? ((NodeAlias) parentNode).GetTarget() : parentNode;
            var fileNode = ((IVfsNodeFactory) parent.FileSystemProvider).CreateFileNode(name, parent as DirectoryNode, new NodeCreateParameters());
            fileNode = (FileNode) VfsProvider.Add(FspPath.Parse(parentPath), fileNode);

            var getNodeResult = new GetNodeResult
            {
                VfsNode = fileNode,
                Content = null
            };
            return getNodeResult;
        }

		#endregion

        #region Metadata Utils

        private static StreamMetadata GetMetadata(FileSystemNode node)
        {
            // The item type comes from the alias target, while the name, length and times come
            // from the node as found.
            var syncNode = node;
            if (node.IsAlias)
            {
                syncNode = ((NodeAlias) node).GetTarget();
            }

            var info = node.TimeInfo;
            var itemType = syncNode.IsDirectory ? ItemType.Directory : ItemType.File;
            var vfsStreamMetaData = new StreamMetadata(
                new ItemType?(itemType),
                null,
                node.Name,
                new Int64?(node.Length),
                new DateTime?(info.CreationTime),
                new DateTime?(info.LastWriteTime),
                new DateTime?(info.LastAccessTime));
            return vfsStreamMetaData;
        }

        private void TrySetMetadata(FileSystemNode node, StreamMetadata metadata)
        {
            if (!AllowSettingTime(metadata))
                return;

            // A set flag takes the time from metadata, while a clear flag keeps the node's current
            // time; with only LastWriteTime set, the creation and access times stay as they were.
            var lastAccessTime = (metadata.Protect & ProtectionFlags.LastAccessTime) == ProtectionFlags.LastAccessTime
                ? metadata.LastAccessTime
                : node.TimeInfo.LastAccessTime;
            var lastWriteTime = (metadata.Protect & ProtectionFlags.LastWriteTime) == ProtectionFlags.LastWriteTime
                ? metadata.LastWriteTime
                : node.TimeInfo.LastWriteTime;
            var creationTime = (metadata.Protect & ProtectionFlags.CreationTime) == ProtectionFlags.CreationTime
                ? metadata.CreationTime
                : node.TimeInfo.CreationTime;

            var timeInfo = new NodeTimeInfo(
                new DateTime?(creationTime),
                new DateTime?(lastAccessTime),
                new DateTime?(lastWriteTime));
            var unused = VfsProvider.SetTime(node, timeInfo);
        }

        private void TrySetLength(FileSystemNode node, StreamMetadata metadata)
        {
            if (!ShouldSetLength(metadata))
                return;

            // The content is opened read-write, resized, published, and disposed by the using
            // block.
            using (var content = VfsProvider.GetContent(node, NodeContentParameters.ReadWriteAccess))
            {
                var stream = content.GetStream();
                var unused = SetStreamLength(stream, metadata.Length);
                NotifyWriteFinished(node, stream);
            }
        }

        private static bool AllowSettingTime(StreamMetadata metadata)
        {
            // This is true when any of the three time flags is set.
            return (metadata.Protect & (ProtectionFlags.CreationTime | ProtectionFlags.LastWriteTime | ProtectionFlags.LastAccessTime)) > 0;
        }

        #endregion
	}
}
