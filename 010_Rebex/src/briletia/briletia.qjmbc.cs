/*
 * Models a file-system node whose attributes and timestamps live either in the node's own fields
 * or in the provider it is bound to. Provider and parent sit together in an immutable NodeState,
 * replaced atomically by compare-exchange, so a node can be built detached under the gzdon.tvdve
 * placeholder parent and adopted by a real parent later. Attribute and time reads and writes go
 * through one of two shared accessor objects. The local one uses the node's fields, and the
 * provider one forwards to the provider. A non-root node moves from local to provider once it is
 * materialized or the provider reports it as existing, and it never moves back. The full path is
 * cached and asked of the provider when the cached value reports bvpge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;

namespace briletia
{
    internal abstract class qjmbc : eylkk,
        IEnumerable<eylkk>, wpunp, bjqfa
    {
        #region constants

        public const string jrcxn = "Invalid node type";

        #endregion

        /// <summary>
        /// Holds provider and parent together so both change in one atomic reference swap; the
        /// private setters mean an instance is never changed after construction.
        /// </summary>
        private class NodeState
        {
            public NodeState(cbpht vfsProvider, eylkk parent)
            {
                Provider = vfsProvider;
                Parent = parent;
            }

            /// <summary>
            /// Used only for the emptyState sentinel, so both members are null.
            /// </summary>
            public NodeState() : this(null, null) { }

            public cbpht Provider { get; private set; }
            public eylkk Parent { get; private set; }
        }

        /// <summary>
        /// Local copy of the attributes that LocalAccessor reads and writes; the provider accessor
        /// bypasses it.
        /// </summary>
        private readonly lheoa<dgklh> attributeValue;

        private readonly bool isRoot;
        private readonly string name;
        private readonly lheoa<htuzc> fullPathValue;
        private readonly lheoa<twjaa> timeInfoValue;
        private readonly yfuhu nodeKind;

        /// <summary>
        /// Null until the first RefreshAccessor call; afterwards always one of the two static
        /// accessors.
        /// </summary>
        private iyphg currentAccessor;
        private bool accessorDirty;
        private bool isMaterialized;

        /// <summary>
        /// Sentinel for ReadState's compare-exchange; state is non-null after construction, so it
        /// never matches and is never stored.
        /// </summary>
        private static readonly NodeState emptyState = new NodeState();

        private NodeState state;
        /// <summary>
        /// Non-null only when the constructor had to create its own itrfn; zjatf uses it to decide
        /// whether the old provider may be disposed.
        /// </summary>
        private readonly cbpht ownedProvider;
        private ipcph properties;
        private object contextValue;

        private static readonly iyphg localAccessor = new LocalAccessor();
        private static readonly iyphg providerAccessor = new ProviderAccessor();

        #region construction

        protected qjmbc(string nodeName, yfuhu nodeType, eylkk parentNode,
            cbpht fsProvider, dgklh attributes = null, bool isRootDirectory = false,
            twjaa nodeTimeInfo = null, object context = null)
        {
            // A kind value of zero carries no kind bits and is rejected.
            if (nodeType == 0)
            {
                throw new ArgumentException(global::k.z(23241), global::k.z(23263));
            }

            // With no provider the separator is an empty string, so the name is checked against an
            // empty separator.
            string providerPathSeparator = ((fsProvider != null) ?
                fsProvider.emtty : null) ?? string.Empty;

            if (!blwwl.yhjxg(nodeName, providerPathSeparator))
            {
                throw new ArgumentException(nodeName, global::k.z(17075));
            }

            // A missing parent becomes the gzdon.tvdve placeholder, which IsOrphan treats as not
            // yet attached.
            var parent = uvppb.cvbgd(parentNode ?? gzdon.tvdve);

            // Precedence is the explicit provider, then the parent's, used only when a real
            // parentNode was passed, and then a new itrfn. With neither argument the node owns a
            // fresh itrfn through ownedProvider.
            var provider = fsProvider ??
                ((parentNode != null) ? parent.kltej : null) ??
                (ownedProvider = new itrfn());

            attributeValue = new lheoa<dgklh>(
                attributes ?? new dgklh(FileAttributes.Normal));

            nodeKind = nodeType;
            name = nodeName;
            isRoot = isRootDirectory;

            ekwdj = context;

            // A root is forced to kind hjuhc and made parentless whatever the arguments say.
            if (isRootDirectory)
            {
                nodeKind = yfuhu.hjuhc;
                parent = null;
            }

            // state starts null, so this compare-exchange expecting null succeeds here.
            TrySwapState(new NodeState(provider, parent), null);

            var timeInfo = nodeTimeInfo ??
                new twjaa(null, null, null);

            timeInfoValue = new lheoa<twjaa>(timeInfo);

            fullPathValue = new lheoa<htuzc>(htuzc.hlrae);

            // The accessor is picked on the first xnovy read rather than here, since picking it
            // calls sbrod, which may query the provider.
            accessorDirty = true;
            isMaterialized = false;

            ldgrn = new ipcph();
        }

        #endregion

        #region abstracts

        protected abstract eylkk fgxxm(cgxrb flags);

        #endregion

        #region internal defines

        /// <summary>
        /// Recomputes the accessor only when flagged dirty; RefreshAccessor clears the flag for a
        /// non-root node switching between the two.
        /// </summary>
        protected iyphg xnovy
        {
            get
            {
                if (accessorDirty)
                {
                    RefreshAccessor();
                }

                return currentAccessor;
            }
        }

        #endregion

        #region defines

        public ipcph ldgrn
        {
            get { return properties; }
            set { properties = value; }
        }

        #endregion

        #region interface wpunp

        /// <summary>
        /// The subclass hook runs first; setting isMaterialized before the refresh is what switches
        /// a non-root node to the provider accessor.
        /// </summary>
        void wpunp.znfns()
        {
            kcszu();

            isMaterialized = true;

            RefreshAccessor();
        }

        /// <summary>
        /// isMaterialized is left as is, and RefreshAccessor keeps the provider accessor once
        /// chosen, so this refresh cannot return the node to local values.
        /// </summary>
        void wpunp.gzdfo()
        {
            jfquu();

            RefreshAccessor();
        }

        void wpunp.seohl(cbpht newProvider)
        {
            tjgpu(newProvider);
        }

        /// <summary>
        /// Restores the same initial path value the constructor assigns, after the subclass hook
        /// runs.
        /// </summary>
        void wpunp.etiak()
        {
            hdxup();

            fullPathValue.iyojq(htuzc.hlrae);
        }

        #endregion

        #region interface eylkk

        public cbpht kltej
        {
            get
            {
                return GetProvider();
            }
        }

        public dgklh boxcx
        {
            get
            {
                // The key string selects attributes: the local accessor returns attributeValue and
                // the provider accessor calls bborx.
                return ((ptgff)xnovy).kquoy<dgklh>(this, global::k.z(17356));
            }
        }

        public string gdndb
        {
            get { return qyrsn.gtdhm; }
        }

        public htuzc qyrsn
        {
            get
            {
                // When the cache reports bvpge, the path is asked of the provider through piwyj,
                // cached and returned; otherwise the cached value is returned through lheoa's
                // conversion.
                if (fullPathValue.gegyr.bvpge)
                {
                    var fullPath = kltej.piwyj(this);

                    SetFullPath(fullPath);

                    return fullPathValue.gegyr;
                }

                return fullPathValue;
            }
        }

        public bool cshwc
        {
            get { return !sbrod(); }
        }

        public bool ojsbl
        {
            // Kind tests are bit tests, so one kind value may satisfy several of these properties.
            get { return (knazf & yfuhu.hjuhc) != 0; }
        }

        public bool jwvgg
        {
            get { return (knazf & yfuhu.mfidk) != 0; }
        }

        public bool gajxs
        {
            get { return (knazf & yfuhu.ititq) != 0; }
        }

        public bool yzxdf
        {
            get { return isRoot; }
        }

        public long bxoqs
        {
            // Read from the provider on each call; nothing is cached.
            get { return kltej.ooflr(this); }
        }

        public string ppzwq
        {
            get { return name; }
        }

        public twjaa bqzwt
        {
            get
            {
                return ((ptgff)xnovy).kquoy<twjaa>(this, global::k.z(16427));
            }
        }

        public eylkk dndip
        {
            get { return ReadState().Parent; }
        }

        public string zkmei
        {
            get
            {
                return kltej.emtty;
            }
        }

        public yfuhu knazf
        {
            get { return nodeKind; }
        }

        public object ekwdj
        {
            get { return contextValue; }
            set { contextValue = value; }
        }

        public eylkk jtimv()
        {
            // Orphans cannot be created because they have no real parent to pass to ajeue.
            if (IsOrphan()) throw new ezevs(global::k.z(17892));

            var result = kltej.ajeue(dndip, this);

            // Re-evaluated after the provider call, so if the provider now reports the node, later
            // reads go to the provider.
            RefreshAccessor();

            return result;
        }

        public eylkk jqzrk()
        {
            return kltej.bmhqc(this);
        }

        public bool sbrod()
        {
            // Order matters: the orphan test keeps the placeholder parent away from the provider,
            // and a root counts as existing without asking.
            if (IsOrphan()) return false;

            if (yzxdf) return true;

            return ((iaoog)kltej).pavwy(this);
        }

        public eylkk hkkzu(cgxrb p0)
        {
            // When zjatf accepts, the same instance is returned with its path cleared. Otherwise
            // the subclass builds the result, and a non-qjmbc result becomes null.
            if (zjatf(p0))
            {
                ResetFullPath();

                return this;
            }

            return fgxxm(p0) as qjmbc;
        }

        public rkuth qiezs(tvxss p0)
        {
            return kltej.kecjo(this, p0);
        }

        public eylkk jhnvs(eylkk newParent)
        {
            return kltej.qrtdg(this, newParent);
        }

        public eylkk ehvzg(eylkk newParent)
        {
            return kltej.hfdml(this, newParent);
        }

        public eylkk wboql(string nodeName)
        {
            return kltej.clnee(this, nodeName);
        }

        public eylkk hyxei(dgklh elements)
        {
            // When the check holds, the value is first stored locally and then written through the
            // current accessor. The result is that accessor's: the node itself for local, the
            // provider's result otherwise.
            if (IsCurrentAccessor()) localAccessor.sopol(this, global::k.z(17356), elements);

            return xnovy.sopol(this, global::k.z(17356), elements);
        }

        public eylkk aaaaf(rkuth p0)
        {
            return kltej.tyznp(this, p0);
        }

        public eylkk vycac(twjaa elements)
        {
            // Same two-step write as hyxei, for the time information.
            if (IsCurrentAccessor()) localAccessor.sopol(this, global::k.z(16427), elements);

            return xnovy.sopol<twjaa>(this, global::k.z(16427), elements);
        }

        public bool eohkv(Func<eylkk, bool> pred)
        {
            if (pred == null)
            {
                throw new ArgumentNullException(global::k.z(23332));
            }

            // Pre-order walk: All stops at the first false, so with the node passing and its first
            // child failing, later siblings and their subtrees are never visited.
            if (!pred(this)) return false;

            return xqkwk().All((X) => X.eohkv(pred));
        }

        public IEnumerable<eylkk> xqkwk()
        {
            // The cast of -1 sets every bit, so the mask matches all kinds.
            return kltej.fmxwm<eylkk>(this, unchecked((yfuhu)(-1)));
        }

        public IEnumerable<eylkk> dzbtu(yfuhu p0)
        {
            return kltej.fmxwm<eylkk>(this, p0);
        }

        #endregion

        #region interface IEnumerable<eylkk>

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<eylkk> GetEnumerator()
        {
            return xqkwk().GetEnumerator();
        }

        #endregion

        #region interface bjqfa

        htuzc bjqfa.wadrz()
        {
            var fullPath = fullPathValue.gegyr;

            // Unlike qyrsn, the fallback from vjtmm.uhueu is returned without being cached.
            if (!fullPath.bvpge) return fullPath;

            return vjtmm.uhueu(this);
        }

        ptgff bjqfa.xeycs
        {
            // Always the local accessor, whichever one the node currently uses.
            get { return localAccessor; }
        }

        eylkk bjqfa.hspgm()
        {
            return this;
        }

        eylkk bjqfa.slpnf()
        {
            return this;
        }

        #endregion

        #region overrides

        public override bool Equals(object obj)
        {
            // Each loop runs at most once: null or a non-qjmbc gives false, the same reference
            // gives true, and another qjmbc is compared through jxxuc.
            while (obj != null)
            {
                qjmbc other;

                while (ReferenceEquals(this, obj)) return true;

                if ((other = obj as qjmbc) != null)
                {
                    return jxxuc(other);
                }

                break;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Only the path is hashed; jxxuc requires equal paths, so equal nodes hash alike.
            return qyrsn.GetHashCode();
        }

        public override string ToString()
        {
            return abihk.idqos(global::k.z(23284),
                qyrsn, knazf);
        }

        #endregion

        #region virtuals

        protected virtual void hdxup()
        {
        }

        protected virtual void kcszu()
        {
        }

        protected virtual void tjgpu(cbpht p0)
        {
            // If another thread swaps state between this read and the compare-exchange, the new
            // provider is dropped without notice, but the path is still reset.
            var prev = ReadState();

            var nw = new NodeState(p0, prev.Parent);

            TrySwapState(nw, prev);
            ResetFullPath();
        }

        /// <summary>
        /// Returns true when this node already belongs to parent. A node whose parent is the
        /// gzdon.tvdve placeholder is adopted: it takes the parent's provider, and the provider it
        /// held before is disposed only if this thread won the swap and the node created it.
        /// </summary>
        protected virtual bool zjatf(eylkk parent)
        {
            NodeState previous = ReadState();

            if (previous.Parent != gzdon.tvdve)
            {
                return previous.Parent.Equals(parent);
            }

            // The adopted node takes the parent's provider in the same swap as the parent.
            var nw = new NodeState(parent.kltej, parent);

            // Comparing against the state just read means only one of several concurrent adopters
            // succeeds; the others get false, and hkkzu then falls back to fgxxm.
            bool owned = TrySwapState(nw, previous);

            // Only the itrfn the constructor created for itself is disposed; a provider passed in
            // belongs to the caller.
            if (owned && ownedProvider != null && ReferenceEquals(previous.Provider, ownedProvider))
                ((IDisposable)previous.Provider).Dispose();

            return owned;
        }

        #endregion

        #region helpers

        protected bool jxxuc(qjmbc p0)
        {
            // With the provider accessor active, attributes and times are fetched from the
            // provider for both nodes.
            return (qyrsn.Equals(p0.qyrsn) &&
                boxcx.Equals(p0.boxcx) &&
                bqzwt.Equals(p0.bqzwt));
        }

        protected virtual void jfquu()
        {
        }

        private void SetFullPath(htuzc p0)
        {
            fullPathValue.wyetk(p0);
        }

        private bool IsCurrentAccessor()
        {
            // Reading xnovy may refresh currentAccessor before the comparison.
            var op = xnovy;

            return (op == currentAccessor);
        }

        private bool TrySwapState(NodeState p0, NodeState p1)
        {
            // Reference comparison: the swap happens, and true comes back, only if state was
            // exactly p1.
            var prev = Interlocked.CompareExchange(ref state,
                p0, p1);

            return (prev == p1);
        }

        private NodeState ReadState()
        {
            // Swapping emptyState for itself never changes state but returns its current value
            // under a full memory fence.
            var prev = Interlocked.CompareExchange(ref state,
                emptyState, emptyState);

            return prev;
        }

        /// <summary>
        /// For example, a non-root node that is neither materialized nor reported by sbrod gets the
        /// local accessor. After znfns it gets the provider accessor and keeps it from then on.
        /// </summary>
        private void RefreshAccessor()
        {
            iyphg op = currentAccessor;

            if (yzxdf)
            {
                SwapAccessor(localAccessor, op);

                return;
            }

            if (op == providerAccessor)
            {
                return;
            }

            iyphg nw;

            if (isMaterialized || sbrod())
            {
                nw = providerAccessor;
            }
            else
            {
                nw = localAccessor;
            }

            SwapAccessor(nw, op);

            accessorDirty = false;
        }

        private void SwapAccessor(iyphg p0, iyphg p1)
        {
            // Replaces the accessor only if it is still p1, so a concurrent switch made in between
            // stands.
            Interlocked.CompareExchange(ref currentAccessor, p0, p1);
        }

        private cbpht GetProvider()
        {
            return ReadState().Provider;
        }

        private bool IsOrphan()
        {
            // The root test comes first because a root's parent is null.
            return (!yzxdf &&
                dndip.Equals(gzdon.tvdve));
        }

        private void ResetFullPath()
        {
            // Clears the cache to an empty path, not the hlrae value used by the constructor and
            // etiak.
            fullPathValue.iyojq((htuzc)string.Empty);
        }

        #endregion

        #region defines

        /// <summary>
        /// Stateless and shared by all nodes; each call resolves the node through uvppb.cvbgd and
        /// reads or writes its fields.
        /// </summary>
        private class LocalAccessor : iyphg, ptgff
        {
            public T kquoy<T>(object p0, string p1)
            {
                eylkk node = p0 as eylkk;

                var qnode = uvppb.cvbgd(node) as qjmbc;

                object result = default(T);

                if (p1 == global::k.z(17356))
                {
                    result = qnode.attributeValue.gegyr;
                }
                else if (p1 == global::k.z(16427))
                {
                    result = qnode.timeInfoValue.gegyr;
                }
                else
                {
                    // Any other key comes from the node's property bag; a missing key leaves
                    // default(T).
                    var pair = node.ldgrn.zuuzn(p1);

                    if (pair.Item1) result = pair.Item2;
                }

                return (T)result;
            }

            public void bukdb<T>(object p0, string p1, T p2)

            {
                StoreValue(p0, p1, p2);
            }

            public eylkk sopol<T>(eylkk p0, string p1, T p2)
            {
                StoreValue(p0, p1, p2);

                return p0;
            }

            private void StoreValue(object p0, string p1, object p2)
            {
                eylkk node = p0 as eylkk;

                var qnode = uvppb.cvbgd(node) as qjmbc;

                if (p1 == global::k.z(17356))
                {
                    qnode.attributeValue.wyetk((dgklh)p2);
                }
                else if (p1 == global::k.z(16427))
                {
                    qnode.timeInfoValue.wyetk((twjaa)p2);
                }
                else
                {
                    node.ldgrn.xsbhe(p1, p2);
                }
            }
        }

        /// <summary>
        /// Stateless and shared; attribute and time keys map to dedicated provider calls, and other
        /// keys go to the provider's generic ptgff access.
        /// </summary>
        private class ProviderAccessor : iyphg, ptgff
        {
            public T kquoy<T>(object p0, string p1)
            {
                return (T)GetValue<T>(p0 as qjmbc, p1);
            }

            public void bukdb<T>(object p0, string p1, T p2)

            {
                SetValue(p0 as eylkk, p1, p2);
            }

            public eylkk sopol<T>(eylkk p0, string p1, T p2)
            {
                return SetValue(p0, p1, p2);
            }

            private static object GetValue<T>(eylkk p0, string p1)
            {
                var provider = p0.kltej;

                if (p1 == global::k.z(17356))
                {
                    return provider.bborx(p0);
                }
                else if (p1 == global::k.z(16427))
                {
                    return provider.wdmft(p0);
                }

                return ((ptgff)provider).kquoy<T>(
                    p0, p1);
            }

            /// <summary>
            /// Attribute and time writes return the provider's resulting node; other keys return
            /// null.
            /// </summary>
            private eylkk SetValue(eylkk p0, string p1, object p2)
            {
                var provider = (p0 as qjmbc).kltej;

                if (p1 == global::k.z(17356))
                {
                    return provider.ghwjh(p0, (dgklh)p2);
                }
                else if (p1 == global::k.z(16427))
                {
                    return provider.gavjt(p0, (twjaa)p2);
                }

                ((ptgff)provider).bukdb<object>(p0, p1, p2);

                return null;
            }
        }

        #endregion
    }
}
