/*
 * Exposes a source file system under a mount point. It forwards its operations to the source with
 * paths and nodes mapped inward (into the source's namespace), then maps returned paths and nodes
 * back outward. nxtlz rewrites paths under the mount's rbbjb so they sit under its lxmlk, and
 * zmxpt does the reverse. ejubg, together with the abstract suqnn, rebuilds a source node at its
 * outward path. Operations run inside unmzk, which raises a call-depth counter; source events
 * reaching the On... handlers are re-raised to this object's subscribers, with lazily mapped
 * arguments, only while that counter is above zero. Subscribing hands the subscription store a key
 * and the Attach method for the matching source event, and Dispose detaches the source handlers
 * rebuilt from the same keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace grcdc
{
    /// <summary>
    /// Holds no node tree of its own: it keeps the source system, the mount description and the two
    /// roots, and answers the source's interfaces by delegation. Subclasses must supply suqnn,
    /// which builds the outward node for a source node. They may override virtual hooks such as
    /// ejzxl, zmxpt, nxtlz, bqkxo and fdbvu to change how roots, paths, nodes and event arguments
    /// are mapped.
    /// </summary>
    internal abstract class doywc : ntajn, ecrjh, vwbjm, xiirb, IDisposable, rsesy, hchbx, ekter
    {
        /// <summary>
        /// Per-key store of this object's subscribers. The event accessors add and remove through
        /// it, xomoq reads the handler for a key from it, and DetachWrapperHandlers lists its keys
        /// at disposal.
        /// </summary>
        private readonly cevfz subscriptions;
        /// <summary>
        /// Nesting counter read and written through szdbc. unmzk raises it around each forwarded
        /// call, and IsInCall tests it to decide whether source events are passed on.
        /// </summary>
        private readonly ohpew<int> callDepth;
        /// <summary>
        /// Mount description: its rbbjb is the outward path prefix and its lxmlk the source path
        /// prefix used by zmxpt, nxtlz and zyvpq.
        /// </summary>
        private readonly hcofs mountInfo;
        /// <summary>
        /// Root node the source reported at construction. GetRootNode and OnRootCompleted compare
        /// against it to swap in the outward root.
        /// </summary>
        private readonly jwudm sourceRoot;
        private readonly ntajn source;
        /// <summary>
        /// Outward root built over sourceRoot, returned by the default ejzxl.
        /// </summary>
        private readonly jwudm mountedRoot;
        /// <summary>
        /// Null when the source does not implement hchbx; the hchbx members below then do nothing
        /// or return null.
        /// </summary>
        private readonly hchbx sourceContext;
        /// <summary>
        /// Written only after ukuyg has finished; hbzpp reads it to reject use after disposal.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Both arguments must be non-null. The source must also implement rsesy, or the cast below
        /// throws InvalidCastException after source, mountInfo and sourceContext are set but before
        /// sourceRoot is.
        /// </summary>
        protected doywc(ntajn sourceSystem, hcofs mount)
        {
            if (sourceSystem == null)
                throw new ArgumentNullException(k.z(5119));
            
            if (mount == null)
                throw new ArgumentNullException(k.z(5107));

            source = sourceSystem;
            mountInfo = mount;

            sourceContext = sourceSystem as hchbx;
            sourceRoot = ((rsesy)sourceSystem).tbkfn();
            // The wrapper passes itself to wwwdj while callDepth and subscriptions are still null,
            // so anything that constructor does with this sees them unassigned.
            mountedRoot = new wwwdj(sourceRoot, mount.rbbjb.egoje, null, this);

            // The factory makes 0 the starting depth, so no source event is forwarded until the
            // first unmzk call begins.
            callDepth = new ohpew<int>(delegate { return 0; });

            subscriptions = new cevfz();
            disposed = false;
        }



        /// <summary>
        /// Maps each event key to a factory that builds, for a given instance, a delegate for the
        /// private On... handler that the matching Attach method hooked onto the source. Delegates
        /// to the same instance method on the same target compare equal, so a delegate rebuilt here
        /// at disposal removes the one added earlier. A key whose entry named a different handler
        /// than its Attach method would leave the source handler attached.
        /// </summary>
        private static readonly Dictionary<object, Func<doywc, Delegate>>
            wrapperHandlerFactories = new Dictionary<object, Func<doywc, Delegate>>
            {
                {sredm.xqwsx, p => new EventHandler<mcgws<object>>(p.OnSourceNotification)},
                {sredm.xnhtx, p => new EventHandler<wrhvi<jwudm>>(p.OnRootRunning)},
                {sredm.seayf, p => new EventHandler<wrhvi<jwudm>>(p.OnRootCompleted)},
                {sredm.wgoqy, p => new EventHandler<mcgws<IEnumerable<figwy>>>(p.OnNodesStarting)},
                {sredm.fcecd, p => new EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>(p.OnNodesRunning)},
                {sredm.okdie, p => new EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>(p.OnNodesCompleted)},
                {sredm.erxvy, p => new EventHandler<mcgws<figwy>>(p.OnNodeStarting)},
                {sredm.yzywa, p => new EventHandler<wrhvi<Tuple<figwy, xtecu>>>(p.OnNodeRunning)},
                {sredm.pxgee, p => new EventHandler<wrhvi<Tuple<figwy, xtecu>>>(p.OnNodeCompleted)},
                {sredm.klbsd, p => new EventHandler<mcgws<xtecu>>(p.OnExistsStarting)},
                {sredm.mvepb, p => new EventHandler<wrhvi<Tuple<xtecu, bool>>>(p.OnExistsRunning)},
                {sredm.dfsja, p => new EventHandler<wrhvi<Tuple<xtecu, bool>>>(p.OnExistsCompleted)},
                {sredm.edasl, p => new EventHandler<mcgws<xtecu>>(p.OnParentStarting)},
                {sredm.hiamq, p => new EventHandler<wrhvi<xtecu>>(p.OnParentRunning)},
                {sredm.bfvdq, p => new EventHandler<wrhvi<xtecu>>(p.OnParentCompleted)},
                {sredm.whfnu, p => new EventHandler<mcgws<Tuple<string, xtecu>>>(p.OnCreateStarting)},
                {sredm.hsdvt, p => new EventHandler<wrhvi<Tuple<string, xtecu>>>(p.OnCreateRunning)},
                {sredm.eorff, p => new EventHandler<wrhvi<Tuple<xtecu, xtecu>>>(p.OnCreateCompleted)},
                {sredm.ehrws, p => new EventHandler<mcgws<xtecu>>(p.OnPathStarting)},
                {sredm.lwmoy, p => new EventHandler<wrhvi<Tuple<xtecu, figwy>>>(p.OnPathRunning)},
                {sredm.zyuah, p => new EventHandler<wrhvi<Tuple<xtecu, figwy>>>(p.OnPathCompleted)},
                {sredm.odpep, p => new EventHandler<mcgws<Tuple<xtecu, xtecu>>>(p.OnCopyStarting)},
                {sredm.vfrxd, p => new EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>>(p.OnCopyRunning)},
                {sredm.mjcom, p => new EventHandler<wrhvi<Tuple<xtecu, xtecu>>>(p.OnCopyCompleted)},
                {sredm.mqjxz, p => new EventHandler<mcgws<Tuple<xtecu, xtecu>>>(p.OnMoveStarting)},
                {sredm.sgdhr, p => new EventHandler<wrhvi<Tuple<xtecu, xtecu>>>(p.OnMoveRunning)},
                {sredm.nmedo, p => new EventHandler<wrhvi<Tuple<xtecu, xtecu>>>(p.OnMoveCompleted)},
                {sredm.qouty, p => new EventHandler<mcgws<xtecu>>(p.OnDeleteStarting)},
                {sredm.jnczl, p => new EventHandler<wrhvi<xtecu>>(p.OnDeleteRunning)},
                {sredm.spovt, p => new EventHandler<wrhvi<xtecu>>(p.OnDeleteCompleted)},
                {sredm.pffwx, p => new EventHandler<mcgws<Tuple<xtecu, crhyx>>>(p.OnSaveContentStarting)},
                {sredm.fncbl, p => new EventHandler<wrhvi<Tuple<xtecu, crhyx>>>(p.OnSaveContentRunning)},
                {sredm.vmdra, p => new EventHandler<wrhvi<xtecu>>(p.OnSaveContentCompleted)},
                {sredm.nskuh, p => new EventHandler<mcgws<Tuple<xtecu, jpzxs>>>(p.OnSetAttributesStarting)},
                {sredm.gdoij, p => new EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>(p.OnSetAttributesRunning)},
                {sredm.lbbht, p => new EventHandler<wrhvi<xtecu>>(p.OnSetAttributesCompleted)},
                {sredm.azpxk, p => new EventHandler<mcgws<Tuple<xtecu, mcied>>>(p.OnSetTimesStarting)},
                {sredm.hdhoq, p => new EventHandler<wrhvi<Tuple<xtecu, mcied>>>(p.OnSetTimesRunning)},
                {sredm.cydyk, p => new EventHandler<wrhvi<xtecu>>(p.OnSetTimesCompleted)},
                {sredm.eatxw, p => new EventHandler<mcgws<xtecu>>(p.OnGetLengthStarting)},
                {sredm.sdsve, p => new EventHandler<wrhvi<Tuple<xtecu, long>>>(p.OnGetLengthRunning)},
                {sredm.rkfyr, p => new EventHandler<wrhvi<Tuple<xtecu, long>>>(p.OnGetLengthCompleted)},
                {sredm.crnwl, p => new EventHandler<mcgws<xtecu>>(p.OnGetAttributesStarting)},
                {sredm.gduak, p => new EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>(p.OnGetAttributesRunning)},
                {sredm.odnlj, p => new EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>(p.OnGetAttributesCompleted)},
                {sredm.vhrzg, p => new EventHandler<mcgws<xtecu>>(p.OnGetTimesStarting)},
                {sredm.iarct, p => new EventHandler<wrhvi<Tuple<xtecu, mcied>>>(p.OnGetTimesRunning)},
                {sredm.lnpif, p => new EventHandler<wrhvi<Tuple<xtecu, mcied>>>(p.OnGetTimesCompleted)},
                {sredm.qzafd, p => new EventHandler<mcgws<xtecu>>(p.OnChildrenStarting)},
                {sredm.dpdbx, p => new EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>(p.OnChildrenRunning)},
                {sredm.spnqk, p => new EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>(p.OnChildrenCompleted)},
                {sredm.ggyoj, p => new EventHandler<mcgws<Tuple<xtecu, itrlf>>>(p.OnOpenContentStarting)},
                {sredm.lieco, p => new EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>(p.OnOpenContentRunning)},
                {sredm.aghpu, p => new EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>(p.OnOpenContentCompleted)},
                {sredm.pybrj, p => new EventHandler<mcgws<Tuple<xtecu, string>>>(p.OnGetValueStarting)},
                {sredm.kuccq, p => new EventHandler<wrhvi<Tuple<xtecu, string, object>>>(p.OnGetValueRunning)},
                {sredm.azgyu, p => new EventHandler<wrhvi<Tuple<xtecu, string, object>>>(p.OnGetValueCompleted)},
                {sredm.vrcmk, p => new EventHandler<mcgws<Tuple<xtecu, string, object>>>(p.OnSetValueStarting)},
                {sredm.hztzi, p => new EventHandler<wrhvi<Tuple<xtecu, string, object>>>(p.OnSetValueRunning)},
                {sredm.qlphc, p => new EventHandler<wrhvi<Tuple<xtecu, string>>>(p.OnSetValueCompleted)}
            };



        /// <summary>
        /// Looks up the factory for key and applies it to this instance. A key missing from the
        /// table throws KeyNotFoundException.
        /// </summary>
        private Delegate CreateWrapperHandler(object key)
        {
            return wrapperHandlerFactories[key](this);
        }


        /// <summary>
        /// A second call returns at once. The flag is written after ukuyg, so if cleanup throws,
        /// the object stays undisposed and a later call runs the whole cleanup again.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            // SuppressFinalize runs before cleanup, so a finalizer declared by a subclass is
            // skipped even if the cleanup below throws.
            GC.SuppressFinalize(this);
            ukuyg(true);
            disposed = true;
        }


        /// <summary>
        /// With disposing true, frees the depth counter, detaches this wrapper's handlers from the
        /// source for the keys listed by subscriptions.wgyro(), then disposes the subscription
        /// store. With false it does nothing. An override that skips the base call leaves the
        /// source handlers attached.
        /// </summary>
        protected virtual void ukuyg(bool disposing)
        {
            if (disposing)
            {
                // clean up managed resources
                callDepth.Dispose();
                // Must run before subscriptions.Dispose, because it reads its key list from the
                // subscription store.
                DetachWrapperHandlers();
                subscriptions.Dispose();
            }
        }


        /// <summary>
        /// Runs action with the call depth raised by one and returns its result. The finally block
        /// lowers the depth even when action throws, so a failed call does not leave later source
        /// events being forwarded. Nested calls stack: an action that itself calls unmzk sees depth
        /// 2 inside the inner call and 1 after it returns. Work deferred past the return, such as a
        /// lazy LINQ query, runs at whatever depth the caller has then.
        /// </summary>
        protected TR unmzk<TR>(Func<TR> action)
        {
            try
            {
                callDepth.szdbc++;
                return action();
            }
            finally
            {
                callDepth.szdbc--;
            }
        }



        /// <summary>
        /// Formats k.z(5063) with the type name, bilqk, kiszr and xvirx. bilqk returns kiszr, so
        /// two of the arguments carry the same value. The property reads call hbzpp, so after
        /// disposal this throws ObjectDisposedException.
        /// </summary>
        public override string ToString()
        {
            return xtexa.mrkno(k.z(5063), new object[] { GetType().Name, bilqk, kiszr, xvirx });
        }

        public virtual void rryza()
        {
        }

        /// <summary>
        /// The hchbx members forward to the source's own implementation. Without a sourceContext
        /// the void ones are no-ops and the others return null.
        /// </summary>
        public virtual void xdwrk(bxsoz context)
        {
            sourceContext?.xdwrk(context);
        }
        public virtual void tkekh(bxsoz context)
        {
            sourceContext?.tkekh(context);
        }
        public virtual bxsoz ifnkq()
        {
            return sourceContext?.ifnkq();
        }
        public virtual void lhmdu(Func<bxsoz, bxsoz> update)
        {
            sourceContext?.lhmdu(update);
        }

        public virtual ufqml hdjfo()
        {
            return sourceContext?.hdjfo();
        }

        /// <summary>
        /// Null when the source does not implement ekter. It is reached through tepja, so it throws
        /// after disposal.
        /// </summary>
        public ekter awuun
        {
            get
            {
                return tepja as ekter;
            }
        }

        /// <summary>
        /// Like the properties below, checks disposal first, then returns the mount passed to the
        /// constructor.
        /// </summary>
        public virtual hcofs xvirx
        {
            get
            {
                hbzpp();
                return mountInfo;
            }
        }
        /// <summary>
        /// The outward name is the mlgwf of the mount's outward path rbbjb.
        /// </summary>
        public virtual string kiszr
        {
            get
            {
                hbzpp();
                return xvirx.rbbjb.mlgwf;
            }
        }

        /// <summary>
        /// Returns the source root captured at construction, not the outward root; tbkfn and ejzxl
        /// give that one.
        /// </summary>
        public virtual jwudm bjraw
        {
            get
            {
                hbzpp();
                return sourceRoot;
            }
        }


        /// <summary>
        /// Returns the source system given to the constructor. Most forwarding code reaches the
        /// source through this getter, so it also picks up the disposal check.
        /// </summary>
        public virtual ntajn tepja
        {
            get
            {
                hbzpp();
                return source;
            }
        }

        /// <summary>
        /// Same value as kiszr, with an extra disposal check.
        /// </summary>
        public virtual string bilqk
        {
            get
            {
                hbzpp();
                return kiszr;
            }
        }

        /// <summary>
        /// Read from the source through ecrjh; a source that does not implement ecrjh makes this
        /// throw InvalidCastException.
        /// </summary>
        public virtual qjqcg qbeya
        {
            get
            {
                hbzpp();
                return ((ecrjh)tepja).qbeya;
            }
        }

        /// <summary>
        /// Getter and setter both pass straight through to the source's ecrjh member, each with the
        /// disposal check.
        /// </summary>
        public virtual object mikfn
        {
            get
            {
                hbzpp();
                return ((ecrjh)tepja).mikfn;
            }
            set
            {
                hbzpp();
                ((ecrjh)tepja).mikfn = value;
            }
        }

        /// <summary>
        /// A target that is not an xtecu becomes null before passing through jrrff.nhoaz. The value
        /// the source returns is handed back without any outward mapping.
        /// </summary>
        public virtual T uvutq<T>(object target, string name)
        {
            hbzpp();
            var node = jrrff.nhoaz(target as xtecu);
            return unmzk(() => ((vwbjm)tepja).uvutq<T>(node, name));
        }

        public virtual void gzszh<T>(object target, string name, T value)
        {
            hbzpp();
            var node = jrrff.nhoaz(target as xtecu);
            // unmzk needs a Func, so wofzg.kgzfx adapts the void source call into a Func<hduvy>
            // whose result is discarded.
            unmzk<hduvy>(wofzg.kgzfx(() => ((vwbjm)tepja).gzszh(node, name, value)));
        }


        /// <summary>
        /// Creates under parent in three steps. ToSourceDirectory turns parent into its source
        /// directory, the source creates the entry there, and efscx rebuilds the result under the
        /// outward parent. The cast to jzawt throws InvalidCastException if efscx returns another
        /// node type.
        /// </summary>
        public virtual jzawt uited(string name, jwudm parent, egrue options)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourceParent = ToSourceDirectory(parent);
                var created = ((xiirb)tepja).uited(name, sourceParent, options);
                return (jzawt)efscx(created, parent);
            });
        }

        /// <summary>
        /// Same sequence as uited, with the result cast to rojik.
        /// </summary>
        public virtual rojik zapnc(string name, jwudm parent, egrue options)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourceParent = ToSourceDirectory(parent);
                var created = ((xiirb)tepja).zapnc(name, sourceParent, options);
                return (rojik)efscx(created, parent);
            });
        }

        /// <summary>
        /// Same sequence as uited, with the result cast to jwudm.
        /// </summary>
        public virtual jwudm jdqhb(string name, jwudm parent, egrue options)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourceParent = ToSourceDirectory(parent);
                var created = ((xiirb)tepja).jdqhb(name, sourceParent, options);
                return (jwudm)efscx(created, parent);
            });
        }

        /// <summary>
        /// Paths are mapped inward and the source loader runs inside unmzk. The outward mapping of
        /// the returned nodes is deferred, so it runs when ToArray enumerates, after unmzk has
        /// returned.
        /// </summary>
        public virtual IEnumerable<xtecu> eskhy(IEnumerable<figwy> paths)
        {
            hbzpp();
            return unmzk(() => LoadNodes<xtecu>(paths, ((rsesy)tepja).eskhy)).ToArray();
        }

        /// <summary>
        /// Typed form of eskhy. Cast&lt;TNode&gt; throws InvalidCastException if ejubg, through
        /// suqnn, produces a node that is not a TNode.
        /// </summary>
        public IEnumerable<TNode> vkcfw<TNode>(IEnumerable<figwy> paths) where TNode : class, xtecu
        {
            hbzpp();
            return unmzk(() => LoadNodes<TNode>(paths, ((rsesy)tepja).vkcfw<TNode>)).Cast<TNode>().ToArray();
        }

        /// <summary>
        /// Maps path inward, loads the node from the source inside unmzk and returns it mapped
        /// outward. LoadNode's as-cast gives null rather than throwing on a type mismatch.
        /// </summary>
        public virtual xtecu xtlog(figwy path)
        {
            hbzpp();
            return unmzk(() => LoadNode<xtecu>(path, ((rsesy)tepja).xtlog));
        }

        /// <summary>
        /// Typed form of xtlog; a node whose outward form is not a TNode comes back as null.
        /// </summary>
        public TNode nkwnd<TNode>(figwy path) where TNode : class, xtecu
        {
            hbzpp();
            return unmzk(() => LoadNode<TNode>(path, ((rsesy)tepja).nkwnd<TNode>));
        }

        /// <summary>
        /// Asks the source whether the inward path exists. A null path is sent as figwy.jhiaq by
        /// nxtlz.
        /// </summary>
        public virtual bool fqrhg(figwy path)
        {
            hbzpp();
            return unmzk(() => ((rsesy)tepja).fqrhg(nxtlz(path)));
        }

        /// <summary>
        /// Asks the source about the node after passing it through jrrff.nhoaz; the bool is
        /// returned as is.
        /// </summary>
        public virtual bool ztxuw(xtecu node)
        {
            hbzpp();
            return unmzk(() => ((rsesy)tepja).ztxuw(jrrff.nhoaz(node)));
        }

        /// <summary>
        /// Returns the outward root when the source's current root is the one captured at
        /// construction, and otherwise the source's root unchanged.
        /// </summary>
        public virtual jwudm tbkfn()
        {
            hbzpp();
            return unmzk(GetRootNode);
        }

        /// <summary>
        /// Checks that the target's path is modifiable, forwards both nodes through jrrff.nhoaz
        /// inside unmzk, and maps the returned node outward with ejubg.
        /// </summary>
        public virtual xtecu xyofy(xtecu node, xtecu target)
        {
            EnsureModifiable(target.tsopm);
            return unmzk(() => ejubg(() => ((ecrjh)tepja).xyofy(jrrff.nhoaz(node), jrrff.nhoaz(target))));
        }

        /// <summary>
        /// Path-and-node form. EnsureModifiable tests the node's path before anything reaches the
        /// source, then nxtlz rewrites the path inside unmzk and the node goes through jrrff.nhoaz.
        /// </summary>
        public virtual xtecu mretg(figwy path, xtecu node)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).mretg(sourcePath, jrrff.nhoaz(node)));
            });
        }

        /// <summary>
        /// Rejects a node whose path has wwvtt set, then forwards it with name and maps the result
        /// outward.
        /// </summary>
        public virtual xtecu dcddu(xtecu node, string name)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() => ejubg(() => ((ecrjh)tepja).dcddu(jrrff.nhoaz(node), name)));
        }

        /// <summary>
        /// EnsureModifiable receives the path the caller supplied, before nxtlz, so the wwvtt test
        /// is made on the outward path.
        /// </summary>
        public virtual xtecu wiaol(figwy path, string name)
        {
            hbzpp();
            EnsureModifiable(path);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).wiaol(sourcePath, name));
            });
        }

        /// <summary>
        /// EnsureModifiable tests node's path; target is passed through jrrff.nhoaz as is. The
        /// returned node is mapped outward.
        /// </summary>
        public virtual xtecu tzwuu(xtecu node, xtecu target)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() => ejubg(() => ((ecrjh)tepja).tzwuu(jrrff.nhoaz(node), jrrff.nhoaz(target))));
        }

        /// <summary>
        /// Node-then-path form: the modifiability test uses node's path, while the path goes
        /// through nxtlz inside unmzk.
        /// </summary>
        public virtual xtecu xgryr(xtecu node, figwy path)
        {
            EnsureModifiable(node.tsopm);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).xgryr(jrrff.nhoaz(node), sourcePath));
            });
        }

        /// <summary>
        /// Path-then-node form of the same pattern; the modifiability test uses the path before
        /// inward mapping.
        /// </summary>
        public virtual xtecu dxnzj(figwy path, xtecu node)
        {
            hbzpp();
            EnsureModifiable(path);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).dxnzj(sourcePath, jrrff.nhoaz(node)));
            });
        }

        /// <summary>
        /// Two-node form: tests node's path, passes both nodes through jrrff.nhoaz, and maps the
        /// result outward.
        /// </summary>
        public virtual xtecu tiwcg(xtecu node, xtecu target)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() => ejubg(() => ((ecrjh)tepja).tiwcg(jrrff.nhoaz(node), jrrff.nhoaz(target))));
        }

        /// <summary>
        /// Both paths are mapped inward with nxtlz, but EnsureModifiable checks only the first.
        /// </summary>
        public virtual xtecu cwqzg(figwy path, figwy targetPath)
        {
            hbzpp();
            EnsureModifiable(path);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                var sourceTargetPath = nxtlz(targetPath);
                return ejubg(() => ((ecrjh)tepja).cwqzg(sourcePath, sourceTargetPath));
            });
        }

        /// <summary>
        /// Same shape as dxnzj, forwarding to the source's fgzis.
        /// </summary>
        public virtual xtecu fgzis(figwy path, xtecu node)
        {
            hbzpp();
            EnsureModifiable(path);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).fgzis(sourcePath, jrrff.nhoaz(node)));
            });
        }

        /// <summary>
        /// Same shape as xgryr, preceded by the disposal check.
        /// </summary>
        public virtual xtecu igmnr(xtecu node, figwy path)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).igmnr(jrrff.nhoaz(node), sourcePath));
            });
        }

        /// <summary>
        /// Single-node change: checks disposal and the node's path, forwards the node, and maps the
        /// returned node outward.
        /// </summary>
        public virtual xtecu exwmd(xtecu node)
        {
            hbzpp();
            EnsureModifiable(node.tsopm);
            return unmzk(() => ejubg(() => ((ecrjh)tepja).exwmd(jrrff.nhoaz(node))));
        }

        /// <summary>
        /// Path form of exwmd: the path is tested before inward mapping and the result is mapped
        /// outward.
        /// </summary>
        public virtual xtecu wzovf(figwy path)
        {
            hbzpp();
            EnsureModifiable(path);
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).wzovf(sourcePath));
            });
        }

        /// <summary>
        /// Only the path is mapped inward; the crhyx the source returns is handed back unwrapped.
        /// </summary>
        public virtual crhyx rgmbr(figwy path, itrlf mode)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ((ecrjh)tepja).rgmbr(sourcePath, mode);
            });
        }

        /// <summary>
        /// Node form of rgmbr; the returned crhyx is likewise not wrapped.
        /// </summary>
        public virtual crhyx rgdwe(xtecu node, itrlf mode)
        {
            hbzpp();
            return unmzk(() => ((ecrjh)tepja).rgdwe(jrrff.nhoaz(node), mode));
        }

        /// <summary>
        /// Hands content to the source at the inward path and returns the node the source reports,
        /// mapped outward.
        /// </summary>
        public virtual xtecu hkdlv(figwy path, crhyx content)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).hkdlv(sourcePath, content));
            });
        }

        /// <summary>
        /// Node form of hkdlv; the result is mapped outward by ejubg.
        /// </summary>
        public virtual xtecu ghmme(xtecu node, crhyx content)
        {
            return unmzk(() => ejubg(() => ((ecrjh)tepja).ghmme(jrrff.nhoaz(node), content)));
        }

        /// <summary>
        /// Forwards the jpzxs value unchanged with the node passed through jrrff.nhoaz; the
        /// returned node is mapped outward.
        /// </summary>
        public virtual xtecu bcrdh(xtecu node, jpzxs attributes)
        {
            hbzpp();
            return unmzk(() => ejubg(() => ((ecrjh)tepja).bcrdh(jrrff.nhoaz(node), attributes)));
        }

        /// <summary>
        /// Path form of bcrdh.
        /// </summary>
        public virtual xtecu rnkim(figwy path, jpzxs attributes)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).rnkim(sourcePath, attributes));
            });
        }

        /// <summary>
        /// Returns the source's long for the node unchanged.
        /// </summary>
        public virtual long hzstr(xtecu node)
        {
            hbzpp();
            return unmzk(() => ((ecrjh)tepja).hzstr(jrrff.nhoaz(node)));
        }

        /// <summary>
        /// Path form of hzstr; a null path reaches the source as figwy.jhiaq.
        /// </summary>
        public virtual long csmgu(figwy path)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ((ecrjh)tepja).csmgu(sourcePath);
            });
        }

        /// <summary>
        /// Returns the source's jpzxs for the node as is.
        /// </summary>
        public virtual jpzxs eiquc(xtecu node)
        {
            hbzpp();
            return unmzk(() => ((ecrjh)tepja).eiquc(jrrff.nhoaz(node)));
        }

        /// <summary>
        /// Path form of eiquc.
        /// </summary>
        public virtual jpzxs faqsu(figwy path)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ((ecrjh)tepja).faqsu(sourcePath);
            });
        }

        /// <summary>
        /// Returns the source's mcied for the node as is; mcied values are not mapped in either
        /// direction here.
        /// </summary>
        public virtual mcied vyxpf(xtecu node)
        {
            hbzpp();
            return unmzk(() => ((ecrjh)tepja).vyxpf(jrrff.nhoaz(node)));
        }

        /// <summary>
        /// Path form of vyxpf.
        /// </summary>
        public virtual mcied sfwrz(figwy path)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ((ecrjh)tepja).sfwrz(sourcePath);
            });
        }

        /// <summary>
        /// Forwards the mcied value unchanged and maps the returned node outward.
        /// </summary>
        public virtual xtecu vgxjq(xtecu node, mcied times)
        {
            hbzpp();
            return unmzk(() => ejubg(() => ((ecrjh)tepja).vgxjq(jrrff.nhoaz(node), times)));
        }

        /// <summary>
        /// Path form of vgxjq.
        /// </summary>
        public virtual xtecu tcmkf(figwy path, mcied times)
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ejubg(() => ((ecrjh)tepja).tcmkf(sourcePath, times));
            });
        }

        /// <summary>
        /// Returns a deferred query. The source call runs inside unmzk, but each child is mapped
        /// outward by ejubg only when the caller enumerates, and again on every re-enumeration. A
        /// child whose outward form is not a TNode makes the cast throw InvalidCastException during
        /// enumeration.
        /// </summary>
        public virtual IEnumerable<TNode> ypgba<TNode>(xtecu node, zxeln filter = zxeln.All) where TNode : class, xtecu
        {
            hbzpp();
            return unmzk(() => ((ecrjh)tepja).ypgba<TNode>(jrrff.nhoaz(node), filter)
                .Select(child => (TNode)ejubg(() => child)));
        }

        /// <summary>
        /// Path form of ypgba, with the same deferred, per-enumeration mapping of children.
        /// </summary>
        public virtual IEnumerable<TNode> dmwlp<TNode>(figwy path, zxeln filter = zxeln.All) where TNode : class, xtecu
        {
            hbzpp();
            return unmzk(() =>
            {
                var sourcePath = nxtlz(path);
                return ((ecrjh)tepja).dmwlp<TNode>(sourcePath, filter)
                    .Select(child => (TNode)ejubg(() => child));
            });
        }

        /// <summary>
        /// Asks the source for the node's path and maps it outward, so a path under lxmlk comes
        /// back under rbbjb.
        /// </summary>
        public virtual figwy ewynh(xtecu node)
        {
            hbzpp();
            return unmzk(() => zmxpt(((ecrjh)tepja).ewynh(jrrff.nhoaz(node))));
        }

        /// <summary>
        /// Gives the outward form of a freshly created node. When parent's path lies outside rbbjb
        /// the node is returned untouched. Otherwise jrrff.chomy rebuilds it with the path
        /// parent.tsopm.vuctg(node.ppwcu) and with parent as its parent.
        /// </summary>
        protected virtual xtecu efscx(xtecu node, jwudm parent)
        {
            return !zyvpq(parent.tsopm)
                ? node
                : jrrff.chomy(node, parent.tsopm.vuctg(node.ppwcu), parent);
        }

        // override to customize root
        protected virtual jwudm ejzxl()
        {
            return mountedRoot;
        }

        /// <summary>
        /// Inverse of efscx for directories. A directory outside rbbjb is returned as the source
        /// directory. One inside is unwrapped by jrrff.sipoa, and the as-cast yields null if that
        /// result is not a jwudm.
        /// </summary>
        private jwudm ToSourceDirectory(jwudm directory)
        {
            return !zyvpq(directory.tsopm)
                ? directory
                : jrrff.sipoa(directory) as jwudm;
        }

        /// <summary>
        /// Throws ObjectDisposedException naming the concrete type once disposed is set. Most
        /// members call it first.
        /// </summary>
        protected void hbzpp()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// Default argument mapping that wraps args unchanged; a subclass can override it to supply
        /// mapped arguments. OnRootRunning and OnPathRunning use it. The DynamicallyAccessedMembers
        /// annotation keeps TEventArgs's public constructors when the assembly is trimmed.
        /// </summary>
        protected virtual Lazy<TEventArgs> fdbvu<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TEventArgs>(TEventArgs args)
        {
            return new Lazy<TEventArgs>(() => args);
        }

        /// <summary>
        /// Builds the after-raise step for mcgws arguments. If the mapped arguments were built and
        /// a subscriber left errst set on them, mgogn is called on the source's original arguments.
        /// The IsValueCreated check keeps the callback from building the arguments just to read the
        /// flag.
        /// </summary>
        protected static Action zdzpr<TEventArgs>(mcgws<TEventArgs> originalArgs, Lazy<mcgws<TEventArgs>> lazyArgs)
        {
            return () =>
            {
                if (!lazyArgs.IsValueCreated) return;
                
                if (lazyArgs.Value.errst)
                    originalArgs.mgogn();
            };
        }

        /// <summary>
        /// Maps a source path outward. A path outside lxmlk is returned as the same object, and
        /// lxmlk itself becomes rbbjb. A path below lxmlk loses the lxmlk text prefix and is
        /// rebuilt under rbbjb. For example, if lxmlk's sdrqv is "/src" (length 4) and the path's
        /// is "/src/a/b", Remove(0, 4) leaves "/a/b". tpxuw.uqzlo converts that, and figwy.vtzhu
        /// joins it with kiszr and rbbjb.ejkqq().
        /// </summary>
        protected virtual figwy zmxpt(figwy path)
        {
            if (kuvty(path))
            {
                if (gptkg(path))
                {
                    return xvirx.rbbjb;
                }
                var relativePath = tpxuw.uqzlo(path.sdrqv.Remove(0, xvirx.lxmlk.sdrqv.Length));
                return figwy.vtzhu(kiszr, xvirx.rbbjb.ejkqq(), relativePath);
            }
            // ejubg compares this result with its input to decide whether a node needs rebuilding,
            // so paths left alone must come back as given.
            return path;
        }
        /// <summary>
        /// True for lxmlk itself, which zmxpt maps straight to rbbjb instead of stripping a prefix.
        /// </summary>
        protected virtual bool gptkg(figwy path)
        {
            return path.Equals(xvirx.lxmlk);
        }
        /// <summary>
        /// Decides whether zmxpt rewrites a path, using tlxcz against the source prefix lxmlk.
        /// </summary>
        protected bool kuvty(figwy path)
        {
            return path.tlxcz(xvirx.lxmlk);
        }

        /// <summary>
        /// After-raise step for wrhvi arguments. When a subscriber set xtfep on the mapped
        /// arguments, their mxldx is copied onto the source's original arguments. The value copied
        /// is the one the subscriber left in the mapped arguments; no inward mapping is applied to
        /// it.
        /// </summary>
        protected static Action qalsp<TArgs>(wrhvi<TArgs> originalArgs, Lazy<wrhvi<TArgs>> lazyArgs)
        {
            return () =>
            {
                if (!lazyArgs.IsValueCreated)
                    return;

                if (lazyArgs.Value.xtfep)
                    originalArgs.mxldx = lazyArgs.Value.mxldx;
            };
        }

        /// <summary>
        /// Starting-event helper for a single node. Mapping waits until a subscriber actually reads
        /// the arguments, and zdzpr passes errst back.
        /// </summary>
        protected virtual void uvsho(object key, mcgws<xtecu> args)
        {
            var lazyArgs = new Lazy<mcgws<xtecu>>(() => new mcgws<xtecu>(bqkxo(args.mxldx)));
            this.xomoq(key, lazyArgs, zdzpr(args, lazyArgs));
        }

        /// <summary>
        /// Hook that maps a node found in event arguments outward. By default it is ejubg on that
        /// node, so null and reserved nodes pass unchanged.
        /// </summary>
        protected virtual xtecu bqkxo(xtecu node)
        {
            return ejubg(() => node);
        }

        /// <summary>
        /// Running/completed helper for a node paired with a value. The node is mapped outward, the
        /// value kept, and transform applied to the mapped arguments before subscribers see them; a
        /// null transform means identity. Results flagged with xtfep are copied back by qalsp.
        /// </summary>
        protected virtual void ofccs<TValue>(object key, wrhvi<Tuple<xtecu, TValue>> args, Func<wrhvi<Tuple<xtecu, TValue>>, wrhvi<Tuple<xtecu, TValue>>> transform = null)
        {
            transform = transform ?? (s => s);
            var lazyArgs = new Lazy<wrhvi<Tuple<xtecu, TValue>>>(() =>
            {
                var mappedArgs =
                    new wrhvi<Tuple<xtecu, TValue>>(
                        Tuple.Create(bqkxo(args.mxldx.Item1), args.mxldx.Item2));
                return transform(mappedArgs);
            });
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Both nodes are read from args as soon as the handler runs; they are mapped only if the
        /// lazy arguments are built.
        /// </summary>
        protected virtual void lrciu(object key, wrhvi<Tuple<xtecu, xtecu>> args)
        {
            var first = args.mxldx.Item1;
            var second = args.mxldx.Item2;

            var lazyArgs = new Lazy<wrhvi<Tuple<xtecu, xtecu>>>(() =>
                new wrhvi<Tuple<xtecu, xtecu>>(
                    Tuple.Create(
                        bqkxo(first),
                        bqkxo(second))));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Single-node form of ofccs, with no value and no transform.
        /// </summary>
        protected virtual void xgkmv(object key, wrhvi<xtecu> args)
        {
            var lazyArgs = new Lazy<wrhvi<xtecu>>(() => new wrhvi<xtecu>(bqkxo(args.mxldx)));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Starting-event form of ofccs: the node is mapped, the value kept, and errst passed back
        /// through zdzpr.
        /// </summary>
        protected virtual void hjazy<TValue>(object key, mcgws<Tuple<xtecu, TValue>> args)
        {
            var lazyArgs = new Lazy<mcgws<Tuple<xtecu, TValue>>>(() =>
                new mcgws<Tuple<xtecu, TValue>>(
                    Tuple.Create(
                        bqkxo(args.mxldx.Item1),
                        args.mxldx.Item2)));
            this.xomoq(key, lazyArgs, zdzpr(args, lazyArgs));
        }

        /// <summary>
        /// Three-item running/completed helper. Only the first item is mapped outward; the other
        /// two reach subscribers unchanged.
        /// </summary>
        protected virtual void adhch<TT1, TT2>(object key, wrhvi<Tuple<xtecu, TT1, TT2>> args)
        {
            var lazyArgs = new Lazy<wrhvi<Tuple<xtecu, TT1, TT2>>>(() =>
                new wrhvi<Tuple<xtecu, TT1, TT2>>(
                    Tuple.Create(
                        bqkxo(args.mxldx.Item1),
                        args.mxldx.Item2,
                        args.mxldx.Item3)));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Starting-event counterpart of adhch, with the errst pass-back.
        /// </summary>
        protected virtual void bwedl<TT1, TT2>(object key, mcgws<Tuple<xtecu, TT1, TT2>> args)
        {
            var lazyArgs = new Lazy<mcgws<Tuple<xtecu, TT1, TT2>>>(() =>
                new mcgws<Tuple<xtecu, TT1, TT2>>(
                    Tuple.Create(
                        bqkxo(args.mxldx.Item1),
                        args.mxldx.Item2,
                        args.mxldx.Item3)));
            this.xomoq(key, lazyArgs, zdzpr(args, lazyArgs));
        }

        /// <summary>
        /// Maps a source node outward. The factory is invoked here, so its work happens wherever
        /// ejubg runs. Null and reserved nodes pass through, and a node whose path zmxpt leaves
        /// unchanged is returned as is. Otherwise suqnn builds the outward node for the new path.
        /// </summary>
        protected virtual xtecu ejubg(Func<xtecu> nodeFactory)
        {
            var node = nodeFactory();
            if (node == null || HasReservedIdentity(node))
                return node;

            var path = zmxpt(node.tsopm);
            if (path == node.tsopm)
                return node;

            return suqnn(node, path);
        }

        /// <summary>
        /// Compares the bilqk of the node's mltkx with the string from k.z(4938). Nodes that match
        /// keep their source form in ejubg.
        /// </summary>
        private static bool HasReservedIdentity(xtecu node)
        {
            return node.mltkx.bilqk == k.z(4938);
        }

        /// <summary>
        /// Builds the outward node for the source node rbbjb at the outward path lkjgs. ejubg calls
        /// it only when zmxpt changed the path.
        /// </summary>
        protected abstract xtecu suqnn(xtecu rbbjb, figwy lkjgs);

        /// <summary>
        /// Re-raises a source event on this wrapper. Nothing happens outside an unmzk call or when
        /// no subscriber is stored for key, and in both cases lazyArgs is never evaluated, so no
        /// mapping work is done. afterRaise runs after the subscriber returns; an exception from
        /// the subscriber skips it.
        /// </summary>
        protected virtual void xomoq<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TEventArgs>(object key, Lazy<TEventArgs> lazyArgs,
            Action afterRaise = null)
            where TEventArgs : EventArgs
        {
            afterRaise = afterRaise ?? (() => { });

            // Source events caused by calls that did not pass through this wrapper arrive at depth
            // 0 and are dropped here.
            if (!IsInCall())
                return;

            // The stored handler is fetched typed as EventHandler<TEventArgs>; a null result means
            // no subscriber for this key.
            var handler = subscriptions.wzbvt<EventHandler<TEventArgs>>(key);
            if (handler != null)
            {
                handler(this, lazyArgs.Value);
                afterRaise();
            }
        }

        /// <summary>
        /// True when path lies under the outward prefix rbbjb, per figwy.tlxcz. This decides
        /// whether paths and directories are mapped inward or a created node is rebuilt.
        /// </summary>
        protected virtual bool zyvpq(figwy path)
        {
            return path.tlxcz(xvirx.rbbjb);
        }

        /// <summary>
        /// Maps an outward path inward. Null and figwy.jhiaq both give figwy.jhiaq, and a path
        /// outside rbbjb is returned unchanged. A path under rbbjb has its leading elements dropped
        /// and the rest placed under lxmlk. For example, if rbbjb.qntoa() is 2 and terve yields
        /// three elements, the first two are skipped and figwy.zlrlr joins the third to lxmlk.
        /// </summary>
        protected virtual figwy nxtlz(figwy path)
        {
            // object.Equals is used so that a null path is detected without calling a member on
            // it.
            if (object.Equals(path, null))
                return figwy.jhiaq;

            if (path.Equals(figwy.jhiaq))
            {
                return figwy.jhiaq;
            }
            if (!zyvpq(path))
            {
                return path;
            }
            return figwy.zlrlr(xvirx.lxmlk, path.terve.Skip(xvirx.rbbjb.qntoa()).ToArray());
        }

        /// <summary>
        /// For each key the subscription store lists, rebuilds the delegate that the matching
        /// Attach method added. It hands the key/delegate pairs, together with the source, to
        /// gcpax.nozmw. The Select is lazy, so the delegates are created as nozmw enumerates them.
        /// </summary>
        private void DetachWrapperHandlers()
        {
            var handlers = subscriptions.wgyro().Select(entry => entry.Key).Select(ToHandlerEntry);
            gcpax.nozmw(source, handlers);
        }

        /// <summary>
        /// Pairs a key with the delegate wrapperHandlerFactories builds for it on this instance.
        /// </summary>
        private KeyValuePair<object, Delegate> ToHandlerEntry(object key)
        {
            return new KeyValuePair<object, Delegate>(key, CreateWrapperHandler(key));
        }

        /// <summary>
        /// All paths are mapped inward and materialized first, then the loader receives the ewfic
        /// member of each pair. The loader's result is mapped outward node by node as the returned
        /// query is enumerated.
        /// </summary>
        private IEnumerable<xtecu> LoadNodes<TNode>(IEnumerable<figwy> paths, Func<IEnumerable<figwy>, IEnumerable<TNode>> loader) where TNode : xtecu
        {
            var pathPairs = paths.Select(ToPathPair<TNode>).ToArray();

            return 
                loader(pathPairs.Select(pair => pair.ewfic))
                    .Select(ToOwnNode<TNode>);
        }

        /// <summary>
        /// Loads the inward path and maps the node outward. The as-cast turns a node of another
        /// type into null.
        /// </summary>
        private TNode LoadNode<TNode>(figwy path, Func<figwy, xtecu> loader) where TNode : class, xtecu
        {
            var node = loader(nxtlz(path));
            return ejubg(() => node) as TNode;
        }

        /// <summary>
        /// Pairs the caller's path with its nxtlz form.
        /// </summary>
        private mzbii<figwy, figwy> ToPathPair<TNode>(figwy path) where TNode : xtecu
        {
            return new mzbii<figwy, figwy>(path, nxtlz(path));
        }

        /// <summary>
        /// Method-group adapter so LoadNodes can map each loaded node with ejubg.
        /// </summary>
        private xtecu ToOwnNode<TNode>(TNode node) where TNode : xtecu
        {
            return ejubg(() => node);
        }

        /// <summary>
        /// True while the depth counter is above 0, that is, while some unmzk call is running.
        /// </summary>
        private bool IsInCall()
        {
            return callDepth.szdbc > 0;
        }

        /// <summary>
        /// Throws fzvds with the message from k.z(4887) when the path's wwvtt flag is set. Callers
        /// run it before unmzk, so a rejected call neither reaches the source nor raises the depth.
        /// </summary>
        private void EnsureModifiable(figwy path)
        {
            if (path.wwvtt)
            {
                throw new fzvds(k.z(4887));
            }
        }

        #region events

        /// <summary>
        /// Each event accessor checks disposal, then passes its key, the handler and the Attach or
        /// Detach method for the corresponding source event to the subscription store. The key must
        /// match the one used for the same event in wrapperHandlerFactories and in the On...
        /// handler that raises it.
        /// </summary>
        public event EventHandler<mcgws<object>> gbpvf
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.xqwsx, value, AttachSourceNotification);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.xqwsx, value, DetachSourceNotification);
            }
        }

        /// <summary>
        /// The root events carry a jwudm. OnRootRunning forwards it through fdbvu, and
        /// OnRootCompleted swaps in the outward root when the source reports its original root.
        /// </summary>
        public event EventHandler<wrhvi<jwudm>> xcnqz
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.xnhtx, value, AttachRootRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.xnhtx, value, DetachRootRunning);
            }
        }

        public event EventHandler<wrhvi<jwudm>> fsxtv
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.seayf, value, AttachRootCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.seayf, value, DetachRootCompleted);
            }
        }

        /// <summary>
        /// Starting-phase events use mcgws arguments, and most of their handlers pass errst back
        /// through zdzpr. Running and completed events use wrhvi, and most of their handlers copy
        /// flagged results back through qalsp.
        /// </summary>
        public event EventHandler<mcgws<IEnumerable<figwy>>> dehys
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.wgoqy, value, AttachNodesStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.wgoqy, value, DetachNodesStarting);
            }
        }

        /// <summary>
        /// The paths in these arguments reach subscribers as a deferred query, mapped by zmxpt each
        /// time it is enumerated.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> xnydk
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.fcecd, value, AttachNodesRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.fcecd, value, DetachNodesRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> qgcbk
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.okdie, value, AttachNodesCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.okdie, value, DetachNodesCompleted);
            }
        }

        public event EventHandler<mcgws<figwy>> bhgki
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.erxvy, value, AttachNodeStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.erxvy, value, DetachNodeStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> vpjfz
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.yzywa, value, AttachNodeRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.yzywa, value, DetachNodeRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> pnizb
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.pxgee, value, AttachNodeCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.pxgee, value, DetachNodeCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> fhock
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.klbsd, value, AttachExistsStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.klbsd, value, DetachExistsStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, bool>>> eqyio
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.mvepb, value, AttachExistsRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.mvepb, value, DetachExistsRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, bool>>> eqmlp
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.dfsja, value, AttachExistsCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.dfsja, value, DetachExistsCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> bvbrl
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.edasl, value, AttachParentStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.edasl, value, DetachParentStarting);
            }
        }

        public event EventHandler<wrhvi<xtecu>> beqmp
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.hiamq, value, AttachParentRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.hiamq, value, DetachParentRunning);
            }
        }

        public event EventHandler<wrhvi<xtecu>> vbgpd
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.bfvdq, value, AttachParentCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.bfvdq, value, DetachParentCompleted);
            }
        }

        /// <summary>
        /// Create starting and running carry the name string unchanged next to a mapped node;
        /// create completed carries two nodes, both mapped.
        /// </summary>
        public event EventHandler<mcgws<Tuple<string, xtecu>>> bzaiy
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.whfnu, value, AttachCreateStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.whfnu, value, DetachCreateStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<string, xtecu>>> cnaqb
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.hsdvt, value, AttachCreateRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.hsdvt, value, DetachCreateRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> khjjf
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.eorff, value, AttachCreateCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.eorff, value, DetachCreateCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> ynmir
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.ehrws, value, AttachPathStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.ehrws, value, DetachPathStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, figwy>>> jkrwb
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.lwmoy, value, AttachPathRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.lwmoy, value, DetachPathRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, figwy>>> ddnkr
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.zyuah, value, AttachPathCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.zyuah, value, DetachPathCompleted);
            }
        }

        /// <summary>
        /// Copy and move starting events go through RaiseNodePairEvent, which maps both nodes.
        /// </summary>
        public event EventHandler<mcgws<Tuple<xtecu, xtecu>>> oxnku
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.odpep, value, AttachCopyStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.odpep, value, DetachCopyStarting);
            }
        }

        /// <summary>
        /// Copy running also carries a path, mapped by zmxpt together with the two nodes.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>> bpvrt
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.vfrxd, value, AttachCopyRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.vfrxd, value, DetachCopyRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> uhkxh
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.mjcom, value, AttachCopyCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.mjcom, value, DetachCopyCompleted);
            }
        }

        public event EventHandler<mcgws<Tuple<xtecu, xtecu>>> nnotb
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.mqjxz, value, AttachMoveStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.mqjxz, value, DetachMoveStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> iepdk
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.sgdhr, value, AttachMoveRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.sgdhr, value, DetachMoveRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> rdocd
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.nmedo, value, AttachMoveCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.nmedo, value, DetachMoveCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> gader
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.qouty, value, AttachDeleteStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.qouty, value, DetachDeleteStarting);
            }
        }

        public event EventHandler<wrhvi<xtecu>> aupfn
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.jnczl, value, AttachDeleteRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.jnczl, value, DetachDeleteRunning);
            }
        }

        public event EventHandler<wrhvi<xtecu>> rkxbc
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.spovt, value, AttachDeleteCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.spovt, value, DetachDeleteCompleted);
            }
        }

        /// <summary>
        /// The crhyx in these arguments is passed to subscribers unchanged; only the node is
        /// mapped.
        /// </summary>
        public event EventHandler<mcgws<Tuple<xtecu, crhyx>>> olipt
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.pffwx, value, AttachSaveContentStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.pffwx, value, DetachSaveContentStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, crhyx>>> uobbq
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.fncbl, value, AttachSaveContentRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.fncbl, value, DetachSaveContentRunning);
            }
        }

        public event EventHandler<wrhvi<xtecu>> yfudy
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.vmdra, value, AttachSaveContentCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.vmdra, value, DetachSaveContentCompleted);
            }
        }

        public event EventHandler<mcgws<Tuple<xtecu, jpzxs>>> ssczr
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.nskuh, value, AttachSetAttributesStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.nskuh, value, DetachSetAttributesStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> wavck
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.gdoij, value, AttachSetAttributesRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.gdoij, value, DetachSetAttributesRunning);
            }
        }

        public event EventHandler<wrhvi<xtecu>> qtesq
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.lbbht, value, AttachSetAttributesCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.lbbht, value, DetachSetAttributesCompleted);
            }
        }

        /// <summary>
        /// The string and object items of the value events are not mapped; only the xtecu is.
        /// </summary>
        public event EventHandler<mcgws<Tuple<xtecu, string>>> kulgp
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.pybrj, value, AttachGetValueStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.pybrj, value, DetachGetValueStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> cdfmi
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.kuccq, value, AttachGetValueRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.kuccq, value, DetachGetValueRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> nhxbd
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.azgyu, value, AttachGetValueCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.azgyu, value, DetachGetValueCompleted);
            }
        }

        public event EventHandler<mcgws<Tuple<xtecu, string, object>>> nokpz
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.vrcmk, value, AttachSetValueStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.vrcmk, value, DetachSetValueStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, string, object>>> kjhwn
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.hztzi, value, AttachSetValueRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.hztzi, value, DetachSetValueRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, string>>> jhfkg
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.qlphc, value, AttachSetValueCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.qlphc, value, DetachSetValueCompleted);
            }
        }

        public event EventHandler<mcgws<Tuple<xtecu, mcied>>> ryvhl
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.azpxk, value, AttachSetTimesStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.azpxk, value, DetachSetTimesStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> eauab
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.hdhoq, value, AttachSetTimesRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.hdhoq, value, DetachSetTimesRunning);
            }
        }

        public event EventHandler<wrhvi<xtecu>> qypxa
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.cydyk, value, AttachSetTimesCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.cydyk, value, DetachSetTimesCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> yeevu
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.eatxw, value, AttachGetLengthStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.eatxw, value, DetachGetLengthStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, long>>> bzkfp
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.sdsve, value, AttachGetLengthRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.sdsve, value, DetachGetLengthRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, long>>> uinke
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.rkfyr, value, AttachGetLengthCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.rkfyr, value, DetachGetLengthCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> kxtfx
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.crnwl, value, AttachGetAttributesStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.crnwl, value, DetachGetAttributesStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> yujuf
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.gduak, value, AttachGetAttributesRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.gduak, value, DetachGetAttributesRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> qajll
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.odnlj, value, AttachGetAttributesCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.odnlj, value, DetachGetAttributesCompleted);
            }
        }

        public event EventHandler<mcgws<xtecu>> fdlce
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.vhrzg, value, AttachGetTimesStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.vhrzg, value, DetachGetTimesStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> juadh
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.iarct, value, AttachGetTimesRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.iarct, value, DetachGetTimesRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, mcied>>> mgsby
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.lnpif, value, AttachGetTimesCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.lnpif, value, DetachGetTimesCompleted);
            }
        }

        /// <summary>
        /// The child list reaches subscribers as an array of mapped nodes, or as null when the
        /// source sent null.
        /// </summary>
        public event EventHandler<mcgws<xtecu>> osvgg
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.qzafd, value, AttachChildrenStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.qzafd, value, DetachChildrenStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> gojqf
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.dpdbx, value, AttachChildrenRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.dpdbx, value, DetachChildrenRunning);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> kkdqm
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.spnqk, value, AttachChildrenCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.spnqk, value, DetachChildrenCompleted);
            }
        }

        public event EventHandler<mcgws<Tuple<xtecu, itrlf>>> qxlrx
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.ggyoj, value, AttachOpenContentStarting);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.ggyoj, value, DetachOpenContentStarting);
            }
        }

        public event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> bprfv
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.lieco, value, AttachOpenContentRunning);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.lieco, value, DetachOpenContentRunning);
            }
        }

        /// <summary>
        /// Last of the open-content trio. Its arguments go through adhch, so only the node is
        /// mapped.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> wtgvw
        {
            add
            {
                hbzpp();
                subscriptions.mswsy(sredm.aghpu, value, AttachOpenContentCompleted);
            }
            remove
            {
                hbzpp();
                subscriptions.pihin(sredm.aghpu, value, DetachOpenContentCompleted);
            }
        }

        #endregion

        #region Wrapper event handlers

        /// <summary>
        /// Source notifications carry an arbitrary object, forwarded unmapped and with no
        /// after-raise step.
        /// </summary>
        private void OnSourceNotification(object sender, mcgws<object> args)
        {
            var lazyArgs = new Lazy<mcgws<object>>(delegate { return args; });
            this.xomoq(sredm.xqwsx, lazyArgs);
        }

        /// <summary>
        /// Compares the source's current root with == against the root captured at construction.
        /// Any other root is passed through unmapped.
        /// </summary>
        private jwudm GetRootNode()
        {
            var root = ((rsesy)tepja).tbkfn();
            return root == bjraw
                ? ejzxl()
                : root;
        }

        /// <summary>
        /// Uses the overridable fdbvu, which by default passes the source's arguments through
        /// unchanged, so the root here is not replaced unless a subclass maps it.
        /// </summary>
        private void OnRootRunning(object sender, wrhvi<jwudm> args)
        {
            var lazyArgs = fdbvu(args);
            this.xomoq(sredm.xnhtx, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Replaces the result only when it is the original source root. A null result or any other
        /// root is passed on as the source's own arguments object.
        /// </summary>
        private void OnRootCompleted(object sender, wrhvi<jwudm> args)
        {
            var lazyArgs = new Lazy<wrhvi<jwudm>>(delegate
            {
                var root = args.mxldx;
                return root != null && root == bjraw
                    ? new wrhvi<jwudm>(ejzxl())
                    : args;
            });
            this.xomoq(sredm.seayf, lazyArgs, qalsp(args, lazyArgs));
        }

        /// <summary>
        /// Paths are mapped eagerly into an array before the subscriber check, so this work happens
        /// even when nothing is raised.
        /// </summary>
        private void OnNodesStarting(object sender, mcgws<IEnumerable<figwy>> args)
        {
            var paths = (from path in args.mxldx select zmxpt(path)).ToArray();
            var lazyArgs = new Lazy<mcgws<IEnumerable<figwy>>>(
                () => new mcgws<IEnumerable<figwy>>(paths));
            this.xomoq(sredm.wgoqy, lazyArgs, zdzpr(args, lazyArgs));
        }

        private void OnNodesRunning(object sender, wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>> args)
        {
            RaiseNodesEvent(sredm.fcecd, args);
        }

        /// <summary>
        /// Shared by the nodes running and completed events. Both the path and node sequences are
        /// deferred queries over the source's sequences, so they reflect later changes to them and
        /// are mapped again on every enumeration.
        /// </summary>
        private void RaiseNodesEvent(object key, wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>> args)
        {
            var paths = from path in args.mxldx.Item1 select zmxpt(path);
            // A null node sequence stays null instead of becoming an empty query.
            var nodes = args.mxldx.Item2 == null
                ? null
                : from node in args.mxldx.Item2 select bqkxo(node);
            var lazyArgs =
                new Lazy<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>(
                    () => new wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>(
                        Tuple.Create(paths, nodes)));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnNodesCompleted(object sender, wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>> args)
        {
            RaiseNodesEvent(sredm.okdie, args);
        }

        /// <summary>
        /// The single path is mapped outward inside the lazy arguments, so nothing is computed when
        /// there is no subscriber.
        /// </summary>
        private void OnNodeStarting(object sender, mcgws<figwy> args)
        {
            var lazyArgs = new Lazy<mcgws<figwy>>(() => new mcgws<figwy>(zmxpt(args.mxldx)));
            this.xomoq(sredm.erxvy, lazyArgs, zdzpr(args, lazyArgs));
        }

        private void OnNodeRunning(object sender, wrhvi<Tuple<figwy, xtecu>> args)
        {
            RaiseNodeEvent(sredm.yzywa, args);
        }

        /// <summary>
        /// Shared by node running and completed: the path is mapped by zmxpt and the node by bqkxo.
        /// </summary>
        private void RaiseNodeEvent(object key, wrhvi<Tuple<figwy, xtecu>> args)
        {
            var lazyArgs = new Lazy<wrhvi<Tuple<figwy, xtecu>>>(
                ()
                    =>
                    new wrhvi<Tuple<figwy, xtecu>>(
                        Tuple.Create(zmxpt(args.mxldx.Item1), bqkxo(args.mxldx.Item2))));

            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnNodeCompleted(object sender, wrhvi<Tuple<figwy, xtecu>> args)
        {
            RaiseNodeEvent(sredm.pxgee, args);
        }

        /// <summary>
        /// Single-node starting events all route through uvsho.
        /// </summary>
        private void OnExistsStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.klbsd, args);
        }

        private void OnExistsRunning(object sender, wrhvi<Tuple<xtecu, bool>> args)
        {
            RaiseExistsEvent(sredm.mvepb, args);
        }

        /// <summary>
        /// The bool result is kept; only the node is mapped.
        /// </summary>
        private void RaiseExistsEvent(object key, wrhvi<Tuple<xtecu, bool>> args)
        {
            var lazyArgs =
                new Lazy<wrhvi<Tuple<xtecu, bool>>>(
                    () =>
                        new wrhvi<Tuple<xtecu, bool>>(
                            Tuple.Create(bqkxo(args.mxldx.Item1), args.mxldx.Item2)));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnExistsCompleted(object sender, wrhvi<Tuple<xtecu, bool>> args)
        {
            RaiseExistsEvent(sredm.dfsja, args);
        }

        private void OnParentStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.edasl, args);
        }

        private void OnParentRunning(object sender, wrhvi<xtecu> args)
        {
            RaiseParentEvent(sredm.hiamq, args);
        }
        
        /// <summary>
        /// Builds the same arguments as xgkmv for the parent running and completed events.
        /// </summary>
        private void RaiseParentEvent(object key, wrhvi<xtecu> args)
        {
            var lazyArgs = new Lazy<wrhvi<xtecu>>(
                ()=> new wrhvi<xtecu>(bqkxo(args.mxldx)));
            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnParentCompleted(object sender, wrhvi<xtecu> args)
        {
            RaiseParentEvent(sredm.bfvdq, args);
        }

        /// <summary>
        /// The name stays as the source gave it; only Item2 is mapped.
        /// </summary>
        private void OnCreateStarting(object sender, mcgws<Tuple<string, xtecu>> args)
        {
            var lazyArgs = new Lazy<mcgws<Tuple<string, xtecu>>>(()
                => new mcgws<Tuple<string, xtecu>>(Tuple.Create(args.mxldx.Item1, bqkxo(args.mxldx.Item2))));
            this.xomoq(sredm.whfnu, lazyArgs, zdzpr(args, lazyArgs));
        }

        private void OnCreateRunning(object sender, wrhvi<Tuple<string, xtecu>> args)
        {
            var lazyArgs = new Lazy<wrhvi<Tuple<string, xtecu>>>(()
                => new wrhvi<Tuple<string, xtecu>>(Tuple.Create(args.mxldx.Item1, bqkxo(args.mxldx.Item2))));
            this.xomoq(sredm.hsdvt, lazyArgs, qalsp(args, lazyArgs));  
        }

        /// <summary>
        /// Both nodes of the completed arguments are mapped through lrciu.
        /// </summary>
        private void OnCreateCompleted(object sender, wrhvi<Tuple<xtecu, xtecu>> args)
        {
            lrciu(sredm.eorff, args);
        }

        private void OnPathStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.ehrws, args);
        }

        /// <summary>
        /// Forwarded through fdbvu with no after-raise step, so a value a subscriber sets is not
        /// copied back to the source's arguments.
        /// </summary>
        private void OnPathRunning(object sender, wrhvi<Tuple<xtecu, figwy>> args)
        {
            var lazyArgs = fdbvu(args);
            this.xomoq(sredm.lwmoy, lazyArgs);
        }

        /// <summary>
        /// Keeps the node as the source sent it and maps only the path.
        /// </summary>
        private void OnPathCompleted(object sender, wrhvi<Tuple<xtecu, figwy>> args)
        {
            var lazyArgs = new Lazy<wrhvi<Tuple<xtecu, figwy>>>(
                () =>
                    new wrhvi<Tuple<xtecu, figwy>>(
                        Tuple.Create(
                            args.mxldx.Item1,
                            zmxpt(args.mxldx.Item2))));

            this.xomoq(sredm.zyuah, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnCopyStarting(object sender, mcgws<Tuple<xtecu, xtecu>> args)
        {
            RaiseNodePairEvent(sredm.odpep, args);
        }

        /// <summary>
        /// Nodes are captured from args at once; their mapping waits until the lazy arguments are
        /// built.
        /// </summary>
        private void RaiseNodePairEvent(object key, mcgws<Tuple<xtecu, xtecu>> args)
        {
            var first = args.mxldx.Item1;
            var second = args.mxldx.Item2;
            var lazyArgs = new Lazy<mcgws<Tuple<xtecu, xtecu>>>(
                () =>
                    new mcgws<Tuple<xtecu, xtecu>>(
                        Tuple.Create(
                            bqkxo(first),
                            bqkxo(second))));

            this.xomoq(key, lazyArgs, zdzpr(args, lazyArgs));
        }

        /// <summary>
        /// The three items are read eagerly. When the arguments are first needed, the two nodes are
        /// mapped, then the path.
        /// </summary>
        private void OnCopyRunning(object sender, wrhvi<Tuple<figwy, xtecu, xtecu>> args)
        {
            var path = args.mxldx.Item1;
            var first = args.mxldx.Item2;
            var second = args.mxldx.Item3;
            var lazyArgs = new Lazy<wrhvi<Tuple<figwy, xtecu, xtecu>>>(
                () =>
                {
                    var firstNode = bqkxo(first);
                    var secondNode = bqkxo(second);
                    return new wrhvi<Tuple<figwy, xtecu, xtecu>>(
                        Tuple.Create(
                            zmxpt(path),
                            firstNode,
                            secondNode));
                });

            this.xomoq(sredm.vfrxd, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnCopyCompleted(object sender, wrhvi<Tuple<xtecu, xtecu>> args)
        {
            lrciu(sredm.mjcom, args);
        }

        private void OnMoveStarting(object sender, mcgws<Tuple<xtecu, xtecu>> args)
        {
            RaiseNodePairEvent(sredm.mqjxz, args);
        }

        /// <summary>
        /// Move running and completed both go through lrciu, as copy completed does.
        /// </summary>
        private void OnMoveRunning(object sender, wrhvi<Tuple<xtecu, xtecu>> args)
        {
            lrciu(sredm.sgdhr, args);
        }

        private void OnMoveCompleted(object sender, wrhvi<Tuple<xtecu, xtecu>> args)
        {
            lrciu(sredm.nmedo, args);
        }
        private void OnDeleteStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.qouty, args);
        }

        /// <summary>
        /// Delete running and completed share xgkmv.
        /// </summary>
        private void OnDeleteRunning(object sender, wrhvi<xtecu> args)
        {
            xgkmv(sredm.jnczl, args);
        }
        private void OnDeleteCompleted(object sender, wrhvi<xtecu> args)
        {
            xgkmv(sredm.spovt, args);
        }
        /// <summary>
        /// Node-plus-value starting events such as this one use hjazy; their running or completed
        /// counterparts use ofccs without a transform.
        /// </summary>
        private void OnSaveContentStarting(object sender, mcgws<Tuple<xtecu, crhyx>> args)
        {
            hjazy(sredm.pffwx, args);
        }

        private void OnSaveContentRunning(object sender, wrhvi<Tuple<xtecu, crhyx>> args)
        {
            ofccs(sredm.fncbl, args);
        }
        private void OnSaveContentCompleted(object sender, wrhvi<xtecu> args)
        {
            xgkmv(sredm.vmdra, args);
        }

        private void OnSetAttributesStarting(object sender, mcgws<Tuple<xtecu, jpzxs>> args)
        {
            hjazy(sredm.nskuh, args);
        }

        private void OnSetAttributesRunning(object sender, wrhvi<Tuple<xtecu, jpzxs>> args)
        {
            ofccs(sredm.gdoij, args);
        }
        private void OnSetAttributesCompleted(object sender, wrhvi<xtecu> args)
        {
            xgkmv(sredm.lbbht, args);
        }
        private void OnGetValueStarting(object sender, mcgws<Tuple<xtecu, string>> args)
        {
            hjazy(sredm.pybrj, args);
        }

        /// <summary>
        /// Three-item running and completed events go through adhch.
        /// </summary>
        private void OnGetValueRunning(object sender, wrhvi<Tuple<xtecu, string, object>> args)
        {
            adhch(sredm.kuccq, args);
        }

        private void OnGetValueCompleted(object sender, wrhvi<Tuple<xtecu, string, object>> args)
        {
            adhch(sredm.azgyu, args);
        }

        /// <summary>
        /// The single three-item starting event, handled by bwedl.
        /// </summary>
        private void OnSetValueStarting(object sender, mcgws<Tuple<xtecu, string, object>> args)
        {
            bwedl(sredm.vrcmk, args);
        }

        private void OnSetValueRunning(object sender, wrhvi<Tuple<xtecu, string, object>> args)
        {
            adhch(sredm.hztzi, args);
        }

        /// <summary>
        /// The completion carries only the node and the value's name, so ofccs is used rather than
        /// adhch.
        /// </summary>
        private void OnSetValueCompleted(object sender, wrhvi<Tuple<xtecu, string>> args)
        {
            ofccs(sredm.qlphc, args);
        }

        private void OnSetTimesStarting(object sender, mcgws<Tuple<xtecu, mcied>> args)
        {
            hjazy(sredm.azpxk, args);
        }

        private void OnSetTimesRunning(object sender, wrhvi<Tuple<xtecu, mcied>> args)
        {
            ofccs(sredm.hdhoq, args);
        }
        private void OnSetTimesCompleted(object sender, wrhvi<xtecu> args)
        {
            xgkmv(sredm.cydyk, args);
        }

        private void OnGetLengthStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.eatxw, args);
        }

        private void OnGetLengthRunning(object sender, wrhvi<Tuple<xtecu, long>> args)
        {
            ofccs(sredm.sdsve, args);
        }

        private void OnGetLengthCompleted(object sender, wrhvi<Tuple<xtecu, long>> args)
        {
            ofccs(sredm.rkfyr, args);
        }
        private void OnGetAttributesStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.crnwl, args);
        }

        private void OnGetAttributesRunning(object sender, wrhvi<Tuple<xtecu, jpzxs>> args)
        {
            ofccs(sredm.gduak, args);
        }

        private void OnGetAttributesCompleted(object sender, wrhvi<Tuple<xtecu, jpzxs>> args)
        {
            ofccs(sredm.odnlj, args);
        }
        private void OnGetTimesStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.vhrzg, args);
        }

        private void OnGetTimesRunning(object sender, wrhvi<Tuple<xtecu, mcied>> args)
        {
            ofccs(sredm.iarct, args);
        }

        private void OnGetTimesCompleted(object sender, wrhvi<Tuple<xtecu, mcied>> args)
        {
            ofccs(sredm.lnpif, args);
        }
        private void OnChildrenStarting(object sender, mcgws<xtecu> args)
        {
            uvsho(sredm.qzafd, args);
        }

        private void OnChildrenRunning(object sender, wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>> args)
        {
            RaiseChildrenEvent(sredm.dpdbx, args);
        }

        /// <summary>
        /// The child sequence is materialized with ToArray when the arguments are built, so
        /// subscribers see one fixed set of mapped children.
        /// </summary>
        private void RaiseChildrenEvent(object key, wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>> args)
        {
            var lazyArgs = new Lazy<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>(
                () =>
                    new wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>(
                        Tuple.Create(
                            bqkxo(args.mxldx.Item1),
                            args.mxldx.Item2,
                            args.mxldx.Item3 == null 
                                ? null 
                                : args.mxldx.Item3.Select(bqkxo).ToArray())));

            this.xomoq(key, lazyArgs, qalsp(args, lazyArgs));
        }

        private void OnChildrenCompleted(object sender, wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>> args)
        {
            RaiseChildrenEvent(sredm.spnqk, args);
        }

        /// <summary>
        /// Open-content starting uses hjazy; the itrlf value is passed unchanged.
        /// </summary>
        private void OnOpenContentStarting(object sender, mcgws<Tuple<xtecu, itrlf>> args)
        {
            hjazy(sredm.ggyoj, args);
        }

        private void OnOpenContentRunning(object sender, wrhvi<Tuple<xtecu, itrlf, crhyx>> args)
        {
            adhch(sredm.lieco, args);
        }

        private void OnOpenContentCompleted(object sender, wrhvi<Tuple<xtecu, itrlf, crhyx>> args)
        {
            adhch(sredm.aghpu, args);
        }
        #endregion


        #region Source subscriptions

        /// <summary>
        /// Each Attach/Detach pair adds or removes the same private handler on one source event,
        /// reached through tepja, so these throw ObjectDisposedException after disposal. The
        /// handler named here must be the one wrapperHandlerFactories builds for the same key, or
        /// disposal cannot remove it.
        /// </summary>
        private void AttachSourceNotification()
        {
            tepja.pmfes += OnSourceNotification;
        }

        /// <summary>
        /// Removal uses the same method group on the same instance, which yields a delegate equal
        /// to the one added.
        /// </summary>
        private void DetachSourceNotification()
        {
            tepja.pmfes -= OnSourceNotification;
        }

        private void AttachRootRunning()
        {
            tepja.hatbl += OnRootRunning;
        }

        private void DetachRootRunning()
        {
            tepja.hatbl -= OnRootRunning;
        }

        private void AttachRootCompleted()
        {
            tepja.cxnba += OnRootCompleted;
        }

        private void DetachRootCompleted()
        {
            tepja.cxnba -= OnRootCompleted;
        }

        private void AttachNodesStarting()
        {
            tepja.jnbxt += OnNodesStarting;
        }

        private void DetachNodesStarting()
        {
            tepja.jnbxt -= OnNodesStarting;
        }

        private void AttachNodesRunning()
        {
            tepja.pzvre += OnNodesRunning;
        }

        private void DetachNodesRunning()
        {
            tepja.pzvre -= OnNodesRunning;
        }

        private void AttachNodesCompleted()
        {
            tepja.uxbdv += OnNodesCompleted;
        }

        private void DetachNodesCompleted()
        {
            tepja.uxbdv -= OnNodesCompleted;
        }

        private void AttachNodeStarting()
        {
            tepja.rkyyj += OnNodeStarting;
        }

        private void DetachNodeStarting()
        {
            tepja.rkyyj -= OnNodeStarting;
        }

        private void AttachNodeRunning()
        {
            tepja.brtxl += OnNodeRunning;
        }

        private void DetachNodeRunning()
        {
            tepja.brtxl -= OnNodeRunning;
        }

        private void AttachNodeCompleted()
        {
            tepja.roisz += OnNodeCompleted;
        }

        private void DetachNodeCompleted()
        {
            tepja.roisz -= OnNodeCompleted;
        }

        private void AttachExistsStarting()
        {
            tepja.irxam += OnExistsStarting;
        }

        private void DetachExistsStarting()
        {
            tepja.irxam -= OnExistsStarting;
        }

        private void AttachExistsRunning()
        {
            tepja.pohns += OnExistsRunning;
        }

        private void DetachExistsRunning()
        {
            tepja.pohns -= OnExistsRunning;
        }

        private void AttachExistsCompleted()
        {
            tepja.yfjcg += OnExistsCompleted;
        }

        private void DetachExistsCompleted()
        {
            tepja.yfjcg -= OnExistsCompleted;
        }

        private void AttachParentStarting()
        {
            tepja.kebxo += OnParentStarting;
        }

        private void DetachParentStarting()
        {
            tepja.kebxo -= OnParentStarting;
        }

        private void AttachParentRunning()
        {
            tepja.blycx += OnParentRunning;
        }

        private void DetachParentRunning()
        {
            tepja.blycx -= OnParentRunning;
        }

        private void AttachParentCompleted()
        {
            tepja.xelwp += OnParentCompleted;
        }

        private void DetachParentCompleted()
        {
            tepja.xelwp -= OnParentCompleted;
        }

        private void AttachCreateStarting()
        {
            tepja.rmrly += OnCreateStarting;
        }

        private void DetachCreateStarting()
        {
            tepja.rmrly -= OnCreateStarting;
        }

        private void AttachCreateRunning()
        {
            tepja.ixhub += OnCreateRunning;
        }

        private void DetachCreateRunning()
        {
            tepja.ixhub -= OnCreateRunning;
        }

        private void AttachCreateCompleted()
        {
            tepja.mmace += OnCreateCompleted;
        }

        private void DetachCreateCompleted()
        {
            tepja.mmace -= OnCreateCompleted;
        }

        private void AttachPathStarting()
        {
            tepja.utgfk += OnPathStarting;
        }

        private void DetachPathStarting()
        {
            tepja.utgfk -= OnPathStarting;
        }

        private void AttachPathRunning()
        {
            tepja.txcfc += OnPathRunning;
        }

        private void DetachPathRunning()
        {
            tepja.txcfc -= OnPathRunning;
        }

        private void AttachPathCompleted()
        {
            tepja.kjoff += OnPathCompleted;
        }

        private void DetachPathCompleted()
        {
            tepja.kjoff -= OnPathCompleted;
        }

        private void AttachCopyStarting()
        {
            tepja.lbjjs += OnCopyStarting;
        }

        private void DetachCopyStarting()
        {
            tepja.lbjjs -= OnCopyStarting;
        }

        private void AttachCopyRunning()
        {
            tepja.trdew += OnCopyRunning;
        }

        private void DetachCopyRunning()
        {
            tepja.trdew -= OnCopyRunning;
        }

        private void AttachCopyCompleted()
        {
            tepja.cxkfu += OnCopyCompleted;
        }

        private void DetachCopyCompleted()
        {
            tepja.cxkfu -= OnCopyCompleted;
        }

        private void AttachMoveStarting()
        {
            tepja.vyljx += OnMoveStarting;
        }

        private void DetachMoveStarting()
        {
            tepja.vyljx -= OnMoveStarting;
        }

        private void AttachMoveRunning()
        {
            tepja.yooaj += OnMoveRunning;
        }

        private void DetachMoveRunning()
        {
            tepja.yooaj -= OnMoveRunning;
        }

        private void AttachMoveCompleted()
        {
            tepja.bnmrw += OnMoveCompleted;
        }

        private void DetachMoveCompleted()
        {
            tepja.bnmrw -= OnMoveCompleted;
        }

        private void AttachDeleteStarting()
        {
            tepja.kswre += OnDeleteStarting;
        }

        private void DetachDeleteStarting()
        {
            tepja.kswre -= OnDeleteStarting;
        }

        private void AttachDeleteRunning()
        {
            tepja.bstlq += OnDeleteRunning;
        }

        private void DetachDeleteRunning()
        {
            tepja.bstlq -= OnDeleteRunning;
        }

        private void AttachDeleteCompleted()
        {
            tepja.ckvcw += OnDeleteCompleted;
        }

        private void DetachDeleteCompleted()
        {
            tepja.ckvcw -= OnDeleteCompleted;
        }

        private void AttachSaveContentStarting()
        {
            tepja.ybdcx += OnSaveContentStarting;
        }

        private void DetachSaveContentStarting()
        {
            tepja.ybdcx -= OnSaveContentStarting;
        }

        private void AttachSaveContentRunning()
        {
            tepja.yyzmn += OnSaveContentRunning;
        }

        private void DetachSaveContentRunning()
        {
            tepja.yyzmn -= OnSaveContentRunning;
        }

        private void AttachSaveContentCompleted()
        {
            tepja.ogyns += OnSaveContentCompleted;
        }

        private void DetachSaveContentCompleted()
        {
            tepja.ogyns -= OnSaveContentCompleted;
        }

        private void AttachSetAttributesStarting()
        {
            tepja.xugdd += OnSetAttributesStarting;
        }

        private void DetachSetAttributesStarting()
        {
            tepja.xugdd -= OnSetAttributesStarting;
        }

        private void AttachSetAttributesRunning()
        {
            tepja.afutu += OnSetAttributesRunning;
        }

        private void DetachSetAttributesRunning()
        {
            tepja.afutu -= OnSetAttributesRunning;
        }

        private void AttachSetAttributesCompleted()
        {
            tepja.qftsj += OnSetAttributesCompleted;
        }

        private void DetachSetAttributesCompleted()
        {
            tepja.qftsj -= OnSetAttributesCompleted;
        }

        /// <summary>
        /// The value events pair their starting, running and completed phases with handlers that
        /// map only the node.
        /// </summary>
        private void AttachGetValueStarting()
        {
            tepja.yvbtv += OnGetValueStarting;
        }

        private void DetachGetValueStarting()
        {
            tepja.yvbtv -= OnGetValueStarting;
        }

        private void AttachGetValueRunning()
        {
            tepja.dumfp += OnGetValueRunning;
        }

        private void DetachGetValueRunning()
        {
            tepja.dumfp -= OnGetValueRunning;
        }

        private void AttachGetValueCompleted()
        {
            tepja.shsjo += OnGetValueCompleted;
        }

        private void DetachGetValueCompleted()
        {
            tepja.shsjo -= OnGetValueCompleted;
        }

        private void AttachSetValueStarting()
        {
            tepja.jaggs += OnSetValueStarting;
        }

        private void DetachSetValueStarting()
        {
            tepja.jaggs -= OnSetValueStarting;
        }

        private void AttachSetValueRunning()
        {
            tepja.ogbvo += OnSetValueRunning;
        }

        private void DetachSetValueRunning()
        {
            tepja.ogbvo -= OnSetValueRunning;
        }

        private void AttachSetValueCompleted()
        {
            tepja.rrhbq += OnSetValueCompleted;
        }

        private void DetachSetValueCompleted()
        {
            tepja.rrhbq -= OnSetValueCompleted;
        }

        private void AttachSetTimesStarting()
        {
            tepja.hutsg += OnSetTimesStarting;
        }

        private void DetachSetTimesStarting()
        {
            tepja.hutsg -= OnSetTimesStarting;
        }

        private void AttachSetTimesRunning()
        {
            tepja.oerjm += OnSetTimesRunning;
        }

        private void DetachSetTimesRunning()
        {
            tepja.oerjm -= OnSetTimesRunning;
        }

        private void AttachSetTimesCompleted()
        {
            tepja.cnmdb += OnSetTimesCompleted;
        }

        private void DetachSetTimesCompleted()
        {
            tepja.cnmdb -= OnSetTimesCompleted;
        }

        private void AttachGetLengthStarting()
        {
            tepja.utevr += OnGetLengthStarting;
        }

        private void DetachGetLengthStarting()
        {
            tepja.utevr -= OnGetLengthStarting;
        }

        private void AttachGetLengthRunning()
        {
            tepja.ohsch += OnGetLengthRunning;
        }

        private void DetachGetLengthRunning()
        {
            tepja.ohsch -= OnGetLengthRunning;
        }

        private void AttachGetLengthCompleted()
        {
            tepja.clvhm += OnGetLengthCompleted;
        }

        private void DetachGetLengthCompleted()
        {
            tepja.clvhm -= OnGetLengthCompleted;
        }

        private void AttachGetAttributesStarting()
        {
            tepja.fyrwv += OnGetAttributesStarting;
        }

        private void DetachGetAttributesStarting()
        {
            tepja.fyrwv -= OnGetAttributesStarting;
        }

        private void AttachGetAttributesRunning()
        {
            tepja.hkvup += OnGetAttributesRunning;
        }

        private void DetachGetAttributesRunning()
        {
            tepja.hkvup -= OnGetAttributesRunning;
        }

        private void AttachGetAttributesCompleted()
        {
            tepja.vqunv += OnGetAttributesCompleted;
        }

        private void DetachGetAttributesCompleted()
        {
            tepja.vqunv -= OnGetAttributesCompleted;
        }

        private void AttachGetTimesStarting()
        {
            tepja.bonbw += OnGetTimesStarting;
        }

        private void DetachGetTimesStarting()
        {
            tepja.bonbw -= OnGetTimesStarting;
        }

        private void AttachGetTimesRunning()
        {
            tepja.hoith += OnGetTimesRunning;
        }

        private void DetachGetTimesRunning()
        {
            tepja.hoith -= OnGetTimesRunning;
        }

        private void AttachGetTimesCompleted()
        {
            tepja.cdafk += OnGetTimesCompleted;
        }

        private void DetachGetTimesCompleted()
        {
            tepja.cdafk -= OnGetTimesCompleted;
        }

        private void AttachChildrenStarting()
        {
            tepja.afnng += OnChildrenStarting;
        }

        private void DetachChildrenStarting()
        {
            tepja.afnng -= OnChildrenStarting;
        }

        private void AttachChildrenRunning()
        {
            tepja.jfcoz += OnChildrenRunning;
        }

        private void DetachChildrenRunning()
        {
            tepja.jfcoz -= OnChildrenRunning;
        }

        private void AttachChildrenCompleted()
        {
            tepja.roskv += OnChildrenCompleted;
        }

        private void DetachChildrenCompleted()
        {
            tepja.roskv -= OnChildrenCompleted;
        }

        private void AttachOpenContentStarting()
        {
            tepja.nfkgw += OnOpenContentStarting;
        }

        private void DetachOpenContentStarting()
        {
            tepja.nfkgw -= OnOpenContentStarting;
        }

        private void AttachOpenContentRunning()
        {
            tepja.swjfk += OnOpenContentRunning;
        }

        private void DetachOpenContentRunning()
        {
            tepja.swjfk -= OnOpenContentRunning;
        }

        /// <summary>
        /// Last source event wired here; its key maps to OnOpenContentCompleted in
        /// wrapperHandlerFactories, matching this method.
        /// </summary>
        private void AttachOpenContentCompleted()
        {
            tepja.xtgbl += OnOpenContentCompleted;
        }

        private void DetachOpenContentCompleted()
        {
            tepja.xtgbl -= OnOpenContentCompleted;
        }

        #endregion

    }
}
