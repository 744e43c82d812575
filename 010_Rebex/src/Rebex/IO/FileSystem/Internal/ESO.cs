/*
 * Wraps an inner file system and refuses changing operations by throwing
 * FileSystemIsReadOnlyException with the MK message. Create, delete, set-content, make-directory
 * and make-link calls ask the PSO behavior's predicates and forward to base.PEN only when the
 * predicate returns false; copy, move, rename, attribute, time and AH calls throw in every case.
 * Opening content through QH is refused when the requested access includes write. The constructor
 * subscribes handlers on base.PEN and DC removes them, so changes raised there are vetoed with the
 * same predicates. YF wraps another file system with a copy of the current behavior.
 */
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Specifies a virtual file system that denies modifying operations.
	/// </summary>
	/// <remarks><seealso cref="FileSystemIsReadOnlyException"/></remarks>
	/// <exclude/>
	internal partial class ESO
		: NYO
	{
		/// <summary>
		/// Error message used when the virtual file system denies performing the operation.
		/// </summary>
		public const string MK = "Operation is not supported on read-only file system.";

		/// <summary>
		/// Read at call time by every check and event handler, so the value left after construction
		/// decides what is allowed.
		/// </summary>
		private readonly PSO behavior;

		/// <summary>
		/// Initializes a new instance of the read-only virtual file system by an existing file system.
		/// </summary>
		/// <param name="innerFileSystem">Existing file system.</param>
		public ESO(IVO innerFileSystem)
			: base(innerFileSystem)
		{
			// PSO.C is one shared instance whose predicates all return true, so with this
			// constructor every checked operation is refused.
			behavior = PSO.C;
			// Subscribing happens only here; the two-argument constructor chains to this one, so
			// handlers are attached once per instance.
			SubscribeEvents();
		}

		/// <summary>
		/// Initializes a new instance of the decorating behavior file system by an existing file system.
		/// </summary>
		/// <param name="innerFileSystem">Existing file system.</param>
		/// <param name="decoratorBehavior">The decorator behavior.</param>
		public ESO(IVO innerFileSystem, PSO decoratorBehavior)
			: this(innerFileSystem)
		{
			// Runs after the chained constructor has already subscribed. The handlers read the
			// field when they fire, so they see this replacement. A null argument falls back to
			// the deny-all default.
			behavior = decoratorBehavior ?? PSO.C;
		}

		#region ISRC

		/// <inheritdoc />
		public override NT EH(NT parentDirInfo, NT nodeInfo)
		{
			XNN();
			// Passes the parent's XX path first and the new node's info second, matching the order
			// CreateProhibited takes.
			CheckCreate(parentDirInfo.XX, nodeInfo);
			return ((DT)base.PEN).EH(parentDirInfo, nodeInfo);
		}

		#endregion

		#region MUC

		/// <inheritdoc />
		public override NT EH(NJ parentDirPath, NT nodeInfo)
		{
			XNN();
			CheckCreate(parentDirPath, nodeInfo);
			return ((DT)base.PEN).EH(parentDirPath, nodeInfo);
		}

		/// <inheritdoc />
		public override NT MH(NT parentDirInfo, NT nodeToCopyInfo)
		{
			XNN();
			// Copy overloads never consult the behavior, so even a permissive PSO cannot enable
			// copying.
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT MH(NT parentDirInfo, NJ nodeToCopyPath)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT MH(NJ parentDirPath, NT nodeToCopyInfo)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT ZH(NT parentDirInfo, NT nodeToMoveInfo)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT ZH(NJ parentDirPath, NJ nodeToMovePath)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT ZH(NJ parentDirPath, NT nodeToMoveInfo)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT ZH(NT parentDirInfo, NJ nodeToMovePath)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT YH(NT nodeToRemoveInfo)
		{
			XNN();
			// Only the node's XX path is given to DeleteProhibited; the forwarded call receives
			// the original info object.
			CheckDelete(nodeToRemoveInfo.XX);
			return ((DT)base.PEN).YH(nodeToRemoveInfo);
		}

		/// <inheritdoc />
		public override NT YH(NJ nodeToRemovePath)
		{
			XNN();
			CheckDelete(nodeToRemovePath);
			return ((DT)base.PEN).YH(nodeToRemovePath);
		}

		/// <inheritdoc />
		public override NT FH(NT nodeToBeRenamedInfo, string newName)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT FH(NJ nodeToBeRenamedPath, string newName)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT SH(NT nodeInfo, NodeAttributes newAttributes)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT SH(NJ nodePath, NodeAttributes newAttributes)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT XU(NT nodeInfo, NodeTimeInfo newTimeInfo)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT XU(NJ nodePath, NodeTimeInfo newTimeInfo)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override void AH<D>(object node, string name, D value)
		{
			XNN();
			throw new FileSystemIsReadOnlyException(MK);
		}

		/// <inheritdoc />
		public override NT IH(NT fileInfo, NodeContent nodeContent)
		{
			XNN();
			// The predicate sees the target path and the new content before anything reaches the
			// inner file system.
			CheckSetContent(fileInfo.XX, nodeContent);
			return ((DT)base.PEN).IH(fileInfo, nodeContent);
		}

		/// <inheritdoc />
		public override NT IH(NJ filePath, NodeContent nodeContent)
		{
			XNN();
			CheckSetContent(filePath, nodeContent);
			return ((DT)base.PEN).IH(filePath, nodeContent);
		}

		#endregion

		#region IN

		/// <inheritdoc />
		public override TT HH(string protocolSchema, TT directoryInfo, MN parameters)
		{
			XNN();
			// The directory and link predicates take no arguments, so they allow or deny every
			// such request alike.
			if (behavior.MakeDirectoryProhibited())
			{
				throw new FileSystemIsReadOnlyException(MK);
			}

			return ((IN)base.PEN).HH(protocolSchema, directoryInfo, parameters);
		}

		/// <inheritdoc />
		public override XT RH(string protocolSchema, TT locationToLinkDirectoryInfo, MN parameters)
		{
			XNN();
			if (behavior.MakeLinkProhibited())
			{
				throw new FileSystemIsReadOnlyException(MK);
			}

			return ((IN)base.PEN).RH(protocolSchema, locationToLinkDirectoryInfo, parameters);
		}

		/// <inheritdoc />
		public override OT VH(string protocolSchema, TT locationToLinkFileInfo, MN parameters)
		{
			XNN();
			if (behavior.MakeLinkProhibited())
			{
				throw new FileSystemIsReadOnlyException(MK);
			}

			return ((IN)base.PEN).VH(protocolSchema, locationToLinkFileInfo, parameters);
		}

		#endregion

		#region IVO

		/// <inheritdoc />
		public override IVO YF(IVO fileSystem)
		{
			XNN();
			// PSO's copy constructor copies the five delegate references, so setting a predicate
			// on the new wrapper's behavior leaves this wrapper unchanged.
			var newBehavior = new PSO(behavior);
			return new ESO(fileSystem, newBehavior);
		}

		/// <inheritdoc />
		public override NodeContent QH(NT locationInfo, NodeContentParameters requestedFlushMode)
		{
			XNN();
			CheckContentAccess(requestedFlushMode);
			return base.QH(locationInfo, requestedFlushMode).Z();
		}

		private static void CheckContentAccess(NodeContentParameters parameters)
		{
			if (IsWriteAccess(parameters))
			{
				throw new FileSystemIsReadOnlyException(MK);
			}
		}

		private static bool IsWriteAccess(NodeContentParameters parameters)
		{
			// FileAccess is a flag set: Read is 1, Write is 2 and ReadWrite is 3. ReadWrite &
			// Write gives 2, so ReadWrite is refused just like Write, while Read gives 0 and
			// passes.
			return (parameters.AccessType & System.IO.FileAccess.Write) == System.IO.FileAccess.Write;
		}

		/// <inheritdoc />
		public override NodeContent QH(NJ locationPath, NodeContentParameters requestedFlushMode)
		{
			CheckContentAccess(requestedFlushMode);
			return base.QH(locationPath, requestedFlushMode).Z();
		}

		#endregion

		#region nonpublic members

		/// <exclude/>
		protected override void DC(bool disposing)
		{
			// Handlers are removed only when disposing is true; base.DC is called only on that
			// path too.
			if (disposing)
			{
				UnsubscribeEvents();
				base.DC(disposing);
			}
		}

		private void CheckSetContent(NJ filePath, NodeContent nodeContent)
		{
			if (behavior.SetContentProhibited(filePath, nodeContent))
			{
				throw new FileSystemIsReadOnlyException(MK);
			}
		}

		private void CheckDelete(NJ nodePath)
		{
			if (behavior.DeleteProhibited(nodePath))
			{
				throw new FileSystemIsReadOnlyException(MK);
			}
		}

		/// <summary>
		/// The second parameter receives the node being created, not its parent, in both EH
		/// overloads.
		/// </summary>
		private void CheckCreate(NJ nodePath, NT parentDirectoryInfo)
		{
			if (behavior.CreateProhibited(nodePath, parentDirectoryInfo))
			{
				throw new FileSystemIsReadOnlyException(MK);
			}
		}

		private void SubscribeEvents()
		{
			// Creation, deletion and content setting are filtered by the behavior predicates; the
			// other six events are refused unconditionally.
			base.PEN.MW += OnNodeCreating;
			base.PEN.JJ += DenyOperation;
			base.PEN.XJ += DenyOperation;
			base.PEN.VJ += OnNodeDeleting;
			base.PEN.QW += DenyOperation;
			base.PEN.CJ += DenyOperation;
			base.PEN.IJ += DenyOperation;
			base.PEN.MJ += DenyOperation;
			base.PEN.HJ += OnContentSetting;
		}

		private void OnNodeDeleting(object sender, VUO<NT> e)
		{
			if (behavior.DeleteProhibited(e.J.XX))
			{
				DenyOperation(sender, e);
			}
		}

		private void OnNodeCreating(object sender, VUO<NT> e)
		{
			// A node with no parent is refused before CreateProhibited is called, so no predicate
			// can allow it.
			if (e.J.ParentNode == null || behavior.CreateProhibited(e.J.ParentNode.XX, e.J))
			{
				DenyOperation(sender, e);
			}
		}

		/// <summary>
		/// The exception leaves the handler, so the code on base.PEN that raised the event receives
		/// it and the operation stops there.
		/// </summary>
		private void DenyOperation(object sender, System.EventArgs e)
		{
			throw new FileSystemIsReadOnlyException(MK);
		}

		private void UnsubscribeEvents()
		{
			base.PEN.MW -= OnNodeCreating;
			base.PEN.JJ -= DenyOperation;
			base.PEN.XJ -= DenyOperation;
			base.PEN.VJ -= OnNodeDeleting;
			base.PEN.QW -= DenyOperation;
			base.PEN.CJ -= DenyOperation;
			base.PEN.IJ -= DenyOperation;
			base.PEN.MJ -= DenyOperation;
			base.PEN.HJ -= OnContentSetting;
		}

		private void OnContentSetting(object sender, VUO<System.Tuple<NT, NodeContent>> e)
		{
			// Item1 is the node whose path is checked; Item2 is the content being written.
			if (behavior.SetContentProhibited(e.J.Item1.XX, e.J.Item2))
			{
				DenyOperation(sender, e);
			}
		}

		#endregion
	}
}
