/*
 * Implements OGO's five events and its node operations: creating, resolving and deleting nodes,
 * listing children, and reading size, attributes and times. Event handlers are stored through
 * lock-free compare-and-swap helpers. Each node operation packs its arguments into a closure
 * object, creates its per-instance delegate fields on first use, builds a dispatcher with ZBO.N
 * and runs it with Z(this). Most path overloads resolve the path with QG and call the node
 * overload. EH, BH and CH do their own path checks first, and may hand the call to the file system
 * that JW.VN returns.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Base class for virtual file system representation.
	/// </summary>
	internal abstract partial class OGO : IVO, DT, QN, IN, IDisposable, SN, CUO, SVO, IEquatable<OGO>
	{
		/// <summary>
		/// Each event keeps its handlers in its own field (be, bf, bg, bh, bi) and changes it only
		/// through the CAS helpers below, so an add on one thread does not overwrite an add or
		/// remove made at the same time on another.
		/// </summary>
		public event EventHandler<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>> KL
		{
			add { CombineHandler(ref be, value); }
			remove { RemoveHandler(ref be, value); }
		}

		public event EventHandler<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>> RL
		{
			add { CombineHandler(ref bf, value); }
			remove { RemoveHandler(ref bf, value); }
		}

		public event EventHandler<KGO<Tuple<NT, NodeContentParameters>>> HL
		{
			add { CombineHandler(ref bg, value); }
			remove { RemoveHandler(ref bg, value); }
		}

		public event EventHandler<VUO<Tuple<NT, NodeContentParameters, NodeContent>>> UL
		{
			add { CombineHandler(ref bh, value); }
			remove { RemoveHandler(ref bh, value); }
		}

		public event EventHandler<VUO<Tuple<NT, NodeContentParameters, NodeContent>>> BL
		{
			add { CombineHandler(ref bi, value); }
			remove { RemoveHandler(ref bi, value); }
		}

		/// <summary>
		/// Retries until no other thread has changed the field between the read and the swap.
		/// Example: thread A reads null, thread B then stores h1, and A's CompareExchange returns
		/// h1, which is not null. A loops, combines onto h1 and stores h1+h2 instead of just h2.
		/// </summary>
		private static void CombineHandler<TArgs>(ref EventHandler<TArgs> handlers, EventHandler<TArgs> value) where TArgs : EventArgs
		{
			var current = handlers;
			EventHandler<TArgs> previous;
			do
			{
				previous = current;
				var combined = (EventHandler<TArgs>)Delegate.Combine(previous, value);
				// CompareExchange writes combined only if the field still holds previous, and
				// returns the value the field held before the call.
				current = Interlocked.CompareExchange(ref handlers, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Delegate.Remove drops the last occurrence of value's invocation list. If value was never
		/// added, remaining equals previous and the swap stores the same delegate. Removing the
		/// only handler leaves null.
		/// </summary>
		private static void RemoveHandler<TArgs>(ref EventHandler<TArgs> handlers, EventHandler<TArgs> value) where TArgs : EventArgs
		{
			var current = handlers;
			EventHandler<TArgs> previous;
			do
			{
				previous = current;
				var remaining = (EventHandler<TArgs>)Delegate.Remove(previous, value);
				current = Interlocked.CompareExchange(ref handlers, remaining, previous);
			}
			while (current != previous);
		}

		/// <inheritdoc />
		public TJ PH
		{
			get
			{
				// Calls FG on the first read and caches the result in SO. If FG returns null, it
				// is called again on the next read.
				return SO ?? (SO = FG());
			}
		}

		/// <inheritdoc />
		public object Context
		{
			get
			{
				return GL;
			}
			set
			{
				GL = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="string" /> which represents the file system's underlying protocol.
		/// </summary>
		public string Protocol
		{
			get
			{
				return PL;
			}
			private set
			{
				PL = value;
			}
		}

		#region Node operations

		/// <inheritdoc />
		public virtual NT EH(NT parent, NT child)
		{
			// The closure object carries parent, child and this into the delegates it contributes
			// to the dispatcher. N is derived from the child through SZO.V.
			var closure = new IBO();
			closure.O = parent;
			closure.J = child;
			closure.T = this;
			closure.D = null;
			closure.N = SZO.V(closure.J);

			var onBegin = new Action(closure.L);
			// These four delegates depend on nothing but the instance, so each is created once and
			// reused by later calls to EH on this object.
			if (EL == null)
				EL = new Func<NT, VUO<NT>>(KBN);
			if (FL == null)
				FL = new Func<VUO<NT>, NT>(RBN);
			if (Z == null)
				Z = new Func<NT, VUO<NT>>(HBN);
			if (ML == null)
				ML = new Func<VUO<NT>, NT>(UBN);

			// Besides the four cached delegates, the dispatcher gets begin, finish and predicate
			// delegates from the closure and the IP, SP and DE handlers. Z(this) runs it and
			// returns its NT result.
			var dispatcher = ZBO.N<NT, NT, NT, NT>(closure.N, onBegin, new KGO<NT>(closure.J), EL, FL, Z, ML,
				new Action<KGO<NT>>(IP), new Action<VUO<NT>>(SP), new Action<VUO<NT>>(DE),
				new Func<NT, NT>(closure.A), new Func<bool>(closure.V));

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual NT EH(NJ parentPath, NT child)
		{
			var closure = new SBO();
			closure.T = parentPath;
			closure.N = this;

			// An empty path is rejected before any delegation or dispatching.
			if (closure.T.IsEmpty)
				throw new ArgumentException("parentPath");

			// When QO.N reports true in Item1, the call is retried with Item2, and no other check
			// runs on the original path.
			var relativePathResult1 = QO.N(closure.T);
			if (relativePathResult1.Item1)
				return EH(relativePathResult1.Item2, child);

			// When ZHN rejects the path, the whole call goes to the file system that JW.VN returns
			// for it.
			if (!ZHN(closure.T))
				return JW.VN(closure.T).EH(closure.T, child);

			// YRN is checked only after the path is known to belong to this instance.
			if (YRN(closure.T, child))
				throw new FileSystemException("parentPath and childNode.Parent.Path does not match!");

			// closure.D is cleared before ZBO.O runs closure.O, and the value it holds afterwards
			// is passed to the node overload. Both using scopes are disposed, in reverse order,
			// even if ZBO.O throws.
			closure.D = null;
			using (FspOperationContext.J())
			using (FspOperationContext.V())
				ZBO.O<NT>(this, new Func<NT>(closure.O));

			return EH(closure.D, child);
		}

		/// <inheritdoc />
		public virtual NT YH(NJ path)
		{
			var node = QG(path);
			return YH(node);
		}

		/// <inheritdoc />
		public virtual NT YH(NT node)
		{
			var closure = new DCO();
			closure.N = node;
			closure.D = this;

			if (ZL == null)
				ZL = new Func<NT, VUO<NT>>(BBN);
			if (YL == null)
				YL = new Func<VUO<NT>, NT>(CBN);
			if (QL == null)
				QL = new Func<NT, VUO<NT>>(GBN);
			if (IL == null)
				IL = new Func<VUO<NT>, NT>(PBN);

			// Same layout as EH(NT, NT), with its own cached delegate fields (ZL, YL, QL, IL) and
			// the KE, RE and HE handlers.
			var dispatcher = ZBO.N<NT, NT, NT, NT>(closure.N, new Action(closure.T), new KGO<NT>(closure.N), ZL, YL, QL, IL,
				new Action<KGO<NT>>(KE), new Action<VUO<NT>>(RE), new Action<VUO<NT>>(HE),
				new Func<NT, NT>(XBN), new Func<bool>(closure.O));

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual bool CH(NT node)
		{
			var closure = new NCO();
			closure.N = node;
			closure.D = this;
			// DBN runs on the node before any dispatcher is built, so an exception from it means
			// nothing is dispatched.
			DBN(closure.N);

			if (SL == null)
				SL = new Func<VUO<Tuple<NT, bool>>, bool>(EBN);
			if (DA == null)
				DA = new Func<VUO<Tuple<NT, bool>>, bool>(FBN);

			// The result type is bool and the first argument is false. The two delegates from the
			// closure that build the tuple arguments are made fresh on each call.
			var dispatcher = ZBO.N<NT, Tuple<NT, bool>, Tuple<NT, bool>, bool>(false, new Action(closure.T), new KGO<NT>(closure.N),
				new Func<NT, VUO<Tuple<NT, bool>>>(closure.O), SL,
				new Func<bool, VUO<Tuple<NT, bool>>>(closure.J), DA,
				new Action<KGO<NT>>(ZP), new Action<VUO<Tuple<NT, bool>>>(YP), new Action<VUO<Tuple<NT, bool>>>(QP),
				new Func<bool, bool>(closure.L), null);

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual bool CH(NJ path)
		{
			if (path.IsEmpty)
				throw new ArgumentException("nodePath");

			// Only Item2 of PRN.N's result is used here. Unlike BH, Item1 is not checked.
			var volumePath = PRN.N(path).Item2;
			if (!ZHN(volumePath))
				return ((SN)JW.VN(volumePath)).CH(volumePath);

			// When AHN rejects volumePath, ZO receives the original path, not volumePath.
			if (!AHN(volumePath))
				return ZO(path);

			// Otherwise GH's result is cast to NT and passed to the node overload. The cast throws
			// if GH returns something that is not an NT.
			return CH((NT)GH());
		}

		/// <inheritdoc />
		public virtual IEnumerable<TNode> OU<TNode>(NJ directoryPath, NodeType filter = NodeType.Any) where TNode : class, NT
		{
			var node = QG(directoryPath);
			return OU<TNode>(node, filter);
		}

		/// <inheritdoc />
		public virtual IEnumerable<TNode> OU<TNode>(NT directory, NodeType filter = NodeType.Any) where TNode : class, NT
		{
			var closure = new TCO<TNode>();
			closure.N = directory;
			closure.T = filter;
			closure.D = this;

			// The first argument is null, and the tuple delegates carry the directory, the filter
			// and the listed nodes. MBN and ZBN are generic in TNode, so they are not cached in
			// fields.
			var dispatcher = ZBO.N<NT, Tuple<NT, NodeType, IEnumerable<NT>>, Tuple<NT, NodeType, IEnumerable<NT>>, IEnumerable<NT>>(
				null, new Action(closure.O), new KGO<NT>(closure.N),
				new Func<NT, VUO<Tuple<NT, NodeType, IEnumerable<NT>>>>(closure.J),
				new Func<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>, IEnumerable<NT>>(MBN<TNode>),
				new Func<IEnumerable<NT>, VUO<Tuple<NT, NodeType, IEnumerable<NT>>>>(closure.L),
				new Func<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>, IEnumerable<NT>>(ZBN<TNode>),
				new Action<KGO<NT>>(SE),
				new Action<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>>(DF),
				new Action<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>>(NF),
				new Func<IEnumerable<NT>, IEnumerable<NT>>(closure.A), null);

			var result = dispatcher.Z(this);
			// A null result from the dispatcher becomes an empty list, so callers never get null
			// back.
			if (result == null)
				result = new List<NT>();

			// The filtered list is built eagerly and keeps the order of the dispatcher's result.
			var nodes = new List<TNode>();
			foreach (var child in result)
			{
				// Children that are not TNode are skipped.
				var childNode = child as TNode;
				if (childNode != null)
					nodes.Add(childNode);
			}

			return nodes;
		}

		/// <inheritdoc />
		public virtual NT BH(NJ path)
		{
			var closure = new XCO();
			closure.T = path;
			closure.N = this;

			// Unlike EH and CH, an empty path here throws ArgumentNullException.
			if (closure.T.IsEmpty)
				throw new ArgumentNullException("nodePath");

			// The ZHN check comes before PRN.N, the reverse of EH(NJ, NT), so paths that belong to
			// another instance are handed over without being rewritten.
			if (!ZHN(closure.T))
				return ((SN)JW.VN(closure.T)).BH(closure.T);

			var relativePathResult1 = PRN.N(closure.T);
			if (relativePathResult1.Item1)
				return BH(relativePathResult1.Item2);

			// closure.D is still null here and becomes the dispatcher's first argument.
			closure.D = null;
			if (NA == null)
				NA = new Action(YBN);
			if (TA == null)
				TA = new Func<VUO<Tuple<NJ, NT>>, NT>(QBN);
			if (XA == null)
				XA = new Func<VUO<Tuple<NJ, NT>>, NT>(IBN);

			var dispatcher = ZBO.N<NJ, Tuple<NJ, NT>, Tuple<NJ, NT>, NT>(closure.D, NA, new KGO<NJ>(closure.T),
				new Func<NJ, VUO<Tuple<NJ, NT>>>(closure.O), TA,
				new Func<NT, VUO<Tuple<NJ, NT>>>(closure.J), XA,
				new Action<KGO<NJ>>(EP), new Action<VUO<Tuple<NJ, NT>>>(FP), new Action<VUO<Tuple<NJ, NT>>>(MP),
				new Func<NT, NT>(closure.L), null);

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual long DU(NT directory)
		{
			var closure = new OCO();
			closure.N = directory;
			closure.D = this;

			if (QN == null)
				QN = new Func<VUO<Tuple<NT, long>>, long>(SBN);
			if (IN == null)
				IN = new Func<VUO<Tuple<NT, long>>, long>(DCN);

			// long.MinValue is the first argument to ZBO.N for this long-valued operation.
			var dispatcher = ZBO.N<NT, Tuple<NT, long>, Tuple<NT, long>, long>(long.MinValue, new Action(closure.T), new KGO<NT>(closure.N),
				new Func<NT, VUO<Tuple<NT, long>>>(closure.O), QN,
				new Func<long, VUO<Tuple<NT, long>>>(closure.J), IN,
				new Action<KGO<NT>>(YE), new Action<VUO<Tuple<NT, long>>>(QE), new Action<VUO<Tuple<NT, long>>>(IE),
				new Func<long, long>(closure.L), null);

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual long DU(NJ path)
		{
			var node = QG(path);
			return DU(node);
		}

		/// <inheritdoc />
		public virtual NodeAttributes NU(NT node)
		{
			var closure = new WCO();
			closure.T = node;
			closure.N = this;
			// A Normal attribute set is created on every call and passed first to ZBO.N.
			closure.D = new NodeAttributes(System.IO.FileAttributes.Normal);

			if (LT == null)
				LT = new Func<VUO<Tuple<NT, NodeAttributes>>, NodeAttributes>(NCN);
			if (AT == null)
				AT = new Func<VUO<Tuple<NT, NodeAttributes>>, NodeAttributes>(TCN);

			var dispatcher = ZBO.N<NT, Tuple<NT, NodeAttributes>, Tuple<NT, NodeAttributes>, NodeAttributes>(closure.D, new Action(closure.O), new KGO<NT>(closure.T),
				new Func<NT, VUO<Tuple<NT, NodeAttributes>>>(closure.J), LT,
				new Func<NodeAttributes, VUO<Tuple<NT, NodeAttributes>>>(closure.L), AT,
				new Action<KGO<NT>>(EF), new Action<VUO<Tuple<NT, NodeAttributes>>>(WF), new Action<VUO<Tuple<NT, NodeAttributes>>>(JF),
				new Func<NodeAttributes, NodeAttributes>(closure.A), null);

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual NodeAttributes NU(NJ path)
		{
			var node = QG(path);
			return NU(node);
		}

		/// <inheritdoc />
		public virtual NodeTimeInfo TU(NT node)
		{
			var closure = new JCO();
			closure.T = node;
			closure.N = this;
			// For the time query, the first argument to ZBO.N is null.
			closure.D = null;

			if (PT == null)
				PT = new Func<VUO<Tuple<NT, NodeTimeInfo>>, NodeTimeInfo>(XCN);
			if (ET == null)
				ET = new Func<VUO<Tuple<NT, NodeTimeInfo>>, NodeTimeInfo>(OCN);

			var dispatcher = ZBO.N<NT, Tuple<NT, NodeTimeInfo>, Tuple<NT, NodeTimeInfo>, NodeTimeInfo>(closure.D, new Action(closure.O), new KGO<NT>(closure.T),
				new Func<NT, VUO<Tuple<NT, NodeTimeInfo>>>(closure.J), PT,
				new Func<NodeTimeInfo, VUO<Tuple<NT, NodeTimeInfo>>>(closure.L), ET,
				new Action<KGO<NT>>(MF), new Action<VUO<Tuple<NT, NodeTimeInfo>>>(ZF), new Action<VUO<Tuple<NT, NodeTimeInfo>>>(FF),
				new Func<NodeTimeInfo, NodeTimeInfo>(closure.A), null);

			return dispatcher.Z(this);
		}

		/// <inheritdoc />
		public virtual NodeTimeInfo TU(NJ path)
		{
			// Resolves the path with QG and reads times from the node overload.
			return TU(QG(path));
		}

		#endregion
	}
}
