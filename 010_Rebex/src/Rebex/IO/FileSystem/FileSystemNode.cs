/*
 * Part of a file-system node class that exposes change, copy and open events and implements copy,
 * delete, existence-check and child-enumeration operations. Path-based overloads split the path
 * with SplitToVirtualAndNative, hand it to the file system returned by fmqoe.SelectFileSystem when
 * IsHandledLocally is false, and otherwise resolve a node with RepelteDorde and call the
 * node-based overload. Node-based overloads pass Helper.Create a validation step, preview
 * arguments, monitor-argument factories, the before/after/failed callbacks, a core delegate and an
 * optional permission check, then Run the result with this node as context.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.IO.FileSystem
{
	abstract partial class FileSystemNode : IFileSystemItem, IFileSystemDiagnostic, INodeEvents, INodeOperations, IDisposable, IFileSystem, INodeResolver, INodeEnumerator, IEquatable<FileSystemNode>
	{
		#region #events: #public

		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeAttributes>>> AttributesChanging
		{
			// Every event accessor in this region goes through AddEventHandler and
			// RemoveEventHandler, each on its own backing field, so subscribing to one event never
			// touches another's handler list.
			add { AddEventHandler(ref fbary, value); }
			remove { RemoveEventHandler(ref fbary, value); }
		}

		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeAttributes>>> AttributesChanged
		{
			add { AddEventHandler(ref rcmah, value); }
			remove { RemoveEventHandler(ref rcmah, value); }
		}

		public event EventHandler<FileSystemPreviewEventArgs<INode>> AttributesChangeFailed
		{
			add { AddEventHandler(ref feeeh, value); }
			remove { RemoveEventHandler(ref feeeh, value); }
		}



		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeTimeInfo>>> TimesChanging
		{
			add { AddEventHandler(ref fouxm, value); }
			remove { RemoveEventHandler(ref fouxm, value); }
		}

		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeTimeInfo>>> TimesChanged
		{
			add { AddEventHandler(ref ljvfy, value); }
			remove { RemoveEventHandler(ref ljvfy, value); }
		}

		public event EventHandler<FileSystemPreviewEventArgs<INode>> TimesChangeFailed
		{
			add { AddEventHandler(ref xjohs, value); }
			remove { RemoveEventHandler(ref xjohs, value); }
		}



		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeType, IEnumerable<INode>>>> Copied
		{
			add { AddEventHandler(ref mcyvt, value); }
			remove { RemoveEventHandler(ref mcyvt, value); }
		}

		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeType, IEnumerable<INode>>>> CopyingFailed
		{
			add { AddEventHandler(ref boeth, value); }
			remove { RemoveEventHandler(ref boeth, value); }
		}



		/// <summary>
		/// An event triggered before the node's content is opened.
		/// </summary>
		public event EventHandler<FileSystemPreviewEventArgs<Tuple<INode, NodeContentParameters>>> Opening
		{
			add { AddEventHandler(ref smttq, value); }
			remove { RemoveEventHandler(ref smttq, value); }
		}

		/// <summary>
		/// An event triggered when the node's content is opened.
		/// </summary>
		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeContentParameters, NodeContent>>> Opened
		{
			add { AddEventHandler(ref xarwn, value); }
			remove { RemoveEventHandler(ref xarwn, value); }
		}

		/// <summary>
		/// An event triggered when opening node's content fails.
		/// </summary>
		public event EventHandler<FileSystemMonitorEventArgs<Tuple<INode, NodeContentParameters, NodeContent>>> OpeningFailed
		{
			add { AddEventHandler(ref mrdll, value); }
			remove { RemoveEventHandler(ref mrdll, value); }
		}
		#endregion // #events


		public NodeDiagnostics Diagnostics
		{
			// Created on first read and cached in xcgml; later reads return the same instance
			// until the field is cleared.
			get { return xcgml ?? (xcgml = CreateDiagnostics()); }
		}

		public object UserData
		{
			get { return tytsa; }
			set { tytsa = value; }
		}

		public string Path
		{
			get { return kegpo; }
			private set { kegpo = value; }
		}

		public virtual INode CopyNode(INode sourceNode, INode targetNode)
		{
			// The effective node of the target is the starting result handed to Helper.Create,
			// before CopyNodeCore produces the copied node.
			var initialResult = NodeHelper.GetEffectiveNode(targetNode);
			var result = Helper.Create<INode, INode, INode, INode>
				(initialResult,
				() => ValidateCopy(sourceNode, targetNode),
				new FileSystemPreviewEventArgs<INode>(targetNode),
				x => new FileSystemMonitorEventArgs<INode>(x),
				x => x.Value,
				x => new FileSystemMonitorEventArgs<INode>(x),
				x => x.Value,
				OnNodeCopying,
				OnNodeCopied,
				OnNodeCopyFailed,
				x => CopyNodeCore(sourceNode, x),
				() => CanCopy(sourceNode, targetNode))
				.Run(this);
			return result;
		}

		/// <summary>
		/// Copies the node at <paramref name="sourcePath"/> to <paramref name="targetNode"/>.
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="targetNode"></param>
		public virtual INode CopyNode(AbsolutePath sourcePath, INode targetNode)
		{
			// A root path is rejected before any splitting or routing happens.
			if (sourcePath.IsRoot)
			{
				throw new ArgumentException("parentPath");
			}
			var pathPair = junii.SplitToVirtualAndNative(sourcePath);
			// When the split reports true in Item1, the call restarts with Item2 as the source
			// path instead of resolving the original path.
			if (pathPair.Item1)
			{
				return CopyNode(pathPair.Item2, targetNode);
			}
			if (!IsHandledLocally(sourcePath))
			{
				// Paths not handled here are forwarded whole to the selected file system, which
				// performs the copy itself.
				var selectedFileSystem = fmqoe.SelectFileSystem(sourcePath);
				return selectedFileSystem.CopyNode(sourcePath, targetNode);
			}
			if (CheckParent(sourcePath, targetNode))
			{
				throw new FileSystemException("parentPath and childNode.Parent.Path does not match!");
			}

			INode sourceNode = null;
			// Both scopes are disposed in reverse order when the block exits, even if resolution
			// throws, and are released before the node-based CopyNode runs its own validation and
			// events.
			using (Synchronizer.LockTransactionMembers())
			using (Synchronizer.CreateNativeIoScope())
			{
				// Exceptions from RepelteDorde are routed through the shared handler with this file
				// system as context.
				Helper.ExecuteWithExceptionHandling(this, () => sourceNode = RepelteDorde(sourcePath));
			}
			return CopyNode(sourceNode, targetNode);
		}

		/// <summary>
		/// Removes the node at the specified <paramref name="nodePath"/> from the file system.
		/// </summary>
		/// <param name="nodePath"></param>
		public virtual INode DeleteNode(AbsolutePath nodePath)
		{
			INode node = RepelteDorde(nodePath);
			return DeleteNode(node);
		}

		public virtual INode DeleteNode(INode node)
		{
			var result = Helper.Create<INode, INode, INode, INode>
				(node,
				() => ValidateNode(node),
				new FileSystemPreviewEventArgs<INode>(node),
				x => new FileSystemMonitorEventArgs<INode>(x),
				x => x.Value,
				x => new FileSystemMonitorEventArgs<INode>(x),
				x => x.Value,
				OnNodeDeleting,
				OnNodeDeleted,
				OnNodeDeleteFailed,
				DeleteNodeCore,
				() => CanDelete(node))
				.Run(this);
			return result;
		}

		public virtual bool NodeExists(INode node)
		{
			// The starting result is false; on failure the monitor arguments carry (node, false),
			// on success they carry the value NodeExistsCore returned, and null means no
			// permission check is passed.
			var result = Helper.Create<INode, Tuple<INode, bool>, Tuple<INode, bool>, bool>
				(false,
				() => ValidateNode(node),
				new FileSystemPreviewEventArgs<INode>(node),
				x => new FileSystemMonitorEventArgs<Tuple<INode, bool>>(Tuple.Create(node, false)),
				x => x.Value.Item2,
				exists => new FileSystemMonitorEventArgs<Tuple<INode, bool>>(Tuple.Create(node, exists)),
				x => x.Value.Item2,
				OnNodeExistenceChecking,
				OnNodeExistenceChecked,
				OnNodeExistenceCheckFailed,
				exists => NodeExistsCore(node),
				null)
				.Run(this);
			return result;
		}

		/// <summary>
		/// Determines whether a node exists at the specified <paramref name="nodePath"/>.
		/// </summary>
		/// <param name="nodePath">
		/// An <see cref="AbsolutePath"/> object that represents the path to resolve.
		/// </param>
		public virtual bool NodeExists(AbsolutePath nodePath)
		{
			if (nodePath.IsRoot)
			{
				throw new ArgumentException("nodePath");
			}
			// Only the native half of the split is used for routing and resolution; the first item
			// is ignored here.
			var nativePath = xawax.SplitToVirtualAndNative(nodePath).Item2;
			if (!IsHandledLocally(nativePath))
			{
				return ((IFileSystem)fmqoe.SelectFileSystem(nativePath)).NodeExists(nativePath);
			}
			// When the native path cannot be resolved to a node, the check falls back to
			// NativeNodeExists using the original nodePath rather than nativePath.
			if (!CanRepelteDorde(nativePath))
			{
				return NativeNodeExists(nodePath);
			}
			return NodeExists(RepelteDorde(nativePath));
		}

		/// <summary>
		/// The default type is the value -1 cast to NodeType, passed unchanged to the child filter.
		/// </summary>
		public virtual IEnumerable<TNode> EnumerateNodes<TNode>(AbsolutePath parentPath, NodeType type = (NodeType)(-1))
			where TNode : class, INode
		{
			var parent = RepelteDorde(parentPath);

			// The parent is resolved first, so a path that RepelteDorde cannot resolve fails
			// before any enumeration; children are then filtered by
			// GetChildNodesWithValidPermission.
			return this.GetChildNodesWithValidPermission<TNode>(parent, type);
		}

		/// <summary>
		/// Lock-free subscribe: combine the handler with the last-seen list and store it only if
		/// the field still holds that list. For example, if another thread adds handler B between
		/// the read and the exchange, CompareExchange returns the list containing B, the comparison
		/// fails, and the loop recombines with B so neither handler is lost.
		/// </summary>
		static void AddEventHandler<T>(ref T handlers, T value) where T : Delegate
		{
			T current = handlers;
			T previous;
			do
			{
				previous = current;
				var combined = (T)Delegate.Combine(previous, value);
				current = Interlocked.CompareExchange(ref handlers, combined, previous);
			}
			while (!ReferenceEquals(current, previous));
		}

		/// <summary>
		/// Same compare-and-swap loop as AddEventHandler. Delegate.Remove returns the list
		/// unchanged when value is not present and null when the last handler is removed, so the
		/// field can end up null.
		/// </summary>
		static void RemoveEventHandler<T>(ref T handlers, T value) where T : Delegate
		{
			T current = handlers;
			T previous;
			do
			{
				previous = current;
				var remaining = (T)Delegate.Remove(previous, value);
				current = Interlocked.CompareExchange(ref handlers, remaining, previous);
			}
			while (!ReferenceEquals(current, previous));
		}
	}
}
