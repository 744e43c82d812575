/*
 * Serializes calls into the wrapped virtual file system provider. Each overridden property and
 * method sends its base call through RunLocked, which calls seaiw and then runs the base member
 * while holding a monitor owned by this instance. Node-based and path-based variants use that one
 * lock, as do reads, writes and data-key access, so at most one such call runs on a given wrapper
 * at a time. sipbr is the exception: it calls seaiw without taking the lock and wraps the supplied
 * provider in a fresh uyeto.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace hqclv
{
	/// <summary>
	/// Implements a locking wrapper around the virtual file system provider.
	/// Each wrapper instance has its own lock.
	/// </summary>
	internal class uyeto : mwlsu
	{
		/// <summary>
		/// Monitor target for RunLocked. It is private, so no outside code can lock on it, and
		/// readonly, so every call on this wrapper locks the same object.
		/// </summary>
		private readonly object lockObject;

		public uyeto(rryvc vfsProvider)
			: base(vfsProvider)
		{
			// The object is created here, so calls through two different uyeto instances can run
			// at the same time even if both wrap the same provider.
			lockObject = new object();
		}

		public override ilgun xcjal
		{
			// Property getters take the same lock as the methods, so reading xcjal cannot
			// interleave with a modifying call on this wrapper.
			get { return RunLocked(() => base.xcjal); }
		}

		public override string tkioa
		{
			get { return RunLocked(() => base.tkioa); }
		}

		public override rnfrv egeny(rnfrv node, rnfrv targetNode)
		{
			return RunLocked(() => base.egeny(node, targetNode));
		}

		public override rnfrv segfp(tsgfi path, rnfrv node)
		{
			return RunLocked(() => base.segfp(path, node));
		}

		public override rnfrv wnbbd(tsgfi path)
		{
			return RunLocked(() => base.wnbbd(path));
		}

		public override TNode jxqow<TNode>(tsgfi path)
		{
			return RunLocked(() => base.jxqow<TNode>(path));
		}

		public override rnfrv yobny(rnfrv node, rnfrv targetNode)
		{
			return RunLocked(() => base.yobny(node, targetNode));
		}

		public override rnfrv funee(rnfrv node, tsgfi path)
		{
			return RunLocked(() => base.funee(node, path));
		}

		public override rnfrv wtzek(tsgfi path, rnfrv node)
		{
			return RunLocked(() => base.wtzek(path, node));
		}

		public override tsgfi kmhbf(rnfrv node)
		{
			return RunLocked(() => base.kmhbf(node));
		}

		public override rnfrv peqot(rnfrv node)
		{
			return RunLocked(() => base.peqot(node));
		}

		public override rnfrv yrbas(tsgfi path)
		{
			return RunLocked(() => base.yrbas(path));
		}

		public override bool ilzgp(rnfrv node)
		{
			return RunLocked(() => base.ilzgp(node));
		}

		public override bool hdnqr(tsgfi path)
		{
			return RunLocked(() => base.hdnqr(path));
		}

		public override IEnumerable<TNode> qjcrw<TNode>(rnfrv node, NodeType nodeType)
		{
			// The lock covers only the base call that returns the sequence. If that sequence is
			// produced lazily, the caller enumerates it after the lock is released.
			return RunLocked(() => base.qjcrw<TNode>(node, nodeType));
		}

		public override IEnumerable<TNode> jtotr<TNode>(tsgfi path, NodeType nodeType)
		{
			return RunLocked(() => base.jtotr<TNode>(path, nodeType));
		}

		public override NodeAttributes fsgui(rnfrv node)
		{
			return RunLocked(() => base.fsgui(node));
		}

		public override NodeAttributes dciss(tsgfi path)
		{
			return RunLocked(() => base.dciss(path));
		}

		public override NodeTimeInfo gkbyr(rnfrv node)
		{
			return RunLocked(() => base.gkbyr(node));
		}

		public override NodeTimeInfo aorap(tsgfi path)
		{
			return RunLocked(() => base.aorap(path));
		}

		public override long xccgf(rnfrv node)
		{
			return RunLocked(() => base.xccgf(node));
		}

		public override long ekhei(tsgfi path)
		{
			return RunLocked(() => base.ekhei(path));
		}

		public override IEnumerable<rnfrv> wswxx(IEnumerable<tsgfi> paths)
		{
			return RunLocked(() => base.wswxx(paths));
		}

		public override IEnumerable<TNode> gvdvr<TNode>(IEnumerable<tsgfi> paths)
		{
			return RunLocked(() => base.gvdvr<TNode>(paths));
		}

		public override T nifxs<T>(object target, string dataKey)
		{
			return RunLocked(() => base.nifxs<T>(target, dataKey));
		}

		public override NodeContent vwdnv(rnfrv node, NodeContentParameters parameters)
		{
			// The returned NodeContent is used by the caller after RunLocked returns, so that use
			// happens outside the lock.
			return RunLocked(() => base.vwdnv(node, parameters));
		}

		public override NodeContent awtvc(tsgfi path, NodeContentParameters parameters)
		{
			return RunLocked(() => base.awtvc(path, parameters));
		}

		public override hnklq xpcld()
		{
			return RunLocked(() => base.xpcld());
		}

		public override hnklq bwsjg(string name, hnklq parent, ookgy parameters)
		{
			return RunLocked(() => base.bwsjg(name, parent, parameters));
		}

		public override dumvk amtel(string name, hnklq parent, ookgy parameters)
		{
			return RunLocked(() => base.amtel(name, parent, parameters));
		}

		public override gdqil tgfsh(string name, hnklq parent, ookgy parameters)
		{
			return RunLocked(() => base.tgfsh(name, parent, parameters));
		}

		public override rnfrv rlomk(rnfrv node, rnfrv targetNode)
		{
			return RunLocked(() => base.rlomk(node, targetNode));
		}

		public override rnfrv oedyf(tsgfi path, tsgfi targetPath)
		{
			return RunLocked(() => base.oedyf(path, targetPath));
		}

		public override rnfrv cvtqc(rnfrv node, tsgfi targetPath)
		{
			return RunLocked(() => base.cvtqc(node, targetPath));
		}

		public override rnfrv bedge(tsgfi path, rnfrv targetNode)
		{
			return RunLocked(() => base.bedge(path, targetNode));
		}

		public override void pxqgd(rryvc provider)
		{
			// RunLocked needs a Func<T>, so a void member is wrapped in a lambda that returns null
			// typed as object, and the result is discarded.
			RunLocked<object>(() =>
			{
				base.pxqgd(provider);
				return null;
			});
		}

		public override rryvc sipbr(rryvc provider)
		{
			// No lock is taken here. After seaiw runs, the given provider is wrapped in a new
			// uyeto that gets its own lock object instead of sharing this one.
			seaiw();
			return new uyeto(provider);
		}

		public override rnfrv uvxgt(rnfrv node, string name)
		{
			return RunLocked(() => base.uvxgt(node, name));
		}

		public override rnfrv glpxk(tsgfi path, string name)
		{
			return RunLocked(() => base.glpxk(path, name));
		}

		public override rnfrv baibv(rnfrv node, NodeAttributes attributes)
		{
			return RunLocked(() => base.baibv(node, attributes));
		}

		public override rnfrv muztm(tsgfi path, NodeAttributes attributes)
		{
			return RunLocked(() => base.muztm(path, attributes));
		}

		public override rnfrv bwjbx(rnfrv node, NodeTimeInfo timeInfo)
		{
			return RunLocked(() => base.bwjbx(node, timeInfo));
		}

		public override rnfrv sjwcr(tsgfi path, NodeTimeInfo timeInfo)
		{
			return RunLocked(() => base.sjwcr(path, timeInfo));
		}

		public override void uedrr<T>(object target, string dataKey, T value)
		{
			// Uses the same void-to-Func adaptation as pxqgd.
			RunLocked<object>(() =>
			{
				base.uedrr<T>(target, dataKey, value);
				return null;
			});
		}

		public override rnfrv brgac(rnfrv node, NodeContent content)
		{
			return RunLocked(() => base.brgac(node, content));
		}

		public override rnfrv ulciw(tsgfi path, NodeContent content)
		{
			return RunLocked(() => base.ulciw(path, content));
		}

		/// <summary>
		/// Returns func's value while holding the monitor. If func throws, the lock statement
		/// releases the monitor before the exception propagates. C# lock is reentrant on one
		/// thread, so a base call that calls back into another overridden member of this wrapper
		/// re-enters the lock without deadlocking.
		/// </summary>
		private T RunLocked<T>(Func<T> func)
		{
			// seaiw runs before the lock is acquired, so its work is not serialized with other
			// calls on this wrapper.
			seaiw();
			lock (lockObject)
			{
				return func();
			}
		}
	}
}
