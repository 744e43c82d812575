/*
 * Adapts a DT provider to the OJ file system interface. Each public override checks its path,
 * parses it with NJ.NT and resolves nodes through the provider. Provider exceptions are turned
 * into errors by ThrowNotFound, ThrowAccessDenied or ThrowIoError. A directory listing returns a
 * DirectoryHandle over children that are already filtered, and a file open returns a FileHandle
 * over NodeContent chosen by GetFileNode and OpenContent. EnableDuplicateStreamsBehavior is state
 * shared by OpenContent, SaveContent and FileHandle.SaveChanges: when it is set, content is
 * wrapped for immediate write and written back through IH; when it is clear, those write-backs are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Converts general vfs framework into this file system
	/// </summary>
	internal class SSO : Rebex.IO.OJ
	{
		private const string IoErrorMessage = "IO error";
		private const string SamePathMessage = "Source path and target path should be different.";
		private const string InvalidPathMessage = "Part of the path {0} is invalid.";
		private const string AccessDeniedMessage = "Access denied.";

		/// <summary>
		/// Set once, by the constructor. It is cast to SN for path lookups and to IN when KN builds
		/// a directory node.
		/// </summary>
		private DT _vfsProvider;
		private bool _enableDuplicateStreamsBehavior;
		/// <summary>
		/// Filled from PB() only when the provider is also an SVO; otherwise it stays null.
		/// </summary>
		private EVO _protocolResolver;

		/// <summary>
		/// VfsProvider which is adapter converting to
		/// </summary>
		public DT VfsProvider
		{
			get
			{
				return _vfsProvider;
			}

			private set
			{
				_vfsProvider = value;
			}
		}

		/// <summary>
		/// When true, opened file content is duplicated and written back to the node.
		/// </summary>
		public bool EnableDuplicateStreamsBehavior
		{
			get
			{
				return _enableDuplicateStreamsBehavior;
			}

			set
			{
				_enableDuplicateStreamsBehavior = value;
			}
		}

		private EVO ProtocolResolver
		{
			get
			{
				return _protocolResolver;
			}

			set
			{
				_protocolResolver = value;
			}
		}

		public SSO(DT vfsProvider)
		{
			if (vfsProvider == null)
			{
				throw new ArgumentNullException("vfsProvider");
			}

			VfsProvider = vfsProvider;
			// Off by default, so SaveContent and FileHandle.SaveChanges make no IH write-back
			// until a caller turns the flag on.
			EnableDuplicateStreamsBehavior = false;

			SVO resolverSource = vfsProvider as SVO;
			if (resolverSource != null)
			{
				ProtocolResolver = resolverSource.PB();
			}
		}

		/// <summary>
		/// Lists a directory. The path must be non-empty, and a null or empty pattern becomes "*".
		/// A path that resolves to nothing, or to a node that is not a TT after following LX
		/// through NO(), is reported as not found.
		/// </summary>
		public override Rebex.IO.RJ AN(string path, string pattern)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}

			string mask = pattern;
			if (string.IsNullOrEmpty(mask))
			{
				mask = "*";
			}

			DirectoryHandle handle = null;
			try
			{
				NT node;
				// BH runs inside the scope returned by FspOperationContext.V(), and that scope is
				// disposed as soon as the lookup returns.
				using (FspOperationContext.V())
				{
					node = ((SN)VfsProvider).BH(NJ.NT(path));
				}

				if (node == null)
				{
					ThrowNotFound();
				}

				TT directory = ((node.LX ? ((OT)(object)node).NO() : node) as TT);
				if (directory == null)
				{
					ThrowNotFound();
				}

				IEnumerable<NT> children = VfsProvider.OU<NT>(directory, (Rebex.IO.FileSystem.NodeType)(-1));
				// The children are materialized once, so the DirectoryHandle walks a fixed array
				// rather than re-running the provider's enumeration.
				NT[] childArray = (children as NT[]) ?? children.ToArray();
				// With "*" the whole array passes through unfiltered; any other mask, such as
				// "*.txt", is handed to YT.BN together with each child's NX.
				IEnumerable<NT> matching = IsMatchAll(mask) ? childArray : YT.BN(childArray, (NT arg) => arg.NX, mask);

				handle = new DirectoryHandle(this, directory, matching);
				return handle;
			}
			catch (ZJ)
			{
				throw;
			}
			catch (MissingNodeException)
			{
				ThrowNotFound();
			}
			catch (Exception ex)
			{
				ThrowIoError(ex);
			}

			return handle;
		}

		/// <summary>
		/// OJ.XT checks the mode and access pair before any provider call. GetFileNode then finds
		/// or creates the node, and OpenContent supplies the content that the FileHandle owns and
		/// later disposes.
		/// </summary>
		public override Rebex.IO.JJ VN(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}

			OJ.XT(mode, access);

			FileHandle handle = null;
			try
			{
				XT fileNode = GetFileNode(path, mode, access);
				handle = new FileHandle(this, fileNode, path, OpenContent(fileNode, access), access);
				return handle;
			}
			catch (ZJ)
			{
				throw;
			}
			catch (MissingNodeException)
			{
				ThrowNotFound();
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
			catch (Exception ex)
			{
				ThrowIoError(ex);
			}

			return handle;
		}

		private static void ThrowAccessDenied(Exception ex)
		{
			throw new ZJ((MJ)3, AccessDeniedMessage);
		}

		/// <summary>
		/// JYO.YW supplies the parent for the parsed path, HH builds a directory node named by the
		/// path's last segment (TN), and EH attaches it. Only read-only failures are translated
		/// here; other exceptions propagate unchanged.
		/// </summary>
		public override void KN(string path)
		{
			NJ nodePath = NJ.NT(path);
			TT parent = JYO.YW(this.VfsProvider, nodePath);

			TT directory = ((IN)this.VfsProvider).HH(nodePath.TN, parent, new MN());
			try
			{
				NT created = this.VfsProvider.EH(parent, directory);
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
		}

		public override void RN(string path)
		{
			// The delete goes ahead only when the node, after following LX, has OX equal to this
			// NodeType; otherwise DeleteNode reports not found.
			DeleteNode(path, (Rebex.IO.FileSystem.NodeType)4);
		}

		public override void HN(string path)
		{
			DeleteNode(path, (Rebex.IO.FileSystem.NodeType)2);
		}

		/// <summary>
		/// Lookup failures are translated inside the try. CreateItemInfo runs after it, so its own
		/// exceptions propagate untranslated.
		/// </summary>
		public override Rebex.IO.FJ UN(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}

			NT node = null;
			try
			{
				using (FspOperationContext.V())
				{
					node = ((SN)VfsProvider).BH(NJ.NT(path));
				}

				if (node == null)
				{
					ThrowNotFound();
				}
			}
			catch (ZJ)
			{
				throw;
			}
			catch (MissingNodeException)
			{
				ThrowNotFound();
			}
			catch (Exception ex)
			{
				ThrowIoError(ex);
			}

			Rebex.IO.FJ info = CreateItemInfo(node);
			return info;
		}

		public override void BN(string path, Rebex.IO.FJ info)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path");
			}

			try
			{
				// Times are applied before length. Each step returns early unless its bits are set
				// in info.R: 16, 32 and 64 for the times, 8 for the length.
				NT node = ((SN)VfsProvider).BH(NJ.NT(path));
				ApplyTimes(node, info);
				ApplyLength(node, info);
			}
			catch (MissingNodeException)
			{
				ThrowNotFound();
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
			catch (Exception ex)
			{
				ThrowIoError(ex);
			}
		}

		public override void GN(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
			{
				throw new ArgumentException("sourcePath");
			}

			if (string.IsNullOrEmpty(targetPath))
			{
				throw new ArgumentException("targetPath");
			}

			// Paths that NJ.IN reports as equal are rejected. The target's parent must resolve to
			// a TT, and the source must resolve to a node with JX set; when either check fails, a
			// FileSystemException names the failing path's HN.
			NJ sourceNodePath = NJ.NT(sourcePath);
			NJ targetNodePath = NJ.NT(targetPath);
			if (NJ.IN(sourceNodePath, targetNodePath))
			{
				throw new FileSystemException(SamePathMessage);
			}
			string targetName = targetNodePath.TN;
			NJ targetParentPath = targetNodePath.LN;

			TT targetParent = ((SN)VfsProvider).BH(targetParentPath) as TT;
			if (targetParent == null)
			{
				throw new FileSystemException(string.Format(InvalidPathMessage, targetNodePath.HN));
			}

			NT source = ((SN)VfsProvider).BH(NJ.NT(sourcePath));
			if (source == null || !source.JX)
			{
				throw new FileSystemException(string.Format(InvalidPathMessage, sourceNodePath.HN));
			}

			try
			{
				// A new QGO node named by the target's last segment is added under the parent. The
				// source content is then opened for reading and written into the new node through
				// IH as read-only content.
				XT target = new QGO(targetName, targetParent, null, null, null, null);
				target = VfsProvider.EH(targetParent, target) as XT;
				NodeContent sourceContent = VfsProvider.QH(source, NodeContentParameters.ReadAccess);
				// The source stream is disposed as soon as IH returns, so IH has to consume it
				// within the call.
				using (Stream sourceStream = sourceContent.GetStream())
				{
					VfsProvider.IH(target, NodeContent.CreateReadOnlyContent(sourceStream));
				}
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
		}

		public override void PN(string sourcePath, string targetPath)
		{
			if (string.IsNullOrEmpty(sourcePath))
			{
				throw new ArgumentException("sourcePath");
			}

			if (string.IsNullOrEmpty(targetPath))
			{
				throw new ArgumentException("targetPath");
			}

			string source = sourcePath;
			string target = targetPath;
			// The paths are compared ignoring case. Example: moving "/a/x.txt" to "/a/y.txt" only
			// renames the node with FH, while moving it to "/b/y.txt" first moves it under "/b"
			// with ZH and then renames the result with FH.
			if (PathsEqual(source, target))
			{
				return;
			}

			string targetName = YT.AN(target); // base name
			string targetParent = YT.LN(target); // destination parent dir
			string sourceParent = YT.LN(source); // source parent dir
			try
			{
				if (PathsEqual(targetParent, sourceParent))
				{
					VfsProvider.FH(NJ.NT(source), targetName);
				}
				else
				{
					NT moved = VfsProvider.ZH(NJ.NT(source), NJ.NT(targetParent));
					VfsProvider.FH(moved, targetName);
				}
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
		}

		public override Rebex.IO.YJ EN()
		{
			return new Rebex.IO.YJ('/', '/', ':', false, new char[] { });
		}

		private bool IsMatchAll(string mask)
		{
			// Only the exact mask "*" skips filtering; a mask such as "*.*" still goes through
			// YT.BN.
			return "*".Equals(mask, StringComparison.OrdinalIgnoreCase);
		}

		private NodeContent OpenContent(XT fileNode, Rebex.IO.BJ access)
		{
			NodeContent originalContent = null;
			try
			{
				Stream stream = null;
				NodeContent content;
				// The provider content is opened with parameters that TDW.DN derives from access;
				// any access value other than 1, 2 or 3 is rejected with an IO error.
				switch (access)
				{
					case (Rebex.IO.BJ)1:
					case (Rebex.IO.BJ)2:
					case (Rebex.IO.BJ)3:
						NodeContentParameters parameters = new NodeContentParameters(TDW.DN(access));
						content = VfsProvider.QH(fileNode, parameters);
						stream = content.GetStream();
						break;

					default:
						throw new FileSystemException(IoErrorMessage);
				}

				// When the flag is clear, the provider content is returned as is, originalContent
				// stays null and the finally block disposes nothing. When it is set, the provider
				// content is swapped for immediate-write content over the chosen stream, and the
				// original is disposed once this method returns.
				if (EnableDuplicateStreamsBehavior)
				{
					// Read and read-write access copy the current node content into memory and rewind
					// it to position 0, so reads start at the beginning and writes stay off the node
					// until they are saved.
					if (access == (Rebex.IO.BJ)3 || access == (Rebex.IO.BJ)1)
					{
						MemoryStream copy = new MemoryStream();
						stream.CopyTo(copy);
						copy.Position = 0;
						stream = copy;
					}

					// Access value 2 starts from an empty memory stream instead of the node's
					// current data.
					if (access == (Rebex.IO.BJ)2)
					{
						stream = new MemoryStream();
					}

					originalContent = content;
					content = NodeContent.CreateImmediateWriteContent(stream);
				}

				return content;
			}
			finally
			{
				if (originalContent != null)
				{
					originalContent.Dispose();
				}
			}
		}

		/// <summary>
		/// The result mixes two nodes. The attribute comes from WX on the node reached through NO()
		/// when LX is set, while name, length and times come from the node as given. Example: a
		/// node with LX set whose target has WX set gets attribute 1 but keeps its own NX, Length
		/// and AX times.
		/// </summary>
		private static Rebex.IO.FJ CreateItemInfo(NT node)
		{
			NT target = node;
			if (node.LX)
			{
				target = ((OT)(object)node).NO();
			}

			NodeTimeInfo times = node.AX;
			var attributes = target.WX ? (Rebex.IO.GJ)1 : (Rebex.IO.GJ)0;
			Rebex.IO.FJ info = new Rebex.IO.FJ(attributes, null, node.NX, node.Length, times.CreationTime, times.LastWriteTime, times.LastAccessTime);
			return info;
		}

		/// <summary>
		/// Get or create file node
		/// </summary>
		private XT GetFileNode(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			XT fileNode = null;
			// Any mode outside the listed cases raises an IO error. A null node from any branch,
			// for example OpenFile on a missing path, is reported as not found.
			switch (mode)
			{
				case (Rebex.IO.UJ)1:
					fileNode = CreateNewFile(path, mode, access);
					break;

				case (Rebex.IO.UJ)2:
					fileNode = CreateFile(path, mode, access);
					break;

				case (Rebex.IO.UJ)5:
					fileNode = TruncateFile(path, mode, access);
					break;

				case (Rebex.IO.UJ)3: // Open
					fileNode = OpenFile(path, mode, access);
					break;

				case (Rebex.IO.UJ)4: // OpenOrCreate
					fileNode = OpenOrCreateFile(path, mode, access);
					break;

				default:
					ThrowIoError(null);
					break;
			}

			if (fileNode == null)
			{
				ThrowNotFound();
			}

			return fileNode;
		}

		private XT OpenOrCreateFile(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			// This falls back to creating the file when the path is missing or resolves to a
			// non-file.
			XT fileNode = OpenFile(path, mode, access) ?? CreateNewFile(path, mode, access);
			return fileNode;
		}

		private XT OpenFile(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			// Returns null both when BH yields null and when the node, after following LX, is not
			// an XT, so callers cannot tell these two cases apart.
			NT node = ((SN)VfsProvider).BH(NJ.NT(path));
			if (node != null && node.LX)
			{
				node = ((OT)(object)node).NO();
			}

			return node as XT;
		}

		/// <summary>
		/// Requires read/write permissions of the object
		/// </summary>
		private XT TruncateFile(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			// There is no existence check here, unlike CreateFile. TruncateExisting uses the
			// lookup result directly, so a lookup failure surfaces as an exception that VN
			// translates.
			XT fileNode = TruncateExisting(path);
			return fileNode;
		}

		/// <summary>
		/// Creates the file or truncates it if it exists.
		/// </summary>
		private XT CreateFile(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			// CH chooses the branch. When CH is false, CreateFileNode makes a fresh node;
			// otherwise the existing content is cut to zero length.
			if (!((SN)VfsProvider).CH(NJ.NT(path)))
			{
				return CreateFileNode(path);
			}

			return TruncateExisting(path);
		}

		private XT TruncateExisting(string path)
		{
			NT node = ((SN)VfsProvider).BH(NJ.NT(path));
			if (node.LX)
			{
				node = ((OT)(object)node).NO();
			}

			XT fileNode = node as XT;
			// Opens read-write content, sets the stream length to 0 and passes that same stream to
			// SaveContent; both the content and the stream are disposed when the block ends. The
			// XT returned is the resolved node cast, so a node that is not an XT yields null,
			// which GetFileNode reports as not found.
			using (NodeContent content = VfsProvider.QH(node, NodeContentParameters.ReadWriteAccess))
			using (Stream stream = content.GetStream())
			{
				Stream resized = Resize(stream, 0L);
				SaveContent(node, stream);
			}

			return fileNode;
		}

		private XT CreateNewFile(string path, Rebex.IO.UJ mode, Rebex.IO.BJ access)
		{
			// An existing path raises an IO error instead of being reused. For example,
			// OpenOrCreate on a path that exists but does not resolve to an XT falls back to this
			// method and ends in an IO error.
			if (((SN)VfsProvider).CH(NJ.NT(path)))
			{
				ThrowIoError(null);
			}

			return CreateFileNode(path);
		}

		/// <summary>
		/// Splits the path with YT into its last segment and its parent, and follows the parent
		/// through NO() when LX is set. The parent's own FileSystemProvider builds the node with
		/// RH, and this adapter's provider then attaches it with EH under the parent path.
		/// </summary>
		private XT CreateFileNode(string path)
		{
			string name = YT.AN(path); // name
			string parentPath = YT.LN(path); // parent

			NT parent = ((SN)VfsProvider).BH(NJ.NT(parentPath));
			NT parentTarget = parent.LX ? ((OT)(object)parent).NO() : parent;
			XT fileNode = ((IN)parentTarget.FileSystemProvider).RH(name, parentTarget as TT, new MN());
			fileNode = (XT)VfsProvider.EH(NJ.NT(parentPath), fileNode);
			return fileNode;
		}

		private static bool PathsEqual(string first, string second)
		{
			// Example: "/A/b" and "/a/B" count as the same path.
			return first.Equals(second, StringComparison.OrdinalIgnoreCase);
		}

		private void ApplyLength(NT node, Rebex.IO.FJ info)
		{
			// Resizes the content to info.M only when bit 8 of info.R is set. The result reaches
			// the node through SaveContent, so it is written back with IH only when duplicate
			// streams are enabled.
			if (!HasLength(info))
			{
				return;
			}

			Stream stream = VfsProvider.QH(node, NodeContentParameters.ReadWriteAccess).GetStream();
			Stream resized = Resize(stream, info.M);
			SaveContent(node, stream);
		}

		private Stream Resize(Stream stream, long length)
		{
			// SetLength truncates or extends the stream; length 0 empties it, which
			// TruncateExisting depends on.
			stream.SetLength(length);
			return stream;
		}

		private void SaveContent(NT node, Stream stream)
		{
			if (EnableDuplicateStreamsBehavior)
			{
				VfsProvider.IH(node, NodeContent.CreateImmediateWriteContent(stream));
			}
		}

		private void ApplyTimes(NT node, Rebex.IO.FJ info)
		{
			if (!HasTimes(info))
			{
				return;
			}

			// Keep the original values of the times that are not being set
			DateTime lastAccessTime = (((int)info.R & 64) == 64) ? info.I : node.AX.LastAccessTime;
			DateTime lastWriteTime = (((int)info.R & 32) == 32) ? info.Q : node.AX.LastWriteTime;
			DateTime creationTime = (((int)info.R & 16) == 16) ? info.Z : node.AX.CreationTime;

			// NodeTimeInfo takes creation, access, write in that order, which differs from the
			// order in which the locals above are computed.
			NodeTimeInfo times = new NodeTimeInfo(creationTime, lastAccessTime, lastWriteTime);
			NT updated = VfsProvider.XU(node, times);
		}

		private static bool HasTimes(Rebex.IO.FJ info)
		{
			// 112 is 64 + 32 + 16, the three time bits tested in ApplyTimes, so any one of them
			// makes this true. Example: R = 8 alone gives 0, and only the length may change.
			return ((int)info.R & 112) > 0;
		}

		private bool HasLength(Rebex.IO.FJ info)
		{
			return !(((int)info.R & 8) == 0);
		}

		private static void ThrowIoError(Exception ex)
		{
			// The cause is kept as the inner exception; GetFileNode and CreateNewFile pass null
			// because they have no cause to keep.
			throw new ZJ((MJ)0, 0, IoErrorMessage, ex);
		}

		private void DeleteNode(string path, Rebex.IO.FileSystem.NodeType nodeType)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException(path);
			}

			try
			{
				// EnsureNodeType checks the kind before YH deletes the node, so a node of the
				// wrong kind is never deleted.
				NT node = ((SN)VfsProvider).BH(NJ.NT(path));
				EnsureNodeType(node, nodeType);
				NT deleted = VfsProvider.YH(node);
			}
			catch (MissingNodeException)
			{
				ThrowNotFound();
			}
			catch (FileSystemIsReadOnlyException ex)
			{
				ThrowAccessDenied(ex);
			}
			catch (Exception ex)
			{
				ThrowIoError(ex);
			}
		}

		private void EnsureNodeType(NT node, Rebex.IO.FileSystem.NodeType nodeType)
		{
			NT target = node;
			if (node.LX)
			{
				target = ((OT)(object)node).NO(); // Obtain link target and work with it
			}

			if (target.OX != nodeType)
			{
				ThrowNotFound();
			}
		}

		private static void ThrowNotFound()
		{
			throw OJ.OT((MJ)2);
		}

		/// <summary>
		/// Base class for all adapter classes providing access to a node.
		/// </summary>
		private abstract class NodeHandle : Rebex.IO.WJ
		{
			private bool _disposed;
			private SSO _adapter;
			private NT _node;

			protected NodeHandle(SSO adapter, NT node)
			{
				VfsToOriginalFsAdapter = adapter;
				Node = node;

				_disposed = false;
			}

			protected SSO VfsToOriginalFsAdapter
			{
				get
				{
					return _adapter;
				}

				private set
				{
					_adapter = value;
				}
			}

			protected NT Node
			{
				get
				{
					return _node;
				}

				private set
				{
					_node = value;
				}
			}

			protected void ThrowIfDisposed()
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(GetType().Name);
				}
			}

			void Rebex.IO.WJ.TN(bool disposing)
			{
				if (_disposed)
				{
					return;
				}

				DisposeCore(disposing);
				_disposed = true;
			}

			void Rebex.IO.WJ.XN(Rebex.IO.FJ info)
			{
				this.ThrowIfDisposed();
				SetInfoCore(info);
			}

			protected virtual void SetInfoCore(Rebex.IO.FJ info)
			{
				// Applies only the time bits of info; FileHandle adds the length bit. Any failure
				// is rewrapped as an IO error.
				try
				{
					VfsToOriginalFsAdapter.ApplyTimes(Node, info);
				}
				catch (Exception ex)
				{
					SSO.ThrowIoError(ex);
				}
			}

			protected abstract void DisposeCore(bool disposing);
		}

		private class DirectoryHandle : NodeHandle, Rebex.IO.RJ, Rebex.IO.WJ
		{
			/// <summary>
			/// Created once in the constructor, so every LN call advances the same enumerator and
			/// the listing cannot be restarted.
			/// </summary>
			readonly IEnumerator<NT> _children;

			public DirectoryHandle(SSO adapter, TT directory, IEnumerable<NT> children) : base(adapter, directory)
			{
				if (directory == null)
				{
					throw new ArgumentNullException("directory");
				}

				if (children == null)
				{
					throw new ArgumentNullException("children");
				}

				this._children = children.GetEnumerator();
			}

			Rebex.IO.FJ Rebex.IO.RJ.LN()
			{
				this.ThrowIfDisposed();

				// Returns null once the enumeration ends, and also for a null child element, which
				// ends the listing early.
				NT child = _children.MoveNext() ? _children.Current : null;
				if (child == null)
				{
					return null;
				}

				Rebex.IO.FJ info = SSO.CreateItemInfo(child);
				return info;
			}

			protected override void DisposeCore(bool disposing)
			{
				_children.Dispose();
			}
		}

		/// <summary>
		/// Manages access to an opened file node and tracks whether its content was changed.
		/// </summary>
		private class FileHandle : NodeHandle, Rebex.IO.JJ, Rebex.IO.WJ
		{
			private readonly Rebex.IO.BJ _access;
			private string _originalFilePath;
			private NodeContent _content;
			/// <summary>
			/// Set by every write before the bytes reach the stream and cleared by SaveChanges;
			/// DisposeCore saves only while it is set.
			/// </summary>
			private bool _isModified;

			public FileHandle(SSO adapter, XT fileNode, string originalFilePath, NodeContent content, Rebex.IO.BJ access) : base(adapter, fileNode)
			{
				if (fileNode == null)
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

				OriginalFilePath = originalFilePath;
				Content = content;
				this._isModified = false;
				this._access = access;
			}

			public string OriginalFilePath
			{
				get
				{
					return _originalFilePath;
				}

				private set
				{
					_originalFilePath = value;
				}
			}

			public NodeContent Content
			{
				get
				{
					return _content;
				}

				private set
				{
					_content = value;
				}
			}

			long Rebex.IO.JJ.JN(Rebex.IO.CJ origin, long offset)
			{
				try
				{
					var seekOrigin = TDW.Q(origin);
					// The seek moves the stream of Content, so the reads and writes that follow
					// continue from the new position.
					return Content.GetStream().Seek(offset, seekOrigin);
				}
				catch (Exception ex)
				{
					throw OJ.OT((MJ)5, ex);
				}
			}

			int Rebex.IO.JJ.ON(byte[] buffer, int offset, int count)
			{
				// BU.M and LJ.BN run outside the try, so their exceptions are not wrapped as read
				// errors.
				BU.M(buffer, offset, count);
				LJ.BN(this._access);

				try
				{
					return Content.GetStream().Read(buffer, offset, count);
				}
				catch (Exception ex)
				{
					throw OJ.OT((MJ)7, ex);
				}
			}

			void Rebex.IO.JJ.WN(byte[] buffer, int offset, int count)
			{
				BU.M(buffer, offset, count);
				LJ.GN(this._access);

				try
				{
					// Marked before the write, so even a write that fails partway makes
					// DisposeCore save the content.
					MarkModified();
					Content.GetStream().Write(buffer, offset, count);
				}
				catch (FileSystemIsReadOnlyException ex)
				{
					SSO.ThrowAccessDenied(ex);
				}
				catch (Exception ex)
				{
					throw OJ.OT((MJ)6, ex);
				}
			}

			protected override void SetInfoCore(Rebex.IO.FJ info)
			{
				// The base applies the times first. Then, if bit 8 is set, the stream is resized
				// to info.M and SaveChanges runs at once instead of waiting for dispose.
				base.SetInfoCore(info);

				try
				{
					if (VfsToOriginalFsAdapter.HasLength(info))
					{
						Content.GetStream().SetLength(info.M);
						SaveChanges();
					}
				}
				catch (Exception ex)
				{
					SSO.ThrowIoError(ex);
				}
			}

			protected override void DisposeCore(bool disposing)
			{
				// Stores !disposing under this key, so a call with disposing false is recorded as
				// true. Content is disposed last because SaveChanges still reads its stream.
				SetCloseErrorFlag(!disposing);
				if (_isModified)
				{
					SaveChanges();
				}

				this.Content.Dispose();
			}

			private void SaveChanges()
			{
				SSO adapter = VfsToOriginalFsAdapter;
				if (adapter.EnableDuplicateStreamsBehavior)
				{
					// Rewinds to 0 so IH receives the whole content from its start, not from the
					// last read or write position.
					Content.GetStream().Position = 0;
					NT saved = adapter.VfsProvider.IH(Node, Content);
				}

				// Cleared even when the flag is off and nothing was written, so a later dispose
				// does not repeat the save.
				this.ClearModified();
			}

			private void SetCloseErrorFlag(bool failed)
			{
				this.Content.V["DetectedLastErrorInFsHandleClose"] = failed;
			}

			private void MarkModified()
			{
				_isModified = true;
			}

			private void ClearModified()
			{
				_isModified = false;
			}
		}

	}
}
