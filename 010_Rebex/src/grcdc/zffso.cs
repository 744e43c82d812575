/*
 * Placeholder provider for detached, lazily built nodes. Apart from bilqk, mikfn, xyofy, ToString
 * and Dispose, every member throws irbrv, so any read, write, lookup or stream request on such a
 * node fails at once. xyofy lets children be added anyway: each parent-and-child pair is queued
 * instead of applied. Dispose then drains the queue and attaches each child to its parent, so
 * disposal is what turns the queued additions into real links.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using grcdc;

namespace grcdc
{
	internal sealed class zffso : ecrjh, vwbjm, xiirb, IDisposable, rsesy
	{
		/// <summary>
		/// Every throwing member uses the same message string, so callers see one error for any
		/// unsupported operation.
		/// </summary>
		public T uvutq<T>(object state, string name)
		{
			throw new irbrv(k.z(3257));
		}

		public void gzszh<T>(object state, string name, T value)
		{
			throw new irbrv(k.z(3257));
		}

		public jzawt uited(string name, jwudm parent, egrue options)
		{
			throw new irbrv(k.z(3257));
		}

		public rojik zapnc(string name, jwudm parent, egrue options)
		{
			throw new irbrv(k.z(3257));
		}

		public jwudm jdqhb(string name, jwudm parent, egrue options)
		{
			throw new irbrv(k.z(3257));
		}

		public string bilqk
		{
			get
			{
				return k.z(4938);
			}
		}

		public qjqcg qbeya
		{
			get
			{
				throw new irbrv(k.z(3257));
			}
		}

		/// <summary>
		/// Free slot for caller data; it is only stored and returned, and never read by this class.
		/// </summary>
		public object mikfn
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}

		public jwudm tbkfn()
		{
			throw new irbrv(k.z(3257));
		}

		public IEnumerable<xtecu> eskhy(IEnumerable<figwy> pats)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu xtlog(figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public bool fqrhg(figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public bool ztxuw(xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		/// <summary>
		/// element is the parent and node the child, which is returned unchanged and stays
		/// unattached until Dispose. For example, two calls that add A then B under directory D
		/// queue (D, A) then (D, B).
		/// </summary>
		public xtecu xyofy(xtecu element, xtecu node)
		{
			this.pendingChildren.Enqueue(Tuple.Create<xtecu, xtecu>(element, node));
			return node;
		}

		public xtecu mretg(figwy path, xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu dcddu(xtecu element, string name)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu wiaol(figwy path, string name)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu tzwuu(xtecu element, xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu xgryr(xtecu element, figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu dxnzj(figwy path, xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu tiwcg(xtecu element, xtecu target)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu cwqzg(figwy path, figwy target)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu fgzis(figwy path, xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu igmnr(xtecu element, figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu exwmd(xtecu element)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu wzovf(figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public crhyx rgmbr(figwy path, itrlf access)
		{
			throw new irbrv(k.z(3257));
		}

		public crhyx rgdwe(xtecu node, itrlf access)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu hkdlv(figwy path, crhyx stream)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu ghmme(xtecu node, crhyx stream)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu bcrdh(xtecu node, jpzxs value)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu rnkim(figwy path, jpzxs value)
		{
			throw new irbrv(k.z(3257));
		}

		public long hzstr(xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public long csmgu(figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public jpzxs eiquc(xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public jpzxs faqsu(figwy path)
		{
			throw new irbrv(k.z(3257));
		}

		public mcied vyxpf(xtecu node)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu vgxjq(xtecu node, mcied value)
		{
			throw new irbrv(k.z(3257));
		}

		public xtecu tcmkf(figwy path, mcied value)
		{
			throw new irbrv(k.z(3257));
		}

		public IEnumerable<TNode> ypgba<TNode>(xtecu parent, zxeln opts = zxeln.All) where TNode : class, xtecu
		{
			throw new irbrv(k.z(3257));
		}

		public IEnumerable<TNode> dmwlp<TNode>(figwy parent, zxeln opts = zxeln.All) where TNode : class, xtecu
		{
			throw new irbrv(k.z(3257));
		}

		public figwy ewynh(xtecu element)
		{
			throw new irbrv(k.z(3257));
		}

		public IEnumerable<TNode> vkcfw<TNode>(IEnumerable<figwy> pats) where TNode : class, xtecu
		{
			throw new irbrv(k.z(3257));
		}

		public TNode nkwnd<TNode>(figwy path) where TNode : class, xtecu
		{
			throw new irbrv(k.z(3257));
		}

		public override string ToString()
		{
			return k.z(3305);
		}

		/// <summary>
		/// Pairs come out first-in first-out, so children are attached in the order they were
		/// added. A second Dispose finds the queue empty and does nothing.
		/// </summary>
		public void Dispose()
		{
			Tuple<xtecu, xtecu> tuple;
			while (this.pendingChildren.TryDequeue(out tuple))
			{
				xtecu element = tuple.Item1;
				xtecu node = tuple.Item2;
				// The stored parent is cast to jwudm; a parent that is not a jwudm throws
				// InvalidCastException here and stops the loop, leaving the remaining pairs
				// queued.
				node.cozfk((jwudm)element);
				// wemla is called only for children whose gpewr returns false after they are
				// attached.
				if (!node.gpewr())
				{
					node.wemla();
				}
			}
		}

		public const string hfift = "Operation on detached (lazy) node is not valid.";

		public const string djvpc = "!!DETACHED!!";

		private const string ProviderName = "VfsDetachedProvider";

		private object tag;

		/// <summary>
		/// A ConcurrentQueue lets xyofy be called from several threads while pairs are still being
		/// drained by Dispose.
		/// </summary>
		private readonly ConcurrentQueue<Tuple<xtecu, xtecu>> pendingChildren = new ConcurrentQueue<Tuple<xtecu, xtecu>>();
	}
}
