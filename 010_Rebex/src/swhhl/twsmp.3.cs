/*
 * Part of an abstract class that exposes a set of events, a lazily created wbovo, two plain
 * properties and several virtual node operations. Each event's add and remove accessors update a
 * backing delegate field without a lock. The path-taking operations either resolve and check the
 * ghgjg path, or look the node up with qhhpl. A path that psdqe rejects is handed to the object
 * bxdap.adotk returns; otherwise a node-taking operation does the work. The node-taking operations
 * (gaboc, wztyt, nsbyn) pack their arguments into a per-call state object and pass its bound
 * methods, with converters cached in gvotv, to wqgkg.kkdjy. They return the result of calling
 * crdwl(this) on what kkdjy builds.
 */
namespace swhhl
{
    using System;
    using System.Collections.Generic;

    internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, phfgd, qcjop, IEquatable<twsmp>
    {
        #region Events

        /// <summary>
        /// Raised with a node paired with NodeAttributes, and its handlers live in xlnon. Like
        /// every event here, its accessors swap the handler list with a compare-and-swap loop
        /// instead of a lock, so subscribers on different threads do not lose each other's changes.
        /// </summary>
        public event EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> irunk
        {
            add
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> currentHandler = xlnon;
                // Retry loop: build the new list from a snapshot, then publish it only if the
                // field still holds that snapshot. Example: threads adding A and B both read null.
                // A's exchange succeeds; B's exchange returns A, which differs from B's snapshot
                // of null, so B loops and stores A+B.
                do
                {
                    oldHandler = currentHandler;
                    // Delegate.Combine returns a new invocation list and leaves oldHandler
                    // untouched, so a failed exchange simply discards newHandler. Combining with a
                    // null value yields oldHandler itself.
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(oldHandler, value);
                    // CompareExchange writes newHandler only when xlnon still equals oldHandler,
                    // and it always returns the value it found, which the loop condition compares
                    // by reference.
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref xlnon, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            // Removal mirrors the add loop. Delegate.Remove takes off the last occurrence of value
            // and returns the list unchanged when value is absent. It returns null when the last
            // handler goes, leaving xlnon null.
            remove
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> currentHandler = xlnon;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref xlnon, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Same payload as irunk but a separate list in wofty, so subscribing to one does not
        /// subscribe to the other.
        /// </summary>
        public event EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> fgotm
        {
            add
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> currentHandler = wofty;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wofty, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> currentHandler = wofty;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wofty, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Payload is a zfupr wrapping a node; the list is held in wtvnp and updated with the same
        /// retry loop.
        /// </summary>
        public event EventHandler<zfupr<ntvjs>> viuqo
        {
            add
            {
                EventHandler<zfupr<ntvjs>> oldHandler;
                EventHandler<zfupr<ntvjs>> currentHandler = wtvnp;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<ntvjs>> newHandler = (EventHandler<zfupr<ntvjs>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wtvnp, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<zfupr<ntvjs>> oldHandler;
                EventHandler<zfupr<ntvjs>> currentHandler = wtvnp;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<ntvjs>> newHandler = (EventHandler<zfupr<ntvjs>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wtvnp, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Raised with a node paired with NodeTimeInfo, and its list is held in vepts.
        /// </summary>
        public event EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> lwzeu
        {
            add
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> currentHandler = vepts;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref vepts, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> currentHandler = vepts;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref vepts, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Same payload as lwzeu, with its own list in divlj.
        /// </summary>
        public event EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> wurxn
        {
            add
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> currentHandler = divlj;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref divlj, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> oldHandler;
                EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> currentHandler = divlj;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> newHandler = (EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref divlj, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Same zfupr payload as viuqo but a distinct list in wppzu.
        /// </summary>
        public event EventHandler<zfupr<ntvjs>> wmxwg
        {
            add
            {
                EventHandler<zfupr<ntvjs>> oldHandler;
                EventHandler<zfupr<ntvjs>> currentHandler = wppzu;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<ntvjs>> newHandler = (EventHandler<zfupr<ntvjs>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wppzu, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<zfupr<ntvjs>> oldHandler;
                EventHandler<zfupr<ntvjs>> currentHandler = wppzu;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<ntvjs>> newHandler = (EventHandler<zfupr<ntvjs>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wppzu, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Payload carries a node, a NodeType and a sequence of nodes through sghhr, and the list
        /// is held in etdfa.
        /// </summary>
        public event EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> bjtlf
        {
            add
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> currentHandler = etdfa;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref etdfa, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> currentHandler = etdfa;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref etdfa, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Same payload shape as bjtlf, with a separate list in zmgsb.
        /// </summary>
        public event EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> qjcup
        {
            add
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> currentHandler = zmgsb;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref zmgsb, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> currentHandler = zmgsb;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, IEnumerable<ntvjs>>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref zmgsb, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Payload is a zfupr wrapping a node paired with NodeContentParameters, and the list is
        /// held in wolte.
        /// </summary>
        public event EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> tihxw
        {
            add
            {
                EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> oldHandler;
                EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> currentHandler = wolte;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> newHandler = (EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wolte, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> oldHandler;
                EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> currentHandler = wolte;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>> newHandler = (EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref wolte, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Payload pairs a node and NodeContentParameters with a NodeContent through sghhr, and the
        /// list is held in plgmu.
        /// </summary>
        public event EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> zuyof
        {
            add
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> currentHandler = plgmu;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref plgmu, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> currentHandler = plgmu;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref plgmu, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        /// <summary>
        /// Same payload as zuyof, kept in csdax.
        /// </summary>
        public event EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> ctdeg
        {
            add
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> currentHandler = csdax;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref csdax, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
            remove
            {
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> oldHandler;
                EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> currentHandler = csdax;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> newHandler = (EventHandler<nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref csdax, newHandler, oldHandler);
                } while (!ReferenceEquals(currentHandler, oldHandler));
            }
        }

        #endregion //Events

        public wbovo fjwsu
        {
            // jwnqj creates the value on first read and aundf caches it. With no lock, concurrent
            // first reads can each call jwnqj, and the last assignment is the one kept. If jwnqj
            // returns null, it is called again on the next read.
            get { return aundf ?? (aundf = jwnqj()); }
        }

        public object leyvr
        {
            // Stores and returns any object, including null, with no checks.
            get { return xnevp; }
            set { xnevp = value; }
        }

        public string celuh
        {
            get { return fvtge; }
            // Readable by anyone, but assigned only from inside the class through this private
            // setter.
            private set { fvtge = value; }
        }

        public virtual ntvjs gaboc(ntvjs p0, ntvjs p1)
        {
            // Per-call state holds this instance and both nodes. p0 is kept only for the state's
            // bound methods, while p1 is the node wrapped as the pipeline input.
            bwohh state = new bwohh();
            state.fwkbv = this;
            state.smdod = p0;
            state.lpoep = p1;
            // laddz is cleared explicitly before any bound method of this state can run.
            state.laddz = null;
            // ckmjv is derived from p1 by waolr.anwqi and becomes the first argument of kkdjy.
            state.ckmjv = waolr.anwqi(state.lpoep);
            gjscr contextFactory = new gjscr(state.qjcjq);
            // The four gvotv converters are built once from gvotv.smqbn and reused across calls;
            // racing first calls may each build one before the field settles. gezjh, ivrye and
            // oyirg are instance handlers, while qjcjq, ihana and tzgcq are bound to this call's
            // state. crdwl is called with this instance on what kkdjy returns, and its result is
            // the node returned.
            return wqgkg.kkdjy<ntvjs, ntvjs, ntvjs, ntvjs>(state.ckmjv, contextFactory, new zfupr<ntvjs>(state.lpoep), gvotv.atlgs ?? (gvotv.atlgs = new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.qqqwa)), gvotv.wvxjc ?? (gvotv.wvxjc = new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.helyj)), gvotv.qfzel ?? (gvotv.qfzel = new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.ibuyi)), gvotv.osfdw ?? (gvotv.osfdw = new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.jhdpr)), new Action<zfupr<ntvjs>>(gezjh), new Action<nnlvb<ntvjs>>(ivrye), new Action<nnlvb<ntvjs>>(oyirg), new kgbsq<ntvjs, ntvjs>(state.ihana), new mrdfz<bool>(state.tzgcq)).crdwl(this);
        }

        public virtual ntvjs adiix(ghgjg p0, ntvjs p1)
        {
            ktuch state = new ktuch();
            state.thuvp = this;
            state.lsabm = p0;
            // A tqmid path is refused outright with an ArgumentException naming parentPath.
            if (state.lsabm.tqmid)
            {
                throw new ArgumentException("parentPath");
            }
            // When bxhfw.sppoo flags the path through xabiw, the call restarts with the path it
            // returned. The recursion ends only when a resolved path is no longer flagged.
            nmnsq<bool, ghgjg> resolved = bxhfw.sppoo(state.lsabm);
            if (resolved.xabiw)
            {
                return adiix(resolved.naawg, p1);
            }
            // A path that psdqe rejects is handed, with the same child node, to the object
            // bxdap.adotk returns for that path.
            if (!psdqe(state.lsabm))
            {
                return bxdap.adotk(state.lsabm).adiix(state.lsabm, p1);
            }
            // A true result from vrneu means, as the exception text states, that p0 and the
            // child's parent path disagree. The call then fails before the callback or gaboc runs.
            if (vrneu(state.lsabm, p1))
            {
                throw new Rebex.IO.FileSystem.FileSystemException("parentPath and childNode.Parent.Path does not match!");
            }
            // gykor is cleared first, so the value read after the using block is whatever
            // state.xebyz stored during this call, or null.
            state.gykor = null;
            // Both ojsfk scopes stay open while dtbwe runs and are disposed in reverse order,
            // lyowc's first.
            using (ojsfk.wcrvl())
            using (ojsfk.lyowc())
            {
                wqgkg.dtbwe<ntvjs>(this, new mrdfz<ntvjs>(state.xebyz));
            }
            // gaboc receives the node captured in gykor as p0 and the original child node as p1.
            return gaboc(state.gykor, p1);
        }

        public virtual ntvjs iqfjj(ghgjg p0)
        {
            // Only a lookup step in front of wztyt; the path is not checked here for tqmid or
            // psdqe.
            ntvjs node = qhhpl(p0);
            return wztyt(node);
        }

        public virtual ntvjs wztyt(ntvjs p0)
        {
            // Same pipeline shape as gaboc, but p0 serves as the first argument and as the wrapped
            // input. Only the context method rgwpg and the final predicate pdrew are bound to
            // per-call state; the other handlers are instance methods.
            ntrny state = new ntrny();
            state.mmewq = this;
            state.cysoe = p0;
            return wqgkg.kkdjy<ntvjs, ntvjs, ntvjs, ntvjs>(state.cysoe, new gjscr(state.rgwpg), new zfupr<ntvjs>(state.cysoe), gvotv.hjxoy ?? (gvotv.hjxoy = new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.fcdxd)), gvotv.edhzr ?? (gvotv.edhzr = new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.edolk)), gvotv.cspyr ?? (gvotv.cspyr = new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.fvxnb)), gvotv.cvinr ?? (gvotv.cvinr = new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.bhftj)), new Action<zfupr<ntvjs>>(rsljh), new Action<nnlvb<ntvjs>>(ntvol), new Action<nnlvb<ntvjs>>(miucs), new kgbsq<ntvjs, ntvjs>(gxxcg), new mrdfz<bool>(state.pdrew)).crdwl(this);
        }

        public virtual bool nsbyn(ntvjs p0)
        {
            // Boolean variant of the pipeline: false is passed as kkdjy's first argument, and
            // items travel as nmnsq pairs of a node and a bool.
            tpbvt state = new tpbvt();
            state.jnlwa = this;
            state.lydia = p0;
            // Converters jgldn and nwqbl are bound to this call's tpbvt state, so they are rebuilt
            // on every call rather than cached in gvotv. The final predicate slot is passed as
            // null.
            return wqgkg.kkdjy<ntvjs, nmnsq<ntvjs, bool>, nmnsq<ntvjs, bool>, bool>(false, new gjscr(state.kyips), new zfupr<ntvjs>(state.lydia), new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, bool>>>(state.jgldn), gvotv.tfsfl ?? (gvotv.tfsfl = new kgbsq<nnlvb<nmnsq<ntvjs, bool>>, bool>(gvotv.smqbn.elmqs)), new kgbsq<bool, nnlvb<nmnsq<ntvjs, bool>>>(state.nwqbl), gvotv.zjtxy ?? (gvotv.zjtxy = new kgbsq<nnlvb<nmnsq<ntvjs, bool>>, bool>(gvotv.smqbn.ueeis)), new Action<zfupr<ntvjs>>(tnsht), new Action<nnlvb<nmnsq<ntvjs, bool>>>(qslgj), new Action<nnlvb<nmnsq<ntvjs, bool>>>(eqcpm), new kgbsq<bool, bool>(state.yddhu), null).crdwl(this);
        }

        public virtual bool tivyt(ghgjg p0)
        {
            // A tqmid path is refused with an ArgumentException naming nodePath.
            if (p0.tqmid)
            {
                throw new ArgumentException("nodePath");
            }
            // Unlike adiix, the naawg path is used whatever flag rjbpl.sppoo returns, and no
            // recursion follows.
            ghgjg targetPath = rjbpl.sppoo(p0).naawg;
            if (!psdqe(targetPath))
            {
                // The provider is called through the srpsr interface, which also reaches an
                // explicit interface implementation of tivyt.
                return ((srpsr)bxdap.adotk(targetPath)).tivyt(targetPath);
            }
            // onmzs receives the original p0, not the resolved path.
            if (!duzmn(targetPath))
            {
                return onmzs(p0);
            }
            // burqk takes no path argument, so the resolved path is not passed on to the node that
            // nsbyn checks.
            return nsbyn(burqk());
        }

        /// <summary>
        /// When p1 is omitted it defaults to -1 cast to NodeType and is passed to rhcck unchanged.
        /// TNode must be a class implementing ntvjs.
        /// </summary>
        public virtual IEnumerable<TNode> qqwau<TNode>(ghgjg p0, Rebex.IO.FileSystem.NodeType p1 = (Rebex.IO.FileSystem.NodeType)(-1)) where TNode : class, ntvjs
        {
            // This method is not an iterator, so the qhhpl lookup runs as soon as qqwau is called;
            // rhcck decides how the sequence is produced.
            ntvjs node = qhhpl(p0);
            return rhcck<TNode>(node, p1);
        }
    }
}
