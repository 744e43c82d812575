/*
 * Serializes access to a file system by running every EZM operation it overrides inside a lock
 * that belongs to this instance. Each public override hands a lambda to Synchronized, which calls
 * XEE, takes the lock and runs the lambda. Each lambda calls a private helper that forwards the
 * same arguments to the base implementation, so results and exceptions come back unchanged.
 * Operations with no result are adapted by returning null. Wrap is the one override that takes no
 * lock: it builds a fresh PNM with a lock of its own.
 */
using System.Collections.Generic;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// File system wrapper that serializes all operations using a single lock.
	/// </summary>
	internal class PNM : EZM
	{
		/// <summary>
		/// Created once per instance and never exposed, so only this instance's overrides lock on
		/// it. Two PNM objects wrapping the same root therefore do not exclude each other.
		/// </summary>
		private readonly object lockObject;

		#region Construction

		/// <summary>
		/// Contructs a new file system and assigns the root node.
		/// </summary>
		/// <param name="fileSystemRoot">Root of file system.</param>
		public PNM(QWN fileSystemRoot)
			: base(fileSystemRoot)
		{
			// Created in the constructor because the field is readonly, so it is set before any
			// override can run and is never swapped while a lock is held.
			lockObject = new object();
		}

		#endregion

		#region FileSystem overrides

		#region Synchronized

		/// <inheritdoc />
		public override JN Root => Synchronized(() => VCE());
		/// <inheritdoc />
		public override string Protocol => Synchronized(() => JCE());

		#region directory operations

		/// <inheritdoc />
		public override HN CreateDirectory(HN target, HN parent)
			=> Synchronized(() => BCE(target, parent));

		/// <inheritdoc />
		public override HN CreateDirectory(RN target, HN parent)
			=> Synchronized(() => PTE(target, parent));

		/// <inheritdoc />
		public override HN CreateDirectory(RN target)
			=> Synchronized(() => ETE(target));

		/// <inheritdoc />
		public override N CreateDirectory<N>(RN target)
			=> Synchronized(() => ZTE<N>(target));

		/// <inheritdoc />
		public override HN Rename(HN target, HN name)
			=> Synchronized(() => GTE(target, name));

		/// <inheritdoc />
		public override HN Rename(HN target, RN name)
			=> Synchronized(() => NTE(target, name));

		/// <inheritdoc />
		public override HN Rename(RN target, HN name)
			=> Synchronized(() => MTE(target, name));

		/// <inheritdoc />
		public override RN GetParentPath(HN node)
			=> Synchronized(() => YTE(node));

		/// <inheritdoc />
		public override HN GetParent(HN node)
			=> Synchronized(() => UTE(node));

		/// <inheritdoc />
		public override HN GetParent(RN node)
		=> Synchronized(() => ITE(node));

		/// <inheritdoc />
		public override bool Delete(HN target)
			=> Synchronized(() => HTE(target));

		/// <inheritdoc />
		public override bool Delete(RN target)
			=> Synchronized(() => XTE(target));

		#endregion

		#region directory listing and search operations

		/// <inheritdoc />
		public override IEnumerable<N> GetNodes<N>(HN parent, NodeType type = NodeType.Any)
			=> Synchronized(() => FTE<N>(parent, type));

		/// <inheritdoc />
		public override IEnumerable<N> GetNodes<N>(RN parentPath, NodeType type = NodeType.Any)
			=> Synchronized(() => KTE<N>(parentPath, type));

		#endregion

		#region metadata

		/// <inheritdoc />
		public override NodeAttributes GetAttributes(HN target)
			=> Synchronized(() => STE(target));

		/// <inheritdoc />
		public override NodeAttributes GetAttributes(RN target)
			=> Synchronized(() => QTE(target));

		/// <inheritdoc />
		public override NodeTimeInfo GetTimeInfo(HN target)
			=> Synchronized(() => WTE(target));

		/// <inheritdoc />
		public override NodeTimeInfo GetTimeInfo(RN target)
			=> Synchronized(() => ATE(target));

		/// <inheritdoc />
		public override long GetLength(HN target)
			=> Synchronized(() => LTE(target));

		/// <inheritdoc />
		public override long GetLength(RN target)
			=> Synchronized(() => OTE(target));

		/// <inheritdoc />
		public override IEnumerable<HN> CreateDirectories(IEnumerable<RN> targets)
			=> Synchronized(() => DTE(targets));

		/// <inheritdoc />
		public override IEnumerable<N> CreateDirectories<N>(IEnumerable<RN> targets)
			=> Synchronized(() => CTE<N>(targets));

		#endregion

		#region extension methods

		/// <inheritdoc />
		public override N GetExtension<N>(object target, string extensionName)
			=> Synchronized(() => TTE<N>(target, extensionName));

		#endregion

		#region file operations

		#region content

		/// <inheritdoc />
		public override NodeContent GetContent(HN target, NodeContentParameters parameters)
		=> Synchronized(() => VTE(target, parameters));

		/// <inheritdoc />
		public override NodeContent GetContent(RN target, NodeContentParameters parameters)
			=> Synchronized(() => RTE(target, parameters));

		#endregion

		#endregion

		#region factory methods

		/// <inheritdoc />
		public override XN GetNodeBuilder() => Synchronized(() => BTE());

		/// <inheritdoc />
		public override XN CreateDirectoryInfo(string path, XN source, EN context)
			=> Synchronized(() => PVE(path, source, context));

		/// <inheritdoc />
		public override FN CreateFileInfo(string path, XN source, EN context)
			=> Synchronized(() => EVE(path, source, context));

		/// <inheritdoc />
		public override KN CreateInfo(string path, XN source, EN context)
			=> Synchronized(() => ZVE(path, source, context));

		#endregion

		#region node and content setters

		/// <inheritdoc />
		public override HN Copy(HN source, HN destination)
			=> Synchronized(() => GVE(source, destination));

		/// <inheritdoc />
		public override HN Copy(RN source, RN destination)
			=> Synchronized(() => NVE(source, destination));

		/// <inheritdoc />
		public override HN Copy(HN source, RN destination)
			=> Synchronized(() => MVE(source, destination));

		/// <inheritdoc />
		public override HN Copy(RN source, HN destination)
			=> Synchronized(() => YVE(source, destination));

		/// <inheritdoc />
		public override void Move(QWN target)
		{
			// Synchronized needs a result type, so the void Move is run as a Func<object> that
			// returns null. The explicit <object> is required because a lambda whose only return
			// is null gives the compiler no type to infer.
			Synchronized<object>(() =>
			{
				// Runs while the lock is held, so another thread's call through this instance
				// cannot interleave with the move.
				UVE(target);
				// The null is a placeholder for the generic signature and Move discards it.
				return null;
			});
		}

		/// <inheritdoc />
		public override QWN Wrap(QWN fileSystemRoot)
		{
			// XEE is called here as in Synchronized, but no lock is taken because nothing on this
			// instance is read or changed.
			XEE();
			// The new wrapper creates its own lockObject. Calls made through it are serialized
			// among themselves but not with calls made through this instance.
			return new PNM(fileSystemRoot);
		}

		/// <inheritdoc />
		public override HN SetName(HN target, string value)
			=> Synchronized(() => IVE(target, value));

		/// <inheritdoc />
		public override HN SetName(RN target, string value)
			=> Synchronized(() => HVE(target, value));

		/// <inheritdoc />
		public override HN SetAttributes(HN target, NodeAttributes attributes)
			=> Synchronized(() => XVE(target, attributes));

		/// <inheritdoc />
		public override HN SetAttributes(RN target, NodeAttributes attributes)
			=> Synchronized(() => FVE(target, attributes));

		/// <inheritdoc />
		public override HN SetTimeInfo(HN target, NodeTimeInfo timeInfo)
			=> Synchronized(() => KVE(target, timeInfo));

		/// <inheritdoc />
		public override HN SetTimeInfo(RN target, NodeTimeInfo timeInfo)
			=> Synchronized(() => SVE(target, timeInfo));

		/// <inheritdoc />
		public override void SetExtension<N>(object target, string extensionName, N extension)
		{
			// Same adaptation as Move: the void call is wrapped as Func<object> returning null, so
			// the base SetExtension runs under the lock.
			Synchronized<object>(() =>
			{
				// N is passed on explicitly so the base generic SetExtension is called with the
				// caller's type argument, not one inferred from the boxed value.
				QVE(target, extensionName, extension);
				// The returned null is discarded by the void override.
				return null;
			});
		}

		/// <inheritdoc />
		public override HN SetContent(HN target, NodeContent content)
			=> Synchronized(() => WVE(target, content));

		/// <inheritdoc />
		public override HN SetContent(RN target, NodeContent content)
			=> Synchronized(() => AVE(target, content));

		#endregion

		#endregion

		#region Synchronization

		/// <summary>
		/// The single entry point for locking. Every override except Wrap goes through here, so the
		/// order is always XEE first, then the lock, then the body. A body that throws still
		/// releases the lock, and its exception reaches the caller unchanged.
		/// </summary>
		private N Synchronized<N>(System.Func<N> body)
		{
			// Called before the lock is taken, so XEE runs even while another thread holds the
			// lock and is not serialized with the body.
			XEE();
			// A C# lock is re-entrant on the same thread. If a base implementation calls another
			// virtual member of this object, it passes back through Synchronized and XEE without
			// deadlocking. The lock covers only the call itself: a sequence or NodeContent that is
			// returned is used by the caller after the lock has been released.
			lock (lockObject)
			return body();
		}

		/// <inheritdoc cref="EZM.Root" />
		private JN TCE() => base.Root;
		/// <inheritdoc cref="EZM.Root" />
		private JN VCE() => TCE();
		/// <inheritdoc cref="EZM.Protocol" />
		private string RCE() => base.Protocol;
		/// <inheritdoc cref="EZM.Protocol" />
		private string JCE() => RCE();
		/// <inheritdoc cref="EZM.CreateDirectory(HN, HN)" />
		private HN BCE(HN target, HN parent) => base.CreateDirectory(target, parent);
		/// <inheritdoc cref="EZM.CreateDirectory(RN, HN)" />
		private HN PTE(RN target, HN parent) => base.CreateDirectory(target, parent);
		/// <inheritdoc cref="EZM.CreateDirectory(RN)" />
		private HN ETE(RN target) => base.CreateDirectory(target);
		/// <inheritdoc cref="EZM.CreateDirectory{N}(RN)" />
		private N ZTE<N>(RN target)
			where N : class, HN
		{
			// The helper restates the class, HN constraint so N can be passed to the generic base
			// CreateDirectory. The lambda in the public override reaches the base method only
			// through this helper.
			return base.CreateDirectory<N>(target);
		}
		/// <inheritdoc cref="EZM.Rename(HN, HN)" />
		private HN GTE(HN target, HN destination) => base.Rename(target, destination);
		/// <inheritdoc cref="EZM.Rename(HN, RN)" />
		private HN NTE(HN target, RN destination) => base.Rename(target, destination);
		/// <inheritdoc cref="EZM.Rename(RN, HN)" />
		private HN MTE(RN target, HN destination) => base.Rename(target, destination);
		/// <inheritdoc cref="EZM.GetParentPath(HN)" />
		private RN YTE(HN node) => base.GetParentPath(node);
		/// <inheritdoc cref="EZM.GetParent(HN)" />
		private HN UTE(HN node) => base.GetParent(node);
		/// <inheritdoc cref="EZM.GetParent(RN)" />
		private HN ITE(RN node) => base.GetParent(node);
		/// <inheritdoc cref="EZM.Delete(HN)" />
		private bool HTE(HN target) => base.Delete(target);
		/// <inheritdoc cref="EZM.Delete(RN)" />
		private bool XTE(RN target) => base.Delete(target);
		/// <inheritdoc cref="EZM.GetNodes{N}(HN, NodeType)" />
		private IEnumerable<N> FTE<N>(HN parent, NodeType type)
			where N : class, HN
		{
			// Only the call that produces the sequence is under the lock. If the base returns a
			// lazily evaluated enumerable, the caller's later enumeration runs outside it.
			return base.GetNodes<N>(parent, type);
		}

		/// <inheritdoc cref="EZM.GetNodes{N}(RN, NodeType)" />
		private IEnumerable<N> KTE<N>(RN parentPath, NodeType type)
			where N : class, HN
		{
			// Path-based counterpart of FTE with the same constraint and the same limit: the lock
			// ends once the sequence object has been returned.
			return base.GetNodes<N>(parentPath, type);
		}
		/// <inheritdoc cref="EZM.GetAttributes(HN)" />
		private NodeAttributes STE(HN target) => base.GetAttributes(target);
		/// <inheritdoc cref="EZM.GetAttributes(RN)" />
		private NodeAttributes QTE(RN target) => base.GetAttributes(target);
		/// <inheritdoc cref="EZM.GetTimeInfo(HN)" />
		private NodeTimeInfo WTE(HN target) => base.GetTimeInfo(target);
		/// <inheritdoc cref="EZM.GetTimeInfo(RN)" />
		private NodeTimeInfo ATE(RN target) => base.GetTimeInfo(target);
		/// <inheritdoc cref="EZM.GetLength(HN)" />
		private long LTE(HN target) => base.GetLength(target);
		/// <inheritdoc cref="EZM.GetLength(RN)" />
		private long OTE(RN target) => base.GetLength(target);
		/// <inheritdoc cref="EZM.CreateDirectories(IEnumerable{RN})" />
		private IEnumerable<HN> DTE(IEnumerable<RN> targets) => base.CreateDirectories(targets);
		/// <inheritdoc cref="EZM.CreateDirectories{N}(IEnumerable{RN})" />
		private IEnumerable<N> CTE<N>(IEnumerable<RN> targets)
			where N : class, HN
		{
			// The targets sequence is handed to the base as is, so it is read while the lock is
			// held only if the base reads it before returning. The returned sequence follows the
			// same lock scope as GetNodes.
			return base.CreateDirectories<N>(targets);
		}
		/// <inheritdoc cref="EZM.GetExtension{N}(object, string)" />
		private N TTE<N>(object target, string extensionName) => base.GetExtension<N>(target, extensionName);
		/// <inheritdoc cref="EZM.GetContent(HN, NodeContentParameters)" />
		private NodeContent VTE(HN target, NodeContentParameters parameters) => base.GetContent(target, parameters);
		/// <inheritdoc cref="EZM.GetContent(RN, NodeContentParameters)" />
		private NodeContent RTE(RN target, NodeContentParameters parameters) => base.GetContent(target, parameters);
		/// <inheritdoc cref="EZM.GetNodeBuilder()" />
		private XN JTE() => base.GetNodeBuilder();
		/// <inheritdoc cref="EZM.GetNodeBuilder()" />
		private XN BTE() => JTE();
		/// <inheritdoc cref="EZM.CreateDirectoryInfo(string, XN, EN)" />
		private XN PVE(string path, XN source, EN context) => base.CreateDirectoryInfo(path, source, context);
		/// <inheritdoc cref="EZM.CreateFileInfo(string, XN, EN)" />
		private FN EVE(string path, XN source, EN context) => base.CreateFileInfo(path, source, context);
		/// <inheritdoc cref="EZM.CreateInfo(string, XN, EN)" />
		private KN ZVE(string path, XN source, EN context) => base.CreateInfo(path, source, context);
		/// <inheritdoc cref="EZM.Copy(HN, HN)" />
		private HN GVE(HN target, HN destination) => base.Copy(target, destination);
		/// <inheritdoc cref="EZM.Copy(RN, RN)" />
		private HN NVE(RN target, RN destination) => base.Copy(target, destination);
		/// <inheritdoc cref="EZM.Copy(HN, RN)" />
		private HN MVE(HN target, RN destination) => base.Copy(target, destination);
		/// <inheritdoc cref="EZM.Copy(RN, HN)" />
		private HN YVE(RN target, HN destination) => base.Copy(target, destination);
		/// <inheritdoc cref="EZM.Move(QWN)" />
		private void UVE(QWN target) => base.Move(target);
		/// <inheritdoc cref="EZM.SetName(HN, string)" />
		private HN IVE(HN target, string value) => base.SetName(target, value);
		/// <inheritdoc cref="EZM.SetName(RN, string)" />
		private HN HVE(RN target, string value) => base.SetName(target, value);
		/// <inheritdoc cref="EZM.SetAttributes(HN, NodeAttributes)" />
		private HN XVE(HN target, NodeAttributes attributes) => base.SetAttributes(target, attributes);
		/// <inheritdoc cref="EZM.SetAttributes(RN, NodeAttributes)" />
		private HN FVE(RN target, NodeAttributes attributes) => base.SetAttributes(target, attributes);
		/// <inheritdoc cref="EZM.SetTimeInfo(HN, NodeTimeInfo)" />
		private HN KVE(HN target, NodeTimeInfo timeInfo) => base.SetTimeInfo(target, timeInfo);
		/// <inheritdoc cref="EZM.SetTimeInfo(RN, NodeTimeInfo)" />
		private HN SVE(RN target, NodeTimeInfo timeInfo) => base.SetTimeInfo(target, timeInfo);
		/// <inheritdoc cref="EZM.SetExtension{N}(object, string, N)" />
		private void QVE<N>(object target, string extensionName, N extension) => base.SetExtension<N>(target, extensionName, extension);
		/// <inheritdoc cref="EZM.SetContent(HN, NodeContent)" />
		private HN WVE(HN target, NodeContent content) => base.SetContent(target, content);
		/// <inheritdoc cref="EZM.SetContent(RN, NodeContent)" />
		private HN AVE(RN target, NodeContent content) => base.SetContent(target, content);

		#endregion

		#endregion
	}
}
