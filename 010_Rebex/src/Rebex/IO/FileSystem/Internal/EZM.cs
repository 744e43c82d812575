/*
 * Wraps another file system provider and exposes the same set of interfaces by forwarding every
 * call to it. Almost every property, method and event accessor first calls XEE, which throws
 * ObjectDisposedException once Dispose has run. It then reaches the inner provider through YOE and
 * casts it to the interface that declares the member. Event handlers are attached directly to the
 * inner provider's events and are not stored here. Locking members forward only when the inner
 * provider implements WWN, and otherwise do nothing or return a default. Subclasses supply RB and
 * may override the virtual forwarders or NW, which disposes the inner provider along with the
 * wrapper.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	internal abstract class EZM : QWN, IN, GN, YN, UN, HDN, WWN, AWN, IDisposable
	{
		// state
		private bool __disposed;
        /// <summary>
        /// Inner provider passed to the constructor. It is never null after construction and never
        /// reassigned, so every forwarded call reaches the same object. This wrapper owns it: NW
        /// disposes it when the wrapper is disposed.
        /// </summary>
        private readonly QWN __vfs;

		/// <summary>
		/// Subclasses build a new wrapper around the given provider here; ZZM's override returns a
		/// fresh ZZM around it after its own disposal check.
		/// </summary>
		public abstract QWN RB(QWN vfs);

        protected EZM(QWN vfs)
        {
            // Null is rejected before anything else, so YOE can never hand back null to the
            // forwarders below.
            if (vfs == null)
                throw new ArgumentNullException("vfsProvider");
            __vfs = vfs;
            // When the inner provider implements HDN, this wrapper is passed to its TW during the
            // base constructor. That runs before any subclass constructor body, so at that moment
            // subclass fields and subscriptions are not yet set up; ZZM, for example, attaches its
            // handlers only afterwards.
            var migratingProvider = vfs as HDN;
            if (migratingProvider != null)
                migratingProvider.TW(this);
        }

        /// <summary>
        /// Every read goes through XEE first. As a result, any member that reads YOE throws
        /// ObjectDisposedException after Dispose, whether or not it also calls XEE itself.
        /// </summary>
        public QWN YOE
        {
            get
            {
                XEE();
                return __vfs;
            }
        }

        /// <summary>
        /// Read from the inner provider on each access and never cached here, so a change made on
        /// the inner provider is seen at once.
        /// </summary>
        public virtual string Protocol
        {
            get
            {
                XEE();
                // This is an explicit interface cast. If the inner object did not implement IN, it
                // would throw InvalidCastException rather than yield null.
                return ((IN)YOE).Protocol;
            }
        }

        public virtual JN RK
        {
            get
            {
                XEE();
                return ((IN)YOE).RK;
            }
        }

        /// <summary>
        /// The context lives only on the inner provider, and the wrapper keeps no separate copy.
        /// Setting it here changes what every other holder of that inner provider reads.
        /// </summary>
        public object Context
        {
            get
            {
                XEE();
                return ((IN)YOE).Context;
            }
            set
            {
                XEE();
                ((IN)YOE).Context = value;
            }
        }

        /// <summary>
        /// The operations below all share one shape: a disposal check, a cast of the inner provider
        /// to the declaring interface (UN, IN, GN or YN), and a direct call with the arguments
        /// unchanged. Results and exceptions come straight from the inner provider.
        /// </summary>
        public virtual XN VK()
        {
            XEE();
            return ((UN)YOE).VK();
        }

        /// <summary>
        /// Arguments pass through untouched, including null or empty sequences, so any validation
        /// happens in the inner provider. The sequence returned is the inner one. If it is lazily
        /// evaluated, it runs against the inner provider when the caller iterates, which may be
        /// after this wrapper has been disposed.
        /// </summary>
        public virtual IEnumerable<HN> DK(IEnumerable<RN> paths)
        {
            XEE();
            return ((UN)YOE).DK(paths);
        }

        /// <summary>
        /// The type argument N is passed on unchanged; the constraint class, HN matches what the
        /// inner call requires, so it binds without conversion.
        /// </summary>
        public virtual IEnumerable<N> DK<N>(IEnumerable<RN> paths) where N : class, HN
        {
            XEE();
            return ((UN)YOE).DK<N>(paths);
        }

        /// <summary>
        /// No result is wrapped or copied here; the caller gets the very HN object the inner
        /// provider returns.
        /// </summary>
        public virtual HN CK(RN path)
        {
            XEE();
            return ((UN)YOE).CK(path);
        }

        public virtual N CK<N>(RN path) where N : class, HN
        {
            XEE();
            return ((UN)YOE).CK<N>(path);
        }

        public virtual bool TK(RN path)
        {
            XEE();
            return ((UN)YOE).TK(path);
        }

        public virtual bool TK(HN node)
        {
            XEE();
            return ((UN)YOE).TK(node);
        }

        /// <summary>
        /// The HN and RN overloads of an operation are forwarded separately. A subclass that
        /// overrides one overload to change its behaviour must override the others as well, or
        /// calls through them will bypass the change.
        /// </summary>
        public virtual HN JK(HN parent, HN node)
        {
            XEE();
            return ((IN)YOE).JK(parent, node);
        }

        public virtual HN JK(RN parentPath, HN node)
        {
            XEE();
            return ((IN)YOE).JK(parentPath, node);
        }

        public virtual HN BK(HN parent, string name)
        {
            XEE();
            return ((IN)YOE).BK(parent, name);
        }

        public virtual HN BK(RN parentPath, string name)
        {
            XEE();
            return ((IN)YOE).BK(parentPath, name);
        }

        /// <summary>
        /// PS has three overloads mixing node and path arguments. Each one forwards to the inner
        /// overload with the same parameter types, so overload choice is fixed by the caller's
        /// static argument types.
        /// </summary>
        public virtual HN PS(HN node, HN newParent)
        {
            XEE();
            return ((IN)YOE).PS(node, newParent);
        }

        public virtual HN PS(HN node, RN newParentPath)
        {
            XEE();
            return ((IN)YOE).PS(node, newParentPath);
        }

        public virtual HN PS(RN nodePath, HN newParent)
        {
            XEE();
            return ((IN)YOE).PS(nodePath, newParent);
        }

        /// <summary>
        /// ES pairs a parent with a node in all four combinations of HN and RN; each combination
        /// maps one-to-one onto the inner overload.
        /// </summary>
        public virtual HN ES(HN parent, HN node)
        {
            XEE();
            return ((IN)YOE).ES(parent, node);
        }

        public virtual HN ES(RN parentPath, RN nodePath)
        {
            XEE();
            return ((IN)YOE).ES(parentPath, nodePath);
        }

        public virtual HN ES(RN parentPath, HN node)
        {
            XEE();
            return ((IN)YOE).ES(parentPath, node);
        }

        public virtual HN ES(HN parent, RN nodePath)
        {
            XEE();
            return ((IN)YOE).ES(parent, nodePath);
        }

        public virtual HN ZS(HN parent)
        {
            XEE();
            return ((IN)YOE).ZS(parent);
        }

        public virtual HN ZS(RN parentPath)
        {
            XEE();
            return ((IN)YOE).ZS(parentPath);
        }

        /// <summary>
        /// NodeContentParameters and NodeContent are handed over as they are; the wrapper neither
        /// opens nor closes any content.
        /// </summary>
        public virtual NodeContent GS(RN path, NodeContentParameters parameters)
        {
            XEE();
            return ((IN)YOE).GS(path, parameters);
        }

        public virtual NodeContent GS(HN node, NodeContentParameters parameters)
        {
            XEE();
            return ((IN)YOE).GS(node, parameters);
        }

		public virtual HN NS(RN path, NodeContent content)
		{
            // YOE performs the disposal check here, so this still throws ObjectDisposedException
            // after Dispose, like its siblings.
            return ((IN)YOE).NS(path, content);
		}

        public virtual HN NS(HN node, NodeContent content)
        {
            XEE();
            return ((IN)YOE).NS(node, content);
        }

        public virtual HN MS(HN node, NodeAttributes attributes)
        {
            XEE();
            return ((IN)YOE).MS(node, attributes);
        }

        public virtual HN MS(RN nodePath, NodeAttributes attributes)
        {
            XEE();
            return ((IN)YOE).MS(nodePath, attributes);
        }

        /// <summary>
        /// The long result comes from the inner provider without adjustment.
        /// </summary>
        public virtual long YS(HN node)
        {
            XEE();
            return ((IN)YOE).YS(node);
        }

        public virtual long YS(RN nodePath)
        {
            XEE();
            return ((IN)YOE).YS(nodePath);
        }

        public virtual NodeAttributes US(HN node)
        {
            XEE();
            return ((IN)YOE).US(node);
        }

        public virtual NodeAttributes US(RN nodePath)
        {
            XEE();
            return ((IN)YOE).US(nodePath);
        }

        public virtual NodeTimeInfo IS(HN node)
        {
            XEE();
            return ((IN)YOE).IS(node);
        }

        public virtual NodeTimeInfo IS(RN nodePath)
        {
			// Here too the disposal check happens inside YOE.
			return ((IN)YOE).IS(nodePath);
        }

        public virtual HN HS(HN node, NodeTimeInfo time)
        {
            XEE();
            return ((IN)YOE).HS(node, time);
        }

        public virtual HN HS(RN nodePath, NodeTimeInfo time)
        {
            XEE();
            return ((IN)YOE).HS(nodePath, time);
        }

        /// <summary>
        /// The default NodeType.Any is a compile-time default taken from the declaration the caller
        /// sees. A subclass override that changes the default does not affect calls made through an
        /// EZM-typed reference.
        /// </summary>
        public virtual IEnumerable<N> FS<N>(HN node, NodeType type = NodeType.Any) where N : class, HN
        {
            XEE();
            return ((IN)YOE).FS<N>(node, type);
        }

        public virtual IEnumerable<N> FS<N>(RN parentPath, NodeType type = NodeType.Any) where N : class, HN
        {
            XEE();
            return ((IN)YOE).FS<N>(parentPath, type);
        }

        /// <summary>
        /// KS has only a node overload; it forwards through IN like the others.
        /// </summary>
        public virtual RN KS(HN node)
        {
            XEE();
            return ((IN)YOE).KS(node);
        }

		/// <summary>
		/// KK and SK go through GN. N carries no constraint here, so whatever the inner provider
		/// accepts for the given context and path passes straight through.
		/// </summary>
		public virtual N KK<N>(object context, string path)
		{
            XEE();
            return ((GN)YOE).KK<N>(context, path);
		}

		public virtual void SK<N>(object context, string path, N value)
		{
            XEE();
            ((GN)YOE).SK<N>(context, path, value);
		}

		/// <summary>
		/// Event accessors forward to the event of the same name on the inner provider, so handlers
		/// are stored there and raised by it. A handler added here must be removed with the same
		/// delegate, and removal must happen before Dispose, since after Dispose the remove
		/// accessor throws ObjectDisposedException.
		/// </summary>
		public event EventHandler<QTN<object>> FM
		{
		    add
		    {
                XEE();
                YOE.FM += value;
            }
		    remove
		    {
                XEE();
                YOE.FM -= value;
            }
		}

		/// <summary>
		/// KM and SM share the payload type PDN&lt;XN&gt;, but they are two separate inner events;
		/// subscribing to one does not subscribe to the other.
		/// </summary>
		public event EventHandler<PDN<XN>> KM
		{
		    add
		    {
                XEE();
                YOE.KM += value;
            }
		    remove
		    {
                XEE();
                YOE.KM -= value;
            }
		}

		public event EventHandler<PDN<XN>> SM
		{
		    add
		    {
                XEE();
                YOE.SM += value;
            }
		    remove
		    {
                XEE();
                YOE.SM -= value;
            }
		}

		public event EventHandler<QTN<IEnumerable<RN>>> QM
		{
		    add
		    {
                XEE();
                YOE.QM += value;
            }
		    remove
		    {
                XEE();
                YOE.QM -= value;
            }
		}

		/// <summary>
		/// The tuple payload is built by the inner provider; this accessor only connects the
		/// handler.
		/// </summary>
		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> WM
		{
		    add
		    {
                XEE();
                YOE.WM += value;
            }
		    remove
		    {
                XEE();
                YOE.WM -= value;
            }
		}

		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> AM
		{
		    add
		    {
                XEE();
                YOE.AM += value;
            }
		    remove
		    {
                XEE();
                YOE.AM -= value;
            }
		}

		public event EventHandler<QTN<RN>> LM
		{
		    add
		    {
                XEE();
                YOE.LM += value;
            }
		    remove
		    {
                XEE();
                YOE.LM -= value;
            }
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> OM
		{
		    add
		    {
                XEE();
                YOE.OM += value;
            }
		    remove
		    {
                XEE();
                YOE.OM -= value;
            }
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> DM
		{
		    add
		    {
                XEE();
                YOE.DM += value;
            }
		    remove
		    {
                XEE();
                YOE.DM -= value;
            }
		}

		public event EventHandler<QTN<HN>> CM
		{
		    add
		    {
                XEE();
                YOE.CM += value;
            }
		    remove
		    {
                XEE();
                YOE.CM -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> TM
		{
		    add
		    {
                XEE();
                YOE.TM += value;
            }
		    remove
		    {
                XEE();
                YOE.TM -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> VM
		{
		    add
		    {
                XEE();
                YOE.VM += value;
            }
		    remove
		    {
                XEE();
                YOE.VM -= value;
            }
		}

		public event EventHandler<QTN<HN>> RM
		{
		    add
		    {
                XEE();
                YOE.RM += value;
            }
		    remove
		    {
                XEE();
                YOE.RM -= value;
            }
		}

		public event EventHandler<PDN<HN>> JM
		{
		    add
		    {
                XEE();
                YOE.JM += value;
            }
		    remove
		    {
                XEE();
                YOE.JM -= value;
            }
		}

		public event EventHandler<PDN<HN>> BM
		{
		    add
		    {
                XEE();
                YOE.BM += value;
            }
		    remove
		    {
                XEE();
                YOE.BM -= value;
            }
		}

		/// <summary>
		/// QTN and PDN events with related payloads are still separate inner events, each needing
		/// its own subscription.
		/// </summary>
		public event EventHandler<QTN<Tuple<string, HN>>> PY
		{
		    add
		    {
                XEE();
                YOE.PY += value;
            }
		    remove
		    {
                XEE();
                YOE.PY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<string, HN>>> EY
		{
		    add
		    {
                XEE();
                YOE.EY += value;
            }
		    remove
		    {
                XEE();
                YOE.EY -= value;
            }
		}

		public event EventHandler<PDN<HN>> ZY
		{
		    add
		    {
                XEE();
                YOE.ZY += value;
            }
		    remove
		    {
                XEE();
                YOE.ZY -= value;
            }
		}

		public event EventHandler<QTN<HN>> GY
		{
		    add
		    {
                XEE();
                YOE.GY += value;
            }
		    remove
		    {
                XEE();
                YOE.GY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> NY
		{
		    add
		    {
                XEE();
                YOE.NY += value;
            }
		    remove
		    {
                XEE();
                YOE.NY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> MY
		{
		    add
		    {
                XEE();
                YOE.MY += value;
            }
		    remove
		    {
                XEE();
                YOE.MY -= value;
            }
		}

		/// <summary>
		/// ZZM attaches its handlers to KY, PY and YY on the inner provider directly. Those
		/// handlers therefore sit alongside any handlers added through these accessors, in the
		/// inner provider's order.
		/// </summary>
		public event EventHandler<QTN<Tuple<HN, HN>>> YY
		{
		    add
		    {
                XEE();
                YOE.YY += value;
            }
		    remove
		    {
                XEE();
                YOE.YY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<RN, HN, HN>>> UY
		{
		    add
		    {
                XEE();
                YOE.UY += value;
            }
		    remove
		    {
                XEE();
                YOE.UY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> IY
		{
		    add
		    {
                XEE();
                YOE.IY += value;
            }
		    remove
		    {
                XEE();
                YOE.IY -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, HN>>> HY
		{
		    add
		    {
                XEE();
                YOE.HY += value;
            }
		    remove
		    {
                YOE.HY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> XY
		{
		    add
		    {
                XEE();
                YOE.XY += value;
            }
		    remove
		    {
                XEE();
                YOE.XY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> FY
		{
		    add
		    {
                XEE();
                YOE.FY += value;
            }
		    remove
		    {
                XEE();
                YOE.FY -= value;
            }
		}

		/// <summary>
		/// If a handler on this event throws, the exception propagates to whatever code raised the
		/// event on the inner provider; ZZM relies on this to reject nodes.
		/// </summary>
		public event EventHandler<QTN<HN>> KY
		{
		    add
		    {
                XEE();
                YOE.KY += value;
            }
		    remove
		    {
                XEE();
                YOE.KY -= value;
            }
		}

		public event EventHandler<PDN<HN>> SY
		{
		    add
		    {
                XEE();
                YOE.SY += value;
            }
		    remove
		    {
                XEE();
                YOE.SY -= value;
            }
		}

		public event EventHandler<PDN<HN>> QY
		{
		    add
		    {
                XEE();
                YOE.QY += value;
            }
		    remove
		    {
                XEE();
                YOE.QY -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, NodeContent>>> WY
		{
		    add
		    {
                XEE();
                YOE.WY += value;
            }
		    remove
		    {
                XEE();
                YOE.WY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeContent>>> AY
		{
		    add
		    {
                XEE();
                YOE.AY += value;
            }
		    remove
		    {
                XEE();
                YOE.AY -= value;
            }
		}

		public event EventHandler<PDN<HN>> LY
		{
		    add
		    {
                XEE();
                YOE.LY += value;
            }
		    remove
		    {
                XEE();
                YOE.LY -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, NodeAttributes>>> OY
		{
		    add
		    {
                XEE();
                YOE.OY += value;
            }
		    remove
		    {
                XEE();
                YOE.OY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> DY
		{
		    add
		    {
                XEE();
                YOE.DY += value;
            }
		    remove
		    {
                XEE();
                YOE.DY -= value;
            }
		}

		public event EventHandler<PDN<HN>> CY
		{
		    add
		    {
                XEE();
                YOE.CY += value;
            }
		    remove
		    {
                XEE();
                YOE.CY -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, NodeTimeInfo>>> EU
		{
		    add
		    {
                XEE();
                YOE.EU += value;
            }
		    remove
		    {
                XEE();
                YOE.EU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> ZU
		{
		    add
		    {
                XEE();
                YOE.ZU += value;
            }
		    remove
		    {
                XEE();
                YOE.ZU -= value;
            }
		}

		public event EventHandler<PDN<HN>> GU
		{
		    add
		    {
                XEE();
                YOE.GU += value;
            }
		    remove
		    {
                XEE();
                YOE.GU -= value;
            }
		}

		public event EventHandler<QTN<HN>> NU
		{
		    add
		    {
                XEE();
                YOE.NU += value;
            }
		    remove
		    {
                XEE();
                YOE.NU -= value;
            }
		}

		/// <summary>
		/// Payload Tuple&lt;HN, long&gt;; as with every accessor here, the wrapper adds no
		/// filtering or translation.
		/// </summary>
		public event EventHandler<PDN<Tuple<HN, long>>> MU
		{
		    add
		    {
                XEE();
                YOE.MU += value;
            }
		    remove
		    {
                XEE();
                YOE.MU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, long>>> YU
		{
		    add
		    {
                XEE();
                YOE.YU += value;
            }
		    remove
		    {
                XEE();
                YOE.YU -= value;
            }
		}

		public event EventHandler<QTN<HN>> UU
		{
		    add
		    {
                XEE();
                YOE.UU += value;
            }
		    remove
		    {
                XEE();
                YOE.UU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> IU
		{
		    add
		    {
                XEE();
                YOE.IU += value;
            }
		    remove
		    {
                XEE();
                YOE.IU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> HU
		{
		    add
		    {
                XEE();
                YOE.HU += value;
            }
		    remove
		    {
                XEE();
                YOE.HU -= value;
            }
		}

		public event EventHandler<QTN<HN>> XU
		{
		    add
		    {
                XEE();
                YOE.XU += value;
            }
		    remove
		    {
                XEE();
                YOE.XU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> FU
		{
		    add
		    {
		        // The disposal check for this add accessor happens through YOE.
		        YOE.FU += value;
            }
		    remove
		    {
                XEE();
                YOE.FU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> KU
		{
		    add
		    {
                XEE();
                YOE.KU += value;
            }
		    remove
		    {
                XEE();
                YOE.KU -= value;
            }
		}

		public event EventHandler<QTN<HN>> SU
		{
		    add
		    {
                XEE();
                YOE.SU += value;
            }
		    remove
		    {
                XEE();
                YOE.SU -= value;
            }
		}

		/// <summary>
		/// The three-part tuple comes from the inner provider unchanged.
		/// </summary>
		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> QU
		{
		    add
		    {
                XEE();
                YOE.QU += value;
            }
		    remove
		    {
                XEE();
                YOE.QU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> WU
		{
		    add
		    {
                XEE();
                YOE.WU += value;
            }
		    remove
		    {
                XEE();
                YOE.WU -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, NodeContentParameters>>> AU
		{
		    add
		    {
                XEE();
                YOE.AU += value;
            }
		    remove
		    {
                XEE();
                YOE.AU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> LU
		{
		    add
		    {
                XEE();
                YOE.LU += value;
            }
		    remove
		    {
                XEE();
                YOE.LU -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> OU
		{
		    add
		    {
                XEE();
                YOE.OU += value;
            }
		    remove
		    {
                XEE();
                YOE.OU -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, string>>> TY
		{
		    add
		    {
                XEE();
                YOE.TY += value;
            }
		    remove
		    {
                XEE();
                YOE.TY -= value;
            }
		}

		/// <summary>
		/// VY, RY and BY share the payload type Tuple&lt;HN, string, object&gt; but remain distinct
		/// inner events.
		/// </summary>
		public event EventHandler<PDN<Tuple<HN, string, object>>> VY
		{
		    add
		    {
                XEE();
                YOE.VY += value;
            }
            remove
            {
                XEE();
                YOE.VY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> RY
		{
            add
            {
                XEE();
                YOE.RY += value;
            }
            remove
            {
                XEE();
                YOE.RY -= value;
            }
		}

		public event EventHandler<QTN<Tuple<HN, string, object>>> JY
		{
            add
            {
                XEE();
                YOE.JY += value;
            }
            remove
            {
                XEE();
                YOE.JY -= value;
            }
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> BY
		{
            add
            {
                XEE();
                YOE.BY += value;
            }
            remove
            {
                XEE();
                YOE.BY -= value;
            }
		}

		/// <summary>
		/// PU is the last forwarded event; any event added later needs its own add and remove pair
		/// in the same pattern.
		/// </summary>
		public event EventHandler<PDN<Tuple<HN, string>>> PU
		{
		    add
		    {
                XEE();
                YOE.PU += value;
            }
		    remove
		    {
                XEE();
                YOE.PU -= value;
            }
		}

		/// <summary>
		/// WK, AK and LK reach the inner provider through YN, passing name, encoding and reason
		/// without change.
		/// </summary>
		public virtual KN WK(string name, XN encoding, EN reason)
		{
            XEE();
            return ((YN)YOE).WK(name, encoding, reason);
		}

		public virtual FN AK(string name, XN encoding, EN reason)
		{
            XEE();
            return ((YN)YOE).AK(name, encoding, reason);
		}

		public virtual XN LK(string name, XN encoding, EN reason)
		{
            XEE();
            return ((YN)YOE).LK(name, encoding, reason);
		}

		/// <summary>
		/// Repeated calls return at once. NW runs before __disposed is set, so NW and subclass
		/// overrides can still read YOE; setting the flag first would make that read throw. If NW
		/// throws, the flag stays false and a later Dispose runs NW again.
		/// </summary>
		public void Dispose()
		{
			if (__disposed)
				return;

            NW(true);
            // This class declares no finalizer, so suppressing finalization matters only for a
            // subclass that adds one.
            GC.SuppressFinalize(this);
			__disposed = true;
		}

        /// <summary>
        /// Returns the inner provider viewed as AWN, or null when it does not implement AWN. It
        /// never returns this wrapper, even though the wrapper is itself an AWN.
        /// </summary>
        public AWN JQ
        {
            get
            {
                XEE();
                return YOE as AWN;
            }
        }

	    /// <summary>
	    /// Registration passes inward through a chain of wrappers. For wrapper A around wrapper B
	    /// around provider P, constructing A calls B.TW(A), which forwards to P's TW.
	    /// </summary>
	    public virtual void TW(QWN vfsProvider)
	    {
            XEE();
            var wrapping = YOE as HDN;
	        wrapping.TW(vfsProvider);
	    }
        
	    /// <summary>
	    /// This is an explicit interface implementation, reachable only through a WWN reference; it
	    /// does nothing when the inner provider is not a WWN.
	    /// </summary>
	    void WWN.OQ()
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
            if (overridingLocking != null)
                overridingLocking.OQ();
	    }

	    /// <summary>
	    /// Without an inner locking provider, DQ and CQ drop the locker without error.
	    /// </summary>
	    public virtual void DQ(IWN locker)
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
            if (overridingLocking != null)
                overridingLocking.DQ(locker);
	    }

	    public virtual void CQ(IWN locker)
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
            if (overridingLocking != null)
                overridingLocking.CQ(locker);
	    }

	    /// <summary>
	    /// Returns null when the inner provider has no locking support, so callers must handle a
	    /// null result.
	    /// </summary>
	    public IWN TQ()
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
            if (overridingLocking == null)
                return null;
            return overridingLocking.TQ();
	    }

	    /// <summary>
	    /// The replacement factory is neither called nor stored when the inner provider is not a
	    /// WWN.
	    /// </summary>
	    public void VQ(Func<IWN, IWN> lockReplacementFactory)
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
            if (overridingLocking != null)
                overridingLocking.VQ(lockReplacementFactory);
	    }

	    /// <summary>
	    /// With no locking provider, each call returns a new OEM instance instead of a shared one.
	    /// </summary>
	    public virtual OEM RQ()
	    {
            XEE();
            var overridingLocking = GetLockingProvider();
			return overridingLocking == null ? new OEM() : overridingLocking.RQ();
	    }
        
		/// <summary>
		/// Only the disposing path releases the inner provider; with false, it returns without
		/// touching YOE. Overrides should unsubscribe before calling this base method, as ZZM does,
		/// because the inner provider is disposed here. The IDisposable cast throws
		/// InvalidCastException if the inner provider does not implement it.
		/// </summary>
		protected virtual void NW(bool disposing)
		{
			if (!disposing)
				return;
            
            ((IDisposable)YOE).Dispose();
		}
        
		/// <summary>
		/// Uses the runtime type's full name, so a disposed ZZM reports ZZM rather than EZM.
		/// </summary>
		protected void XEE()
		{
			if (__disposed)
				throw new ObjectDisposedException(this.GetType().FullName);
		}

        /// <summary>
        /// Computed on every call rather than cached; the result is null when the inner provider
        /// does not implement WWN.
        /// </summary>
        private WWN GetLockingProvider()
        {
            var overridingLocking = YOE as WWN;
            return overridingLocking;
        }
	}
}
