/*
 * Wraps a provider so that each overridden operation, including the two property getters, runs
 * while holding a lock on one private object and then delegates unchanged to the base
 * implementation. Reads, writes, two-node operations and the keyed get and set all share that
 * lock, so no two of these overridden calls overlap when made through the same instance. The lock
 * belongs to the instance: jxuhs builds a new wrapper with its own lock object, so calls through
 * two different wrappers do not exclude each other.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;

namespace kgduy
{
	internal class SynchronizedFileSystemProvider : lovzg
	{
		/// <summary>
		/// Created in the constructor and never exposed, so only this class's overrides lock on it.
		/// Being readonly, the same object guards every call for the instance's lifetime.
		/// </summary>
		private readonly object syncRoot;

		/// <summary>
		/// The getters take the lock too, so reading a property cannot interleave with a running
		/// operation on the same instance.
		/// </summary>
		public override xgefa snfmi
		{
			get
			{
				lock (this.syncRoot)
				{
					return base.snfmi;
				}
			}
		}

		public override string tmvnh
		{
			get
			{
				lock (this.syncRoot)
				{
					return base.tmvnh;
				}
			}
		}

		public SynchronizedFileSystemProvider(szxyx vfsProvider)
			: base(vfsProvider)
		{
			this.syncRoot = new object();
		}

		public override foclg mrkpx(foclg node, foclg targetNode)
		{
			// Operations with two nodes hold the single lock for the whole call, so no other
			// locked call on this instance runs between handling the source and the target.
			lock (this.syncRoot)
			{
				return base.mrkpx(node, targetNode);
			}
		}

		public override foclg godyl(knssf path, foclg targetNode)
		{
			lock (this.syncRoot)
			{
				return base.godyl(path, targetNode);
			}
		}

		public override foclg vxmeo(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.vxmeo(path);
			}
		}

		public override TNode egxkh<TNode>(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.egxkh<TNode>(path);
			}
		}

		public override foclg rljcp(foclg node, foclg targetNode)
		{
			lock (this.syncRoot)
			{
				return base.rljcp(node, targetNode);
			}
		}

		public override foclg oqgtm(foclg node, knssf path)
		{
			lock (this.syncRoot)
			{
				return base.oqgtm(node, path);
			}
		}

		public override foclg zxgdm(knssf path, foclg targetNode)
		{
			lock (this.syncRoot)
			{
				return base.zxgdm(path, targetNode);
			}
		}

		public override knssf atsih(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.atsih(node);
			}
		}

		public override foclg aihaj(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.aihaj(node);
			}
		}

		public override foclg qhjmm(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.qhjmm(path);
			}
		}

		public override bool retty(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.retty(node);
			}
		}

		public override bool bwtbu(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.bwtbu(path);
			}
		}

		/// <summary>
		/// The lock covers only the call that returns the sequence; it is released on return, so a
		/// caller enumerating the result afterwards does so outside this lock.
		/// </summary>
		public override IEnumerable<TNode> vefip<TNode>(foclg node, NodeType nodeType = NodeType.Any)
		{
			lock (this.syncRoot)
			{
				return base.vefip<TNode>(node, nodeType);
			}
		}

		public override IEnumerable<TNode> vwnpy<TNode>(knssf path, NodeType nodeType = NodeType.Any)
		{
			lock (this.syncRoot)
			{
				return base.vwnpy<TNode>(path, nodeType);
			}
		}

		public override NodeAttributes uejbq(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.uejbq(node);
			}
		}

		public override NodeAttributes nathe(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.nathe(path);
			}
		}

		public override NodeTimeInfo kthbm(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.kthbm(node);
			}
		}

		public override NodeTimeInfo pbuxi(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.pbuxi(path);
			}
		}

		public override long xakqs(foclg node)
		{
			lock (this.syncRoot)
			{
				return base.xakqs(node);
			}
		}

		public override long ejbit(knssf path)
		{
			lock (this.syncRoot)
			{
				return base.ejbit(path);
			}
		}

		/// <summary>
		/// A single lock acquisition spans the whole call for the given set of paths.
		/// </summary>
		public override IEnumerable<foclg> chftc(IEnumerable<knssf> paths)
		{
			lock (this.syncRoot)
			{
				return base.chftc(paths);
			}
		}

		public override IEnumerable<TNode> xqxtv<TNode>(IEnumerable<knssf> paths)
		{
			lock (this.syncRoot)
			{
				return base.xqxtv<TNode>(paths);
			}
		}

		/// <summary>
		/// Pairs with vqumq below: both take the same lock, so a get and a set for an owner and key
		/// never run at the same time through this instance.
		/// </summary>
		public override TObj nvafa<TObj>(object owner, string key)
		{
			lock (this.syncRoot)
			{
				return base.nvafa<TObj>(owner, key);
			}
		}

		public override NodeContent xgviq(foclg node, NodeContentParameters contentParameters)
		{
			lock (this.syncRoot)
			{
				return base.xgviq(node, contentParameters);
			}
		}

		public override NodeContent vqajk(knssf path, NodeContentParameters contentParameters)
		{
			lock (this.syncRoot)
			{
				return base.vqajk(path, contentParameters);
			}
		}

		/// <summary>
		/// These name, context and options methods are serialized with the node operations under
		/// the same lock.
		/// </summary>
		public override sxwyv bequo()
		{
			lock (this.syncRoot)
			{
				return base.bequo();
			}
		}

		public override sxwyv spuxz(string name, sxwyv context, xkjyn options)
		{
			lock (this.syncRoot)
			{
				return base.spuxz(name, context, options);
			}
		}

		public override yzbez fdlbt(string name, sxwyv context, xkjyn options)
		{
			lock (this.syncRoot)
			{
				return base.fdlbt(name, context, options);
			}
		}

		public override daadd jlzhd(string name, sxwyv context, xkjyn options)
		{
			lock (this.syncRoot)
			{
				return base.jlzhd(name, context, options);
			}
		}

		public override foclg jtawi(foclg node, foclg targetNode)
		{
			lock (this.syncRoot)
			{
				return base.jtawi(node, targetNode);
			}
		}

		public override foclg fjxco(knssf path, knssf targetPath)
		{
			lock (this.syncRoot)
			{
				return base.fjxco(path, targetPath);
			}
		}

		public override foclg bzrry(foclg node, knssf targetPath)
		{
			lock (this.syncRoot)
			{
				return base.bzrry(node, targetPath);
			}
		}

		public override foclg vjksr(knssf path, foclg targetNode)
		{
			lock (this.syncRoot)
			{
				return base.vjksr(path, targetNode);
			}
		}

		/// <summary>
		/// Runs under the lock as well, so it never runs alongside any other locked call on this
		/// instance.
		/// </summary>
		public override void khwer(szxyx vfsProvider)
		{
			lock (this.syncRoot)
			{
				base.khwer(vfsProvider);
			}
		}

		/// <summary>
		/// The returned wrapper creates a fresh lock object that is not shared with this one.
		/// </summary>
		public override szxyx jxuhs(szxyx vfsProvider)
		{
			this.fgdeh();
			return new SynchronizedFileSystemProvider(vfsProvider);
		}

		public override foclg txevt(foclg node, string newName)
		{
			lock (this.syncRoot)
			{
				return base.txevt(node, newName);
			}
		}

		public override foclg rgsqv(knssf path, string newName)
		{
			lock (this.syncRoot)
			{
				return base.rgsqv(path, newName);
			}
		}

		public override foclg zgpfl(foclg node, NodeAttributes attributes)
		{
			lock (this.syncRoot)
			{
				return base.zgpfl(node, attributes);
			}
		}

		public override foclg bmznr(knssf path, NodeAttributes attributes)
		{
			lock (this.syncRoot)
			{
				return base.bmznr(path, attributes);
			}
		}

		public override foclg khiqs(foclg node, NodeTimeInfo timeInfo)
		{
			lock (this.syncRoot)
			{
				return base.khiqs(node, timeInfo);
			}
		}

		public override foclg hdrvp(knssf path, NodeTimeInfo timeInfo)
		{
			lock (this.syncRoot)
			{
				return base.hdrvp(path, timeInfo);
			}
		}

		/// <summary>
		/// The stored value is written under the same lock that nvafa uses to read it.
		/// </summary>
		public override void vqumq<TObj>(object owner, string key, TObj value)
		{
			lock (this.syncRoot)
			{
				base.vqumq<TObj>(owner, key, value);
			}
		}

		public override foclg efock(foclg node, NodeContent content)
		{
			lock (this.syncRoot)
			{
				return base.efock(node, content);
			}
		}

		/// <summary>
		/// Path form of efock above, guarded by the same lock.
		/// </summary>
		public override foclg hnhot(knssf path, NodeContent content)
		{
			lock (this.syncRoot)
			{
				return base.hnhot(path, content);
			}
		}
	}
}
