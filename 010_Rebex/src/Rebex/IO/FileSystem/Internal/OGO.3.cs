/*
 * Default behaviour of the abstract virtual-file-system provider: converting nodes to paths and
 * back, replacing, expanding, copying and moving nodes, overridable hooks that raise events, and
 * the private argument checks and helpers the operations rely on. Most node operations first call
 * NBN; when it is false the work goes to another provider (the one QRN finds through JW.AN, or the
 * node's own FileSystemProvider), and otherwise this provider's own methods run. Nodes this
 * provider resolves or lists go through ZRN, which hands the RUO nodes among them to VGN. Replaced
 * and renamed nodes go through NP, which hands them to KGN. The default tree is built lazily by
 * NHN, guarded by the WW flag and deferred through FO while DW is false; protocol registration
 * through JW only happens when SRN allows it.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// The VFS base provider.
    /// </summary>
    internal abstract partial class OGO : IVO, DT, QN, IN, System.IDisposable, SN, CUO, SVO, System.IEquatable<OGO>
    {
        /// <summary>
        /// Builds a bare YGO from the name D and the parent N; every other constructor argument is
        /// null or false.
        /// </summary>
        protected virtual TT YG(string D, TT N, MN T)
        {
            TT node = new YGO(D, N, null, null, false, null, null);

            return node;
        }

        protected virtual NT QG(NJ D)
        {
            // explicitly propagate FSP context
            using (var fspOperationContext = FspOperationContext.J())
            {
                // The context from FspOperationContext.J is disposed when BH returns or throws, so
                // BH and everything it calls run inside it.
                return BH(D);
            }
        }

        /// <summary>
        /// Builds the path of node D by collecting node names upward from D and prefixing the
        /// provider's Protocol.
        /// </summary>
        protected virtual NJ IG(NT D)
        {
            // is outside all custom default providers
            if (!NBN(D))
            {
                // always use default logic
                return QRN(D).WU(D);
            }

            // prepare split path
            System.Collections.Generic.Stack<string> splitFromEndToRoot = new System.Collections.Generic.Stack<string>();
            // The walk starts at D itself, so D's own name becomes the last path segment.
            var currentNode = D;
            // The default tree is populated first if that has not happened yet.
            if (!WW)
                NHN();
            // until root or top custom default provider
            var rootNode = GH();
            // Stops at the first node for which GUN fails against the root, or after the topmost
            // ancestor. Example: for a node c under b under a, if GUN holds for c, b and a but not
            // for a's parent, the stack receives c, b, a.
            for (; currentNode != null && GUN(currentNode, rootNode); currentNode = currentNode.ParentNode)
            {
                splitFromEndToRoot.Push(currentNode.NX);
            }

            // add provider (mount) path
            splitFromEndToRoot.Push(Protocol);

            // Stack.ToArray returns items in pop order, so Protocol (pushed last) comes first: the
            // example gives [Protocol, a, b, c], which YT.RN joins into one path.
            var relativePath = YT.RN(splitFromEndToRoot.ToArray());

            // currentNode is null only when the walk passed the topmost ancestor without GUN
            // failing; that path is run through PRN.N and only the resolved NJ (Item2) is
            // returned.
            if (currentNode == null)
            {
                System.Tuple<bool, NJ> resolved = PRN.N(Rebex.IO.FileSystem.Internal.NJ.NT(relativePath));
                return resolved.Item2;
            }

            return Rebex.IO.FileSystem.Internal.NJ.NT(relativePath);
        }

        /// <summary>
        /// Resolves a path to a node by stepping from the root through each segment with MRN;
        /// returns null as soon as any step finds nothing.
        /// </summary>
        protected virtual NT SG(NJ D)
        {
            // root path
            if (D.Equals(FC))
            {
                // The root path is answered directly, so no MRN lookups and no ZRN connection
                // happen for it.
                return GH();
            }

            // Collects every node met along the path so they can be connected together at the end,
            // but only if the full path resolves.
            System.Collections.Generic.List<NT> nodesToConnect = new System.Collections.Generic.List<NT>();
            var currentNode = GH();
            bool isFirstItem = false;
            // The flag starts false and is set on the first pass, so only the first segment of
            // D.UN is skipped; the root node already stands for it.
            foreach (var splittedSegment in YT.XN(D.UN))
            {
                // skip first item
                if (!isFirstItem)
                {
                    isFirstItem = true;
                    continue;
                }

                // The "as TT" cast means an intermediate node that is not a TT ends the walk with
                // null, exactly like a missing one.
                currentNode = this.MRN(splittedSegment, currentNode) as TT;

                if (currentNode == null)
                {
                    return null;
                }

                nodesToConnect.Add((NT)currentNode);
            }

            // The final segment comes from D.TN and its node is kept as NT, so it need not be a
            // TT.
            var pathSegment = D.TN;
            var toNodeFromOtherProviderAtPath = MRN(pathSegment, currentNode);
            if (toNodeFromOtherProviderAtPath == null)
            {
                return null;
            }

            nodesToConnect.Add(toNodeFromOtherProviderAtPath);
            // Connection runs only after every segment resolved, so a failed lookup leaves no
            // partial connection behind.
            ZRN(nodesToConnect);

            return toNodeFromOtherProviderAtPath;
        }

        /// <summary>
        /// Connects nodes in collection with default VFS logic.
        /// </summary>
        protected void ZRN(System.Collections.Generic.IEnumerable<NT> D)
        {
            // A null collection is silently ignored here, whereas NP throws for null.
            if (D == null)
            {
                return;
            }

            // get all nodes that support OO connections
            var backboneNodes = D.OfType<RUO>();

            // Only nodes that are RUO take part; LG.N receives them together with VGN.
            Rebex.Utils.LG.N<RUO>(backboneNodes, VGN);
        }

        /// <summary>
        /// Replaces node N with D and then notifies the nodes involved; nodes outside this
        /// provider's scope go to the out-of-scope provider's EH.
        /// </summary>
        protected virtual NT DP(NT D, NT N)
        {
            // is outside all custom default providers
            if (!NBN(D))
            {
                // always use default logic
                return QRN(D).EH(D, N);
            }

            // replace node
            var replaceMethod = TW[N.OX];
            // The replace routine is chosen by the type key OX of the node being replaced, N, not
            // of D.
            var fromNode = replaceMethod(D, N);

            // prepare nodes for notification purposes
            var notifyNodes = new System.Collections.Generic.HashSet<NT>(Rebex.Utils.VG<NT>.D);
            // The set uses the VG<NT>.D comparer, so if the replace routine returns a node equal
            // to N, only one notification is sent.
            var oldNodeAdded = notifyNodes.Add(N);
            var newNodeAdded = notifyNodes.Add(fromNode);

            // notify
            NP(notifyNodes);

            return fromNode;
        }

        /// <summary>
        /// Notifies the RUO nodes among D through KGN; other node kinds are skipped.
        /// </summary>
        protected virtual void NP(System.Collections.Generic.IEnumerable<NT> D)
        {
            // The exception names "toNotifyNodes" for the D parameter.
            if (D == null)
            {
                throw new System.ArgumentNullException("toNotifyNodes");
            }

            // get nodes that support OO connections and will handle notification
            var backboneNodes = D.OfType<RUO>();

            Rebex.Utils.LG.N<RUO>(backboneNodes, KGN);
        }

        protected virtual System.Collections.Generic.IEnumerable<NT> TP(System.Collections.Generic.IEnumerable<NJ> D)
        {
            // ToList resolves every path through BH immediately, so each lookup has run by the
            // time the list is returned; Select throws for a null D.
            var nodes = D.Select(BH).ToList();
            return nodes;
        }

        /// <summary>
        /// Expands D under parent N: creates a same-type, same-name node under N, prepares it, and
        /// runs the type-specific expand routine. T receives the created node.
        /// </summary>
        protected virtual NT XP(NT D, NT N, ref NT T)
        {
            // is outside all custom default providers
            if (!NBN(N))
            {
                // always use default logic
                return QRN(D).MH(D, N);
            }

            // The properties carried to the new node come from LP; see LP for its precondition on
            // D.
            var properties = LP(D);
            // T is assigned before the expand routine runs, so the caller sees the new node even
            // if a later step throws.
            T = NG(D.OX, D.NX, N as TT, properties);

            TBN(T);

            // T is replaced by OBN's result, and that result, not NG's, is what the caller and the
            // expand routine receive.
            T = OBN(T);

            // As in DP, the routine is selected by the node type key OX, here of the source D.
            var expandMethod = NW[D.OX];
            var fromNode = expandMethod(D, T);

            return fromNode;
        }

        protected virtual NT OP(NT D, NT N)
        {
            return WP(D, N);
        }

        /// <summary>
        /// Just copies streams from source node to target node.
        /// </summary>
        protected virtual NT WP(NT D, NT N)
        {
            // The read stream comes from the source node's own provider, while the write content
            // comes from the target node via KX.
            var sourceProvider = D.FileSystemProvider;
            // The using blocks dispose the target stream, its content carrier, then the source
            // stream, in that order, even if CopyTo throws.
            using (var sourceStream = sourceProvider.QH(D, NodeContentParameters.ReadAccess).GetStream())
            using (var targetStreamCarrier = N.KX(NodeContentParameters.WriteAccess))
            using (var targetStream = targetStreamCarrier.GetStream())
            {
                sourceStream.CopyTo(targetStream);
            }

            // Returns the source node D, not the target.
            return D;
        }

        /// <summary>
        /// Moves every child of D under N by calling MH for each, then returns D itself.
        /// </summary>
        protected virtual NT JP(NT D, NT N)
        {
            var sourceProvider = D.FileSystemProvider;
            // The node type passed is cast from -1 and forwarded to OU as is.
            var childNodes = sourceProvider.OU<NT>(D, (Rebex.IO.FileSystem.NodeType)(-1));
            foreach (var childNode in childNodes)
            {
                var movedNode = MH(childNode, N);
            }

            return D;
        }

        /// <summary>
        /// Builds the property set for a new node from D: a single entry under key UO.
        /// </summary>
        protected virtual MN LP(NT D)
        {
            var result = new MN();

            // When D.LX is true, D must be an OT; the "as" cast would otherwise yield null and
            // reading DO would throw NullReferenceException. When LX is false the value stored is
            // null.
            result.M(UO, !D.LX ? null : (D as OT).DO);

            return result;
        }

        /// <summary>
        /// Runs N through OBN first, so the replace routine for D's type key OX receives the OBN
        /// result.
        /// </summary>
        protected virtual NT AP(NT D, NT N)
        {
            N = OBN(N);

            // replace node
            var replaceMethod = OW[D.OX];
            return replaceMethod(D, N);
        }

        /// <summary>
        /// VP, KP and RP all forward their two nodes unchanged to WBN.
        /// </summary>
        protected virtual NT VP(NT D, NT N)
        {
            return WBN(D, N);
        }

        protected virtual NT KP(NT D, NT N)
        {
            return WBN(D, N);
        }

        protected virtual NT RP(NT D, NT N)
        {
            return WBN(D, N);
        }

        /// <summary>
        /// Each of the following virtual hooks raises one event field with this provider as sender
        /// and D as argument, and does nothing when no handler is attached. KGO-typed arguments
        /// appear on the hooks raised before an operation, VUO-typed ones on those raised with a
        /// result.
        /// </summary>
        protected virtual void HP(KGO<object> D)
        {
            this.a?.Invoke(this, D);
        }

        protected virtual void UP(VUO<TT> D)
        {
            this.b?.Invoke(this, D);
        }

        protected virtual void BP(VUO<TT> D)
        {
            this.c?.Invoke(this, D);
        }

        protected virtual void CP(KGO<System.Collections.Generic.IEnumerable<NJ>> D)
        {
            this.d?.Invoke(this, D);
        }

        protected virtual void GP(VUO<System.Tuple<System.Collections.Generic.IEnumerable<NJ>, System.Collections.Generic.IEnumerable<NT>>> D)
        {
            this.e?.Invoke(this, D);
        }

        protected virtual void PP(VUO<System.Tuple<System.Collections.Generic.IEnumerable<NJ>, System.Collections.Generic.IEnumerable<NT>>> D)
        {
            this.f?.Invoke(this, D);
        }

        protected virtual void EP(KGO<NJ> D)
        {
            this.g?.Invoke(this, D);
        }

        protected virtual void FP(VUO<System.Tuple<NJ, NT>> D)
        {
            this.h?.Invoke(this, D);
        }

        protected virtual void MP(VUO<System.Tuple<NJ, NT>> D)
        {
            this.i?.Invoke(this, D);
        }

        protected virtual void ZP(KGO<NT> D)
        {
            this.j?.Invoke(this, D);
        }

        protected virtual void YP(VUO<System.Tuple<NT, bool>> D)
        {
            this.k?.Invoke(this, D);
        }

        protected virtual void QP(VUO<System.Tuple<NT, bool>> D)
        {
            this.l?.Invoke(this, D);
        }

        protected virtual void IP(KGO<NT> D)
        {
            this.m?.Invoke(this, D);
        }

        protected virtual void SP(VUO<NT> D)
        {
            this.n?.Invoke(this, D);
        }

        protected virtual void DE(VUO<NT> D)
        {
            this.o?.Invoke(this, D);
        }

        protected virtual void NE(KGO<System.Tuple<string, NT>> D)
        {
            this.p?.Invoke(this, D);
        }

        protected virtual void TE(VUO<System.Tuple<string, NT>> D)
        {
            this.q?.Invoke(this, D);
        }

        protected virtual void XE(VUO<NT> D)
        {
            this.r?.Invoke(this, D);
        }

        protected virtual void OE(KGO<NT> D)
        {
            this.s?.Invoke(this, D);
        }

        protected virtual void WE(VUO<System.Tuple<NT, NJ>> D)
        {
            this.t?.Invoke(this, D);
        }

        protected virtual void JE(VUO<System.Tuple<NT, NJ>> D)
        {
            this.u?.Invoke(this, D);
        }

        protected virtual void LE(KGO<System.Tuple<NT, NT>> D)
        {
            this.v?.Invoke(this, D);
        }

        protected virtual void AE(VUO<System.Tuple<NJ, NT, NT>> D)
        {
            this.w?.Invoke(this, D);
        }

        protected virtual void VE(VUO<System.Tuple<NT, NT>> D)
        {
            this.x?.Invoke(this, D);
        }

        protected virtual void KE(KGO<NT> D)
        {
            this.ab?.Invoke(this, D);
        }

        protected virtual void RE(VUO<NT> D)
        {
            this.ac?.Invoke(this, D);
        }

        protected virtual void HE(VUO<NT> D)
        {
            this.ad?.Invoke(this, D);
        }

        protected virtual void UE(KGO<System.Tuple<NT, Rebex.IO.FileSystem.NodeContent>> D)
        {
            this.ae?.Invoke(this, D);
        }

        protected virtual void BE(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeContent>> D)
        {
            this.af?.Invoke(this, D);
        }

        protected virtual void CE(VUO<NT> D)
        {
            this.ag?.Invoke(this, D);
        }

        protected virtual void GE(KGO<System.Tuple<NT, Rebex.IO.FileSystem.NodeAttributes>> D)
        {
            this.ah?.Invoke(this, D);
        }

        protected virtual void PE(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeAttributes>> D)
        {
            this.ai?.Invoke(this, D);
        }

        protected virtual void EE(VUO<NT> D)
        {
            this.aj?.Invoke(this, D);
        }

        protected virtual void FE(KGO<System.Tuple<NT, Rebex.IO.FileSystem.NodeTimeInfo>> D)
        {
            this.aq?.Invoke(this, D);
        }

        protected virtual void ME(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeTimeInfo>> D)
        {
            this.ar?.Invoke(this, D);
        }

        protected virtual void ZE(VUO<NT> D)
        {
            this.at?.Invoke(this, D);
        }

        protected virtual void YE(KGO<NT> D)
        {
            this.au?.Invoke(this, D);
        }

        protected virtual void QE(VUO<System.Tuple<NT, long>> D)
        {
            this.av?.Invoke(this, D);
        }

        protected virtual void IE(VUO<System.Tuple<NT, long>> D)
        {
            this.aw?.Invoke(this, D);
        }

        protected virtual void SE(KGO<NT> D)
        {
            this.bd?.Invoke(this, D);
        }

        protected virtual void DF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<NT>>> D)
        {
            this.be?.Invoke(this, D);
        }

        protected virtual void NF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<NT>>> D)
        {
            this.bf?.Invoke(this, D);
        }

        protected virtual void TF(KGO<System.Tuple<NT, Rebex.IO.FileSystem.NodeContentParameters>> D)
        {
            this.bg?.Invoke(this, D);
        }

        protected virtual void XF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> D)
        {
            this.bh?.Invoke(this, D);
        }

        protected virtual void OF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> D)
        {
            this.bi?.Invoke(this, D);
        }

        protected virtual void WF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeAttributes>> D)
        {
            this.ay?.Invoke(this, D);
        }

        protected virtual void JF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeAttributes>> D)
        {
            this.az?.Invoke(this, D);
        }

        protected virtual void LF(KGO<System.Tuple<NT, NT>> D)
        {
            this.y?.Invoke(this, D);
        }

        protected virtual void AF(VUO<System.Tuple<NT, NT>> D)
        {
            this.z?.Invoke(this, D);
        }

        protected virtual void VF(VUO<System.Tuple<NT, NT>> D)
        {
            this.aa?.Invoke(this, D);
        }

        /// <summary>
        /// Default property lookup: returns null for any node D and name N.
        /// </summary>
        protected virtual System.Object KF(NT D, string N)
        {
            return null;
        }

        /// <summary>
        /// Default property store: ignores its arguments and returns EO.
        /// </summary>
        protected virtual System.Object RF(NT D, string N, System.Object T)
        {
            return EO;
        }

        protected virtual void HF(KGO<System.Tuple<NT, string>> D)
        {
            this.ak?.Invoke(this, D);
        }

        protected virtual void UF(VUO<System.Tuple<NT, string, System.Object>> D)
        {
            this.al?.Invoke(this, D);
        }

        protected virtual void BF(VUO<System.Tuple<NT, string, System.Object>> D)
        {
            this.am?.Invoke(this, D);
        }

        protected virtual void CF(KGO<System.Tuple<NT, string, System.Object>> D)
        {
            this.an?.Invoke(this, D);
        }

        protected virtual void GF(VUO<System.Tuple<NT, string, System.Object>> D)
        {
            this.ao?.Invoke(this, D);
        }

        protected virtual void PF(VUO<System.Tuple<NT, string>> D)
        {
            this.ap?.Invoke(this, D);
        }

        /// <summary>
        /// Disposing with D true first unregisters the protocol through DHN, then disposes FO; with
        /// D false nothing is released.
        /// </summary>
        protected virtual void DC(bool D)
        {
            // disposing
            if (D)
            {
                DHN();

                FO.Dispose();
            }
        }

        protected virtual void EF(KGO<NT> D)
        {
            this.ax?.Invoke(this, D);
        }

        protected virtual void FF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeTimeInfo>> D)
        {
            this.bc?.Invoke(this, D);
        }

        protected virtual void MF(KGO<NT> D)
        {
            this.ba?.Invoke(this, D);
        }

        protected virtual void ZF(VUO<System.Tuple<NT, Rebex.IO.FileSystem.NodeTimeInfo>> D)
        {
            this.bb?.Invoke(this, D);
        }


        /// <summary>
        /// Determines whether the node's parent path matches the given path.
        /// </summary>
        private bool YRN(NJ D, NT N)
        {
            // Nodes outside this provider's scope never match. A node with no parent always
            // matches; otherwise NJ.SN compares D with the parent's XX path.
            if (!NBN(N)) return false;

            // determine state
            return N.ParentNode != null ? Rebex.IO.FileSystem.Internal.NJ.SN(D, N.ParentNode.XX) : true;
        }

        /// <summary>
        /// Return out-of-scope custom default provider.
        /// </summary>
        private DT QRN(NT D)
        {
            // JW.AN receives both the node and its current FileSystemProvider to select the
            // handling provider.
            var provider = JW.AN(D, D.FileSystemProvider);

            return provider;
        }

        /// <summary>
        /// Resolves node from path, starting at the root.
        /// </summary>
        private NT IRN(NJ D)
        {
            // prepare parts
            var segments = ((System.Collections.Generic.IEnumerable<string>)D).Skip(1);

            // start from root
            var initialNode = GH();

            // Folds the remaining segments starting from the root wrapped in FBO(root, false): HGN
            // (via WHN) advances one segment at a time, and RGN turns the final FBO into the
            // result.
            var result = segments.Aggregate(
                new FBO(initialNode, false), WHN(),
                new System.Func<FBO, TT>(RGN));

            return result;
        }

        /// <summary>
        /// Indicates whether protocol registration applies.
        /// </summary>
        private bool SRN()
        {
            // Registration applies when JW.JN is false, or when GRN.RegisterProtocolForGlobalUse
            // is set.
            return !JW.JN ||
                GRN.RegisterProtocolForGlobalUse;
        }

        /// <summary>
        /// Unregisters the protocol.
        /// </summary>
        private void DHN()
        {
            // Does nothing when registration does not apply, so dispose never calls JW.UN in that
            // case.
            if (!SRN())
            {
                return;
            }

            var unregisterResult = JW.UN(Protocol);
        }

        /// <summary>
        /// Populates default node tree.
        /// </summary>
        private void NHN()
        {
            // While DW is false, population is queued on FO through C and skipped now; IG relies
            // on WW and calls back here on later use.
            if (!DW)
            {
                FO.C(NHN);
                return;
            }

            // WW is set before any work, so a call reached from inside the population (for example
            // via IG) returns at once instead of starting again.
            if (WW)
            {
                return;
            }
            WW = true;
            try
            {
                var context = new NGO();
                context.N = this;
                context.D = GH();
                HHN(context.D, VfsProviderFirstDecorator);

                // MO is a list; context.T runs for each item, after the root is wired to
                // VfsProviderFirstDecorator and registered by HHN.
                MO.ForEach(context.T);

                // The whole-tree depth search in TUN runs only when the IO settings enable it.
                if (this.IO.EnableDepthSearchForLinks)
                    TUN();
            }
            catch (Exception e)
            {
                // Resetting WW and queuing NHN on FO again lets a later call retry population; the
                // original error is wrapped in a FileSystemException with message CO.
                WW = false;

                // try again later
                FO.C(NHN);

                throw new Rebex.IO.FileSystem.FileSystemException(CO, e);
            }
        }

        /// <summary>
        /// Determines whether a node of any of the checked types exists at the path.
        /// </summary>
        private bool THN(NJ D)
        {
            // Tries the three node types in order 4, 2, 8 and stops at the first one XHN confirms;
            // false only if all three fail.
            if (!XHN(D, (Rebex.IO.FileSystem.NodeType)4))
            {
                if (!XHN(D, (Rebex.IO.FileSystem.NodeType)2))
                {
                    return XHN(D, (Rebex.IO.FileSystem.NodeType)8);
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a node of given type at the path.
        /// </summary>
        private bool XHN(NJ D, Rebex.IO.FileSystem.NodeType N)
        {
            // A DYO probe node for path D and type N is bound to this provider so CH checks it
            // here.
            var result = new DYO(D, N);
            result.FileSystemProvider = this;

            return CH((NT)result);
        }

        /// <summary>
        /// Walks the path segments from the root and evaluates the result.
        /// </summary>
        private bool OHN(NJ D)
        {
            // The context keeps the final path segment D.TN; context.T judges the FBO reached
            // after walking the other segments.
            var context = new TGO();
            context.N = this;
            context.D = D.TN;
            var startingNode = GH();
            // Same fold as in IRN: the first segment of D.UN is skipped and the walk starts at
            // FBO(root, false), advanced by HGN.
            var isMatch = YT.XN(D.UN).Skip(1).Aggregate(
                new FBO(startingNode, false), WHN(),
                new System.Func<FBO, bool>(context.T));

            return isMatch;
        }

        /// <summary>
        /// Creates node from parameter and previous intermediate node.
        /// </summary>
        private System.Func<FBO, string, FBO> WHN()
        {
            // Returns HGN as the per-segment step shared by IRN and OHN.
            return HGN;
        }

        /// <summary>
        /// Forces action to run within provider context (spawns new context if required, otherwise executes in-context).
        /// </summary>
        private void JHN(System.Action D)
        {
            // already in context
            if (FspOperationContext.RunningInContext)
            {
                // Inside an existing operation context, FO.B receives the action; otherwise FO.M
                // receives it with false.
                FO.B(D);
                return;
            }

            FO.M(D, false);
        }

        /// <summary>
        /// Notify backbone node of the provider.
        /// </summary>
        private void LHN(NT D, IVO N)
        {
            // A null provider is ignored; only RUO nodes receive it through JO.
            if (N == null)
            {
                return;
            }

            if (D is RUO backboneNode)
            {
                backboneNode.JO(N);
            }
        }

        /// <summary>
        /// Indicates that path is the root path.
        /// </summary>
        private bool AHN(NJ D)
        {
            // Root test by equality with FC; SG makes the same check in the opposite direction.
            var result = FC.Equals(D);

            return result;
        }

        /// <summary>
        /// Creates a node of given type and checks it.
        /// </summary>
        private bool VHN(string D, TT N, Rebex.IO.FileSystem.NodeType T)
        {
            // The node is built by NG with an empty property set and checked through CH.
            var node = NG(T, D, N, new MN());

            return CH(node);
        }

        /// <summary>
        /// Checks the node argument.
        /// </summary>
        private void KHN(NT D)
        {
            // KHN, RHN, EHN, QHN, WUN and KUN all throw ArgumentNullException naming "node" when D
            // is null.
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }


        /// <summary>
        /// Checks the node argument.
        /// </summary>
        private void RHN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Connects the root node with the provider and registers the provider.
        /// </summary>
        private void HHN(TT D, IVO N)
        {
            // The node is wired to the provider first, then the provider is registered under
            // Protocol.
            LHN(D, N);

            UHN(N);
        }

        /// <summary>
        /// Registers the provider.
        /// </summary>
        private void UHN(IVO D)
        {
            // A null provider is neither registered nor causes the current registration to be
            // removed.
            if (D == null)
            {
                return;
            }

            // Passing true makes BHN unregister the current registration before registering D.
            BHN(D, true);
        }

        /// <summary>
        /// Registers the provider under the protocol.
        /// </summary>
        private void BHN(IVO D, bool N = false)
        {
            // When registration does not apply, neither unregistering nor registering happens.
            if (!SRN())
            {
                return;
            }

            // unregister before registering again
            if (N)
            {
                // Unregistering first keeps only D registered under Protocol.
                DHN();
            }

            var connectResult = JW.HN(Protocol, D);
        }

        /// <summary>
        /// Gets attributes for given file system node.
        /// </summary>
        private Rebex.IO.FileSystem.NodeAttributes CHN(NT D)
        {
            // In scope, TG supplies the attributes; otherwise the out-of-scope provider's NU does.
            if (NBN(D))
            {
                return TG(D);
            }

            // custom handling
            return QRN(D).NU(D);
        }

        /// <summary>
        /// Gets time info for given file system node.
        /// </summary>
        private Rebex.IO.FileSystem.NodeTimeInfo GHN(NT D)
        {
            // In scope, XG supplies the time info; otherwise the out-of-scope provider's TU does.
            if (NBN(D))
            {
                return XG(D);
            }

            // custom handling
            return QRN(D).TU(D);
        }

        /// <summary>
        /// Deletion argument checks.
        /// </summary>
        private void PHN(NT D)
        {
            // Null is rejected first, so the root check in UNN never receives null.
            if (D == null)
            {
                throw new System.ArgumentNullException("nodeToDelete");
            }

            // root cannot be deleted
            UNN(D);
        }

        /// <summary>
        /// Checks the node argument.
        /// </summary>
        private void EHN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Gets child nodes of given type.
        /// </summary>
        private System.Collections.Generic.IEnumerable<NT> FHN(NT D, Rebex.IO.FileSystem.NodeType N)
        {
            // Out of scope, the listing comes from the other provider and is not passed through
            // ZRN.
            if (!NBN(D))
            {
                return QRN(D).OU<NT>(D, N);
            }

            // Only nodes with WX set are listed; others give an empty sequence. ToArray fixes the
            // listing so ZRN and the caller see the same nodes.
            System.Collections.Generic.IEnumerable<NT> result = D.WX ? AG(D as TT, N).ToArray<NT>() : System.Linq.Enumerable.Empty<NT>();

            ZRN(result);

            return result;
        }

        /// <summary>
        /// Checks the parent node argument.
        /// </summary>
        private void MHN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("parentNode");
            }
        }


        /// <summary>
        /// Indicates whether path belongs to this provider's protocol.
        /// </summary>
        private bool ZHN(NJ D)
        {
            // Compares the path's KN with this provider's Protocol.
            var result = D.KN == Protocol;

            return result;
        }

        /// <summary>
        /// Gets length of given file system node.
        /// </summary>
        private long YHN(NT D)
        {
            // In scope, RG supplies the length; otherwise the out-of-scope provider's DU does.
            if (NBN(D))
            {
                return RG(D);
            }

            return QRN(D).DU(D);
        }

        /// <summary>
        /// Checks the node argument.
        /// </summary>
        private void QHN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Checks the node paths argument.
        /// </summary>
        private void IHN(System.Collections.Generic.IEnumerable<NJ> D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("nodePaths");
            }
        }

        /// <summary>
        /// Gets content of file system node.
        /// </summary>
        private Rebex.IO.FileSystem.NodeContent SHN(NT D, Rebex.IO.FileSystem.NodeContentParameters N)
        {
            // Out of scope, content comes from the node's own FileSystemProvider rather than from
            // QRN.
            if (NBN(D))
            {
                return HG(D, N);
            }

            return D.FileSystemProvider.QH(D, N);
        }

        /// <summary>
        /// Gets the content of the file system node argument checks.
        /// </summary>
        private void DUN(NT D, Rebex.IO.FileSystem.NodeContentParameters N)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
            // The default value of NodeContentParameters is rejected as if it were null.
            if (N == default(Rebex.IO.FileSystem.NodeContentParameters))
            {
                throw new System.ArgumentNullException("contentParameters");
            }
        }

        /// <summary>
        /// Resolves tree root.
        /// </summary>
        private TT NUN()
        {
            // use default logic
            return UG();
        }

        /// <summary>
        /// Runs depth search over the whole tree.
        /// </summary>
        private void TUN()
        {
            // ZX starts at the root and receives UGN.
            var result = ((NT)GH()).ZX(UGN);
        }

        /// <summary>
        /// Indicates whether node's provider is detached.
        /// </summary>
        private bool NON(NT D)
        {
            // A node counts as detached when its provider's Protocol is the literal marker
            // "!!DETACHED!!".
            var result = D.FileSystemProvider.Protocol == "!!DETACHED!!";

            return result;
        }


        /// <summary>
        /// Copy argument checks.
        /// </summary>
        private static void XUN(NT D, NT N)
        {
            // Static check: source first, then target; the second exception names "targetPath" for
            // the node N.
            if (D == null)
            {
                throw new System.ArgumentNullException("sourceNode");
            }
            if (N == null)
            {
                throw new System.ArgumentNullException("targetPath");
            }
        }

        /// <summary>
        /// Move argument checks.
        /// </summary>
        private void OUN(NT D, NT N)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("nodeToMove");
            }
            if (N == null)
            {
                throw new System.ArgumentNullException("newParentNode");
            }
            // The new parent must have WX set; otherwise ArgumentException with message HO.
            if (!N.WX)
            {
                throw new System.ArgumentException(HO, "newParentNode");
            }

            // DBN examines the new parent before the node being moved is checked against the root.
            DBN(N);

            // root cannot be moved
            UNN(D);
        }

        /// <summary>
        /// Checks the node argument.
        /// </summary>
        private void WUN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Renames node.
        /// </summary>
        private NT JUN(NT D, string N)
        {
            if (!NBN(D))
            {
                return D.FileSystemProvider.FH(D, N);
            }

            // old path
            var oldPath = D.XX;

            // The old path is read before BG runs, so PRN.T receives the path as it was before the
            // rename.
            var renamedNode = BG(D, N);
            // Notification happens only when BG returns a different object; an in-place rename
            // sends none.
            if (!object.ReferenceEquals(D, renamedNode))
            {
                NP(new[]
                {
                    renamedNode
                });
            }

            // update tracking object
            PRN.T(
                D, oldPath, renamedNode);

            return renamedNode;
        }

        /// <summary>
        /// Rename argument checks.
        /// </summary>
        private void LUN(NT D, string N)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
            // Both null and empty names are rejected before the root check.
            if (string.IsNullOrEmpty(N))
            {
                throw new System.ArgumentException("newName");
            }

            UNN(D);
        }

        /// <summary>
        /// Throws when node is the root.
        /// </summary>
        private void UNN(NT D)
        {
            // Deleting, moving or renaming the root is refused with a FileSystemException carrying
            // message BO.
            if (AUN(D))
            {
                throw new Rebex.IO.FileSystem.FileSystemException(BO);
            }
        }

        /// <summary>
        /// Checks if node is the root.
        /// </summary>
        private bool AUN(NT D)
        {
            // Root identity is decided by D.Equals against GH().
            return D.Equals(GH());
        }

        /// <summary>
        /// Sets attributes of file system node.
        /// </summary>
        private NT VUN(NT D, Rebex.IO.FileSystem.NodeAttributes N)
        {
            // In scope, GG applies the attributes; otherwise the out-of-scope provider's SH does.
            if (NBN(D))
            {
                return GG(D, N);
            }

            // custom handling
            return QRN(D).SH(D, N);
        }

        /// <summary>
        /// Sets attributes argument checks.
        /// </summary>
        private void KUN(NT D)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Sets time info of file system node.
        /// </summary>
        private NT RUN(NT D, Rebex.IO.FileSystem.NodeTimeInfo N)
        {
            // In scope, PG applies the time info; otherwise the out-of-scope provider's XU does.
            if (NBN(D))
            {
                return PG(D, N);
            }

            // custom handling
            return QRN(D).XU(D, N);
        }

        /// <summary>
        /// Sets time info argument checks.
        /// </summary>
        private void HUN(NT D, Rebex.IO.FileSystem.NodeTimeInfo N)
        {
            if (D == null)
            {
                throw new System.ArgumentNullException("node");
            }
            if (N == null)
            {
                throw new System.ArgumentNullException("newTimeInfo");
            }
        }

        /// <summary>
        /// Replaces the content of the file node.
        /// </summary>
        private NT UUN(NT D, Rebex.IO.FileSystem.NodeContent N)
        {
            // In scope, CG replaces the content; otherwise the node's own FileSystemProvider
            // handles it through IH, as in SHN.
            if (NBN(D))
            {
                return CG(D, N);
            }

            return D.FileSystemProvider.IH(D, N);
        }
    }
}
