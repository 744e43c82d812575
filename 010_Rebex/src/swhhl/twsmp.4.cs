/*
 * Provides node operations that take an ntvjs node, or a ghgjg path first resolved to a node with
 * qhhpl, and return a node, a path, a long, NodeAttributes, NodeTimeInfo, NodeContent or a
 * sequence of nodes. Each method that does not just forward copies its arguments and this instance
 * into a new state object made for that call. It then passes wqgkg.kkdjy a starting value, a gjscr
 * condition, the wrapped input, two pairs of converters into and out of nnlvb wrappers, three
 * handler methods of this class and a final result-to-result delegate, and finishes the returned
 * object with crdwl(this). The path overloads only resolve and forward, so any change to a
 * node-based method also reaches its path overload.
 */
namespace swhhl
{
    using Rebex.IO.FileSystem;
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, phfgd, qcjop, IEquatable<twsmp>
    {
        /// <summary>
        /// Runs the kkdjy pipeline over folder. A null pipeline result becomes an empty list, and
        /// the untyped nodes are turned into TNode by yaydz or ubutj. Because the state type is
        /// lumzh&lt;TNode&gt; and two converters come from dkfek&lt;TNode&gt;.faine, every TNode
        /// gets its own closure and converter instance.
        /// </summary>
        public virtual IEnumerable<TNode> rhcck<TNode>(ntvjs folder, NodeType typesToIncludeInEnumeration = NodeType.Default)
            where TNode : class, ntvjs
        {
            // The state carries this instance, the folder and the requested node types, so the
            // delegates bound below read this call's values and not shared fields.
            var state = new lumzh<TNode>();
            state.djqyh = this;
            state.gcdrt = folder;
            state.wbihx = typesToIncludeInEnumeration;

            // The starting value is null, and the converters at the first and third converter
            // positions come from dkfek<TNode>.faine rather than from the state. The trailing ??
            // guarantees that the code below always receives a non-null sequence, even when crdwl
            // returns null.
            IEnumerable<ntvjs> nodes = wqgkg.kkdjy<ntvjs, sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>, sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>, IEnumerable<ntvjs>>(
                null,
                new gjscr(state.feumz),
                new zfupr<ntvjs>(state.gcdrt),
                new kgbsq<ntvjs, nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>>(state.hnpsl),
                new kgbsq<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>, IEnumerable<ntvjs>>(dkfek<TNode>.faine.chrpa),
                new kgbsq<IEnumerable<ntvjs>, nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>>(state.nizuh),
                new kgbsq<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>, IEnumerable<ntvjs>>(dkfek<TNode>.faine.flwqt),
                new Action<zfupr<ntvjs>>(this.slsgz),
                new Action<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>>(this.bdzbx),
                new Action<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>>(this.fhazx),
                new kgbsq<IEnumerable<ntvjs>, IEnumerable<ntvjs>>(state.qepes),
                null).crdwl(this) ?? new List<ntvjs>();

            // qhvak.iimmy alone chooses between yaydz and ubutj. Both receive the same, possibly
            // empty, sequence, so a change to this flag changes how the result is built, not which
            // nodes were fetched.
            if (this.qhvak.iimmy)
            {
                return this.yaydz<TNode>(nodes);
            }
            else
            {
                return this.ubutj<TNode>(nodes);
            }
        }

        /// <summary>
        /// Resolves nodePath in up to three steps, in this order: reject it, hand it to another
        /// srpsr, or substitute a path and retry. Only when all three pass does it run the kkdjy
        /// pipeline.
        /// </summary>
        public virtual ntvjs aznbu(ghgjg nodePath)
        {
            var state = new aulcg();
            state.pjeus = nodePath;
            state.ljoqx = this;

            // The check uses the path's own tqmid flag rather than a null reference test. It runs
            // before any routing, so a rejected path never reaches psdqe, rjbpl or the pipeline.
            if (state.pjeus.tqmid)
            {
                throw new ArgumentNullException("nodePath");
            }

            // When psdqe refuses the path, the whole lookup goes to the object bxdap.adotk returns
            // for that path. The cast throws InvalidCastException if that object does not
            // implement srpsr.
            if (!this.psdqe(state.pjeus))
            {
                return ((srpsr)this.bxdap.adotk(state.pjeus)).aznbu(state.pjeus);
            }

            // rjbpl.sppoo returns a flag and a replacement path. When the flag is set, the
            // recursive call repeats every check on the replacement, including psdqe, so the
            // replacement may be routed elsewhere. Recursion continues until a lookup returns
            // xabiw false, or a check throws.
            nmnsq<bool, ghgjg> lookup = this.rjbpl.sppoo(state.pjeus);
            if (lookup.xabiw)
            {
                return this.aznbu(lookup.naawg);
            }

            // ipldh is cleared and then passed as the starting value, so this pipeline starts from
            // null. The three converters not taken from the state are gvotv.smqbn members.
            state.ipldh = null;
            return wqgkg.kkdjy<ghgjg, nmnsq<ghgjg, ntvjs>, nmnsq<ghgjg, ntvjs>, ntvjs>(
                state.ipldh,
                new gjscr(gvotv.smqbn.uyuoj),
                new zfupr<ghgjg>(state.pjeus),
                new kgbsq<ghgjg, nnlvb<nmnsq<ghgjg, ntvjs>>>(state.ithaf),
                new kgbsq<nnlvb<nmnsq<ghgjg, ntvjs>>, ntvjs>(gvotv.smqbn.zzssv),
                new kgbsq<ntvjs, nnlvb<nmnsq<ghgjg, ntvjs>>>(state.atanu),
                new kgbsq<nnlvb<nmnsq<ghgjg, ntvjs>>, ntvjs>(gvotv.smqbn.jmijm),
                new Action<zfupr<ghgjg>>(this.bssgg),
                new Action<nnlvb<nmnsq<ghgjg, ntvjs>>>(this.pixdr),
                new Action<nnlvb<nmnsq<ghgjg, ntvjs>>>(this.ifjsp),
                new kgbsq<ntvjs, ntvjs>(state.ejahj),
                null).crdwl(this);
        }

        /// <summary>
        /// Returns a long for fileNode through the same pipeline shape, with long.MinValue as the
        /// starting value. The condition and two converters come from the djknr state and the
        /// handlers are wkjhy, zunfc and noqps.
        /// </summary>
        public virtual long tzmen(ntvjs fileNode)
        {
            var state = new djknr();
            state.psgut = this;
            state.ayolq = fileNode;

            return wqgkg.kkdjy<ntvjs, nmnsq<ntvjs, long>, nmnsq<ntvjs, long>, long>(
                long.MinValue,
                new gjscr(state.llggn),
                new zfupr<ntvjs>(state.ayolq),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, long>>>(state.wlawa),
                new kgbsq<nnlvb<nmnsq<ntvjs, long>>, long>(gvotv.smqbn.vnows),
                new kgbsq<long, nnlvb<nmnsq<ntvjs, long>>>(state.kvsvn),
                new kgbsq<nnlvb<nmnsq<ntvjs, long>>, long>(gvotv.smqbn.mbmoy),
                new Action<zfupr<ntvjs>>(this.wkjhy),
                new Action<nnlvb<nmnsq<ntvjs, long>>>(this.zunfc),
                new Action<nnlvb<nmnsq<ntvjs, long>>>(this.noqps),
                new kgbsq<long, long>(state.vrucy),
                null).crdwl(this);
        }

        /// <summary>
        /// Resolves filePath first and then forwards, so any exception from qhhpl surfaces before
        /// tzmen runs.
        /// </summary>
        public virtual long hqwfz(ghgjg filePath)
        {
            var node = this.qhhpl(filePath);
            return this.tzmen(node);
        }

        /// <summary>
        /// The starting value is a NodeAttributes built from FileAttributes.Normal. It is stored in
        /// state.oedit first, so the state's delegates and the kkdjy argument refer to the same
        /// value.
        /// </summary>
        public virtual NodeAttributes pgzxq(ntvjs node)
        {
            var state = new uownf();
            state.rzaii = this;
            state.nptqh = node;
            state.oedit = new NodeAttributes(FileAttributes.Normal);

            return wqgkg.kkdjy<ntvjs, nmnsq<ntvjs, NodeAttributes>, nmnsq<ntvjs, NodeAttributes>, NodeAttributes>(
                state.oedit,
                new gjscr(state.irzfg),
                new zfupr<ntvjs>(state.nptqh),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, NodeAttributes>>>(state.uttsx),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeAttributes>>, NodeAttributes>(gvotv.smqbn.lomxx),
                new kgbsq<NodeAttributes, nnlvb<nmnsq<ntvjs, NodeAttributes>>>(state.nuzhl),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeAttributes>>, NodeAttributes>(gvotv.smqbn.tcghc),
                new Action<zfupr<ntvjs>>(this.sttll),
                new Action<nnlvb<nmnsq<ntvjs, NodeAttributes>>>(this.aeyul),
                new Action<nnlvb<nmnsq<ntvjs, NodeAttributes>>>(this.xrpkx),
                new kgbsq<NodeAttributes, NodeAttributes>(state.bqkoo),
                null).crdwl(this);
        }

        /// <summary>
        /// Path overload of pgzxq. The path is resolved with qhhpl before any attribute work
        /// starts.
        /// </summary>
        public virtual NodeAttributes tgvkn(ghgjg nodePath)
        {
            var node = this.qhhpl(nodePath);
            return this.pgzxq(node);
        }

        /// <summary>
        /// Same pipeline shape as pgzxq, but for NodeTimeInfo and with null as the starting value
        /// stored in gfkln.
        /// </summary>
        public virtual NodeTimeInfo tncia(ntvjs node)
        {
            var state = new yjqhq();
            state.qqbez = this;
            state.ibwmt = node;
            state.gfkln = null;

            return wqgkg.kkdjy<ntvjs, nmnsq<ntvjs, NodeTimeInfo>, nmnsq<ntvjs, NodeTimeInfo>, NodeTimeInfo>(
                state.gfkln,
                new gjscr(state.lnmfp),
                new zfupr<ntvjs>(state.ibwmt),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(state.apbny),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>, NodeTimeInfo>(gvotv.smqbn.pevbv),
                new kgbsq<NodeTimeInfo, nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(state.iizlq),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>, NodeTimeInfo>(gvotv.smqbn.bkium),
                new Action<zfupr<ntvjs>>(this.nwvwr),
                new Action<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(this.xrzvs),
                new Action<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(this.dxzll),
                new kgbsq<NodeTimeInfo, NodeTimeInfo>(state.qtenl),
                null).crdwl(this);
        }

        /// <summary>
        /// Path overload of tncia. Resolution with qhhpl happens first.
        /// </summary>
        public virtual NodeTimeInfo xggvu(ghgjg nodePath)
        {
            var node = this.qhhpl(nodePath);
            return this.tncia(node);
        }

        /// <summary>
        /// The whole sequence of paths is wrapped as a single input to one kkdjy call rather than
        /// one call per path. Per-path handling, if any, lies in the ivdil state delegates and the
        /// tgxfc, mugop and qmfku handlers.
        /// </summary>
        public virtual IEnumerable<ntvjs> ndtlx(IEnumerable<ghgjg> nodes)
        {
            var state = new ivdil();
            state.rqoon = this;
            state.bwyay = nodes;
            state.hhsjv = null;

            return wqgkg.kkdjy<IEnumerable<ghgjg>, nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>, nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>, IEnumerable<ntvjs>>(
                state.hhsjv,
                new gjscr(state.hmkil),
                new zfupr<IEnumerable<ghgjg>>(state.bwyay),
                new kgbsq<IEnumerable<ghgjg>, nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>>(state.qoila),
                new kgbsq<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>, IEnumerable<ntvjs>>(gvotv.smqbn.pfaon),
                new kgbsq<IEnumerable<ntvjs>, nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>>(state.exlpo),
                new kgbsq<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>, IEnumerable<ntvjs>>(gvotv.smqbn.wompc),
                new Action<zfupr<IEnumerable<ghgjg>>>(this.tgxfc),
                new Action<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>>(this.mugop),
                new Action<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>>(this.qmfku),
                new kgbsq<IEnumerable<ntvjs>, IEnumerable<ntvjs>>(state.pxtdk),
                null).crdwl(this);
        }

        /// <summary>
        /// fileNode and nodeContentParameters are paired by mftmj.zyxzx into one nmnsq input. Both
        /// stages therefore use the sghhr triple of node, parameters and NodeContent, and the
        /// starting value is null.
        /// </summary>
        public virtual NodeContent kdtjr(ntvjs fileNode, NodeContentParameters nodeContentParameters)
        {
            var state = new obtlr();
            state.udxgu = this;
            state.zigcj = fileNode;
            state.sianv = nodeContentParameters;
            state.melnb = null;

            return wqgkg.kkdjy<nmnsq<ntvjs, NodeContentParameters>, sghhr<ntvjs, NodeContentParameters, NodeContent>, sghhr<ntvjs, NodeContentParameters, NodeContent>, NodeContent>(
                state.melnb,
                new gjscr(state.kltfn),
                new zfupr<nmnsq<ntvjs, NodeContentParameters>>(mftmj.zyxzx<ntvjs, NodeContentParameters>(state.zigcj, state.sianv)),
                new kgbsq<nmnsq<ntvjs, NodeContentParameters>, nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>>(state.bsfwo),
                new kgbsq<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>, NodeContent>(gvotv.smqbn.xcews),
                new kgbsq<NodeContent, nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>>(state.ipbvm),
                new kgbsq<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>, NodeContent>(gvotv.smqbn.lyctd),
                new Action<zfupr<nmnsq<ntvjs, NodeContentParameters>>>(this.xerry),
                new Action<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>>(this.wvccn),
                new Action<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>>(this.mdwmr),
                new kgbsq<NodeContent, NodeContent>(state.fyugp),
                null).crdwl(this);
        }

        /// <summary>
        /// Path overload of kdtjr. The parameters pass through unchanged after qhhpl resolves
        /// filePath.
        /// </summary>
        public virtual NodeContent yoshn(ghgjg filePath, NodeContentParameters nodeContentParameters)
        {
            var node = this.qhhpl(filePath);
            return this.kdtjr(node, nodeContentParameters);
        }

        /// <summary>
        /// Takes no arguments: the pipeline input is the lvvdd member of this instance. Unlike the
        /// node methods, the condition and the converters at the second, third and fourth converter
        /// positions are gvotv.smqbn members. The state only supplies the first converter, the
        /// final delegate and a null starting value.
        /// </summary>
        public virtual nvojl burqk()
        {
            var state = new lclwn();
            state.xljtc = this;
            state.xarfn = null;

            return wqgkg.kkdjy<object, nvojl, nvojl, nvojl>(
                state.xarfn,
                new gjscr(gvotv.smqbn.dgwuq),
                new zfupr<object>(lvvdd),
                new kgbsq<object, nnlvb<nvojl>>(state.fdvvw),
                new kgbsq<nnlvb<nvojl>, nvojl>(gvotv.smqbn.qeobu),
                new kgbsq<nvojl, nnlvb<nvojl>>(gvotv.smqbn.bzszy),
                new kgbsq<nnlvb<nvojl>, nvojl>(gvotv.smqbn.sgvmr),
                new Action<zfupr<object>>(this.ceplr),
                new Action<nnlvb<nvojl>>(this.zpblu),
                new Action<nnlvb<nvojl>>(this.ymixz),
                new kgbsq<nvojl, nvojl>(state.qhmlr),
                null).crdwl(this);
        }

        /// <summary>
        /// mphca is set to the target node and used twice, as the starting value and as the second
        /// element of the input pair. chtjw and eadyn start null, so the state's delegates see a
        /// clean state on every call.
        /// </summary>
        public virtual ntvjs xiqdb(ntvjs sourceNode, ntvjs targetNode)
        {
            var state = new oeczb();
            state.gwozh = sourceNode;
            state.wxikr = targetNode;
            state.vuzhp = this;
            state.chtjw = null;
            state.mphca = state.wxikr;
            state.eadyn = null;
            // The condition is bound to state.xdcmk before the call, so it evaluates against this
            // call's source and target rather than shared data.
            var condition = new gjscr(state.xdcmk);

            return wqgkg.kkdjy<nmnsq<ntvjs, ntvjs>, nmnsq<ntvjs, ntvjs>, nmnsq<ntvjs, ntvjs>, ntvjs>(
                state.mphca,
                condition,
                new zfupr<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(state.gwozh, state.mphca)),
                new kgbsq<nmnsq<ntvjs, ntvjs>, nnlvb<nmnsq<ntvjs, ntvjs>>>(state.bkcaq),
                new kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs>(gvotv.smqbn.xxywb),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, ntvjs>>>(state.afenv),
                new kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs>(gvotv.smqbn.smjui),
                new Action<zfupr<nmnsq<ntvjs, ntvjs>>>(this.jixsp),
                new Action<nnlvb<nmnsq<ntvjs, ntvjs>>>(this.hcbfs),
                new Action<nnlvb<nmnsq<ntvjs, ntvjs>>>(this.penfl),
                new kgbsq<ntvjs, ntvjs>(state.ivxiy),
                null).crdwl(this);
        }

        /// <summary>
        /// Resolves only the source path. targetNode is forwarded unchanged to xiqdb.
        /// </summary>
        public virtual ntvjs ocwud(ghgjg sourcePath, ntvjs targetNode)
        {
            var sourceNode = this.qhhpl(sourcePath);
            return this.xiqdb(sourceNode, targetNode);
        }

        /// <summary>
        /// Resolves only the target path. sourceNode is forwarded unchanged to xiqdb.
        /// </summary>
        public virtual ntvjs daifm(ntvjs sourceNode, ghgjg targetPath)
        {
            var targetNode = this.qhhpl(targetPath);
            return this.xiqdb(sourceNode, targetNode);
        }

        /// <summary>
        /// The starting value is null. The first stage uses a sghhr of ghgjg and two nodes, while
        /// the second uses a plain node pair, so the two converter pairs have different types.
        /// sbvhz starts as ghgjg.iykdu and pwmwx is set to the new parent node before the state's
        /// delegates run.
        /// </summary>
        public virtual ntvjs apwkh(ntvjs nodeToMove, ntvjs newParentNode)
        {
            var state = new jmdhl();
            state.tozdp = newParentNode;
            state.nrelr = nodeToMove;
            state.jflbr = this;
            state.sbvhz = ghgjg.iykdu;
            state.pwmwx = state.tozdp;
            var condition = new gjscr(state.buybe);

            return wqgkg.kkdjy<nmnsq<ntvjs, ntvjs>, sghhr<ghgjg, ntvjs, ntvjs>, nmnsq<ntvjs, ntvjs>, ntvjs>(
                null,
                condition,
                new zfupr<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(state.nrelr, state.tozdp)),
                new kgbsq<nmnsq<ntvjs, ntvjs>, nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>>(state.lezbd),
                new kgbsq<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>, ntvjs>(gvotv.smqbn.mrmjt),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, ntvjs>>>(state.pvsul),
                new kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs>(gvotv.smqbn.vrarz),
                new Action<zfupr<nmnsq<ntvjs, ntvjs>>>(this.ttmnn),
                new Action<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>>(this.mmdfo),
                new Action<nnlvb<nmnsq<ntvjs, ntvjs>>>(this.gmquq),
                new kgbsq<ntvjs, ntvjs>(state.pfisw),
                null).crdwl(this);
        }

        /// <summary>
        /// Both null checks run before either path is resolved, so a null argument never triggers a
        /// lookup. The node to move is resolved before the new parent, so a failure resolving it
        /// stops the method before the parent is looked up.
        /// </summary>
        public virtual ntvjs mtdum(ghgjg nodeToMove, ghgjg newParentNodePath)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }
            if (newParentNodePath == null)
            {
                throw new ArgumentNullException("newParentNodePath");
            }

            var sourceNode = this.qhhpl(nodeToMove);
            var newParent = this.qhhpl(newParentNodePath);
            return this.apwkh(sourceNode, newParent);
        }

        /// <summary>
        /// Only the path argument is checked here. newParentNode goes to apwkh as given.
        /// </summary>
        public virtual ntvjs izwrd(ghgjg nodeToMove, ntvjs newParentNode)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }

            var sourceNode = this.qhhpl(nodeToMove);
            return this.apwkh(sourceNode, newParentNode);
        }

        /// <summary>
        /// Only the path argument is checked here. nodeToMove goes to apwkh as given.
        /// </summary>
        public virtual ntvjs mbznn(ntvjs nodeToMove, ghgjg newParentNodePath)
        {
            if (newParentNodePath == null)
            {
                throw new ArgumentNullException("newParentNodePath");
            }

            var newParent = this.qhhpl(newParentNodePath);
            return this.apwkh(nodeToMove, newParent);
        }

        /// <summary>
        /// Produces a ghgjg for node, starting from null. The handlers are rpfuy, pprwa and njquw
        /// and the state type is lejte.
        /// </summary>
        public virtual ghgjg saaob(ntvjs node)
        {
            var state = new lejte();
            state.gpjto = this;
            state.fjfdp = node;

            return wqgkg.kkdjy<ntvjs, nmnsq<ntvjs, ghgjg>, nmnsq<ntvjs, ghgjg>, ghgjg>(
                null,
                new gjscr(state.onylj),
                new zfupr<ntvjs>(state.fjfdp),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, ghgjg>>>(state.kskuu),
                new kgbsq<nnlvb<nmnsq<ntvjs, ghgjg>>, ghgjg>(gvotv.smqbn.fvqzu),
                new kgbsq<ghgjg, nnlvb<nmnsq<ntvjs, ghgjg>>>(state.bkzsj),
                new kgbsq<nnlvb<nmnsq<ntvjs, ghgjg>>, ghgjg>(gvotv.smqbn.yrdjd),
                new Action<zfupr<ntvjs>>(this.rpfuy),
                new Action<nnlvb<nmnsq<ntvjs, ghgjg>>>(this.pprwa),
                new Action<nnlvb<nmnsq<ntvjs, ghgjg>>>(this.njquw),
                new kgbsq<ghgjg, ghgjg>(state.cxnay),
                null).crdwl(this);
        }

        /// <summary>
        /// The only call here with a non-null last argument: mrdfz&lt;bool&gt; bound to
        /// state.rerek. The input pairs nodeName first with parent second, and parent is also the
        /// starting value. Both first-stage converters are gvotv.smqbn members, and the second
        /// stage switches from a name-node pair to a node-node pair.
        /// </summary>
        public virtual ntvjs xfzdk(ntvjs parent, string nodeName)
        {
            var state = new mfozd();
            state.qhupt = this;
            state.moeid = parent;
            state.azunj = nodeName;

            return wqgkg.kkdjy<nmnsq<string, ntvjs>, nmnsq<string, ntvjs>, nmnsq<ntvjs, ntvjs>, ntvjs>(
                state.moeid,
                new gjscr(state.gabcs),
                new zfupr<nmnsq<string, ntvjs>>(mftmj.zyxzx<string, ntvjs>(state.azunj, state.moeid)),
                new kgbsq<nmnsq<string, ntvjs>, nnlvb<nmnsq<string, ntvjs>>>(gvotv.smqbn.lqjhk),
                new kgbsq<nnlvb<nmnsq<string, ntvjs>>, ntvjs>(gvotv.smqbn.uwfyc),
                new kgbsq<ntvjs, nnlvb<nmnsq<ntvjs, ntvjs>>>(state.jlhqq),
                new kgbsq<nnlvb<nmnsq<ntvjs, ntvjs>>, ntvjs>(gvotv.smqbn.gycqa),
                new Action<zfupr<nmnsq<string, ntvjs>>>(this.lobar),
                new Action<nnlvb<nmnsq<string, ntvjs>>>(this.jlyxs),
                new Action<nnlvb<nmnsq<ntvjs, ntvjs>>>(this.dxpey),
                new kgbsq<ntvjs, ntvjs>(state.oosqp),
                new mrdfz<bool>(state.rerek)).crdwl(this);
        }

        /// <summary>
        /// Resolves parentPath with qhhpl and forwards. nodeName passes through unchanged.
        /// </summary>
        public virtual ntvjs oqcfw(ghgjg parentPath, string nodeName)
        {
            var parent = this.qhhpl(parentPath);
            return this.xfzdk(parent, nodeName);
        }

        /// <summary>
        /// The node itself, aliased as bwpnl, is both the starting value and the first element of
        /// the input pair, with attributes as the second element. The second stage wraps a bare
        /// node with gvotv.smqbn converters, so the result is a node rather than attributes.
        /// </summary>
        public virtual ntvjs nhlzg(ntvjs node, NodeAttributes attributes)
        {
            var state = new wktsu();
            state.whasl = this;
            state.chezt = node;
            state.dplod = attributes;
            state.bwpnl = state.chezt;

            return wqgkg.kkdjy<nmnsq<ntvjs, NodeAttributes>, nmnsq<ntvjs, NodeAttributes>, ntvjs, ntvjs>(
                state.bwpnl,
                new gjscr(state.icvdr),
                new zfupr<nmnsq<ntvjs, NodeAttributes>>(mftmj.zyxzx<ntvjs, NodeAttributes>(state.bwpnl, state.dplod)),
                new kgbsq<nmnsq<ntvjs, NodeAttributes>, nnlvb<nmnsq<ntvjs, NodeAttributes>>>(state.lbblk),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeAttributes>>, ntvjs>(gvotv.smqbn.opcro),
                new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.thlih),
                new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.ewpgk),
                new Action<zfupr<nmnsq<ntvjs, NodeAttributes>>>(this.xjsgo),
                new Action<nnlvb<nmnsq<ntvjs, NodeAttributes>>>(this.xpymh),
                new Action<nnlvb<ntvjs>>(this.oktvm),
                new kgbsq<ntvjs, ntvjs>(state.rqgvm),
                null).crdwl(this);
        }

        /// <summary>
        /// Path overload of nhlzg. Resolution with qhhpl happens before attributes are applied.
        /// </summary>
        public virtual ntvjs zodxx(ghgjg nodePath, NodeAttributes attributes)
        {
            var node = this.qhhpl(nodePath);
            return this.nhlzg(node, attributes);
        }

        /// <summary>
        /// Same shape as nhlzg, with NodeTimeInfo in place of NodeAttributes. hltgu aliases node as
        /// the starting value and as the first element of the pair.
        /// </summary>
        public virtual ntvjs etmnd(ntvjs node, NodeTimeInfo nodeTimeInfo)
        {
            var state = new boyyw();
            state.etsjg = this;
            state.spdrg = node;
            state.vqvng = nodeTimeInfo;
            state.hltgu = state.spdrg;

            return wqgkg.kkdjy<nmnsq<ntvjs, NodeTimeInfo>, nmnsq<ntvjs, NodeTimeInfo>, ntvjs, ntvjs>(
                state.hltgu,
                new gjscr(state.aefmt),
                new zfupr<nmnsq<ntvjs, NodeTimeInfo>>(mftmj.zyxzx<ntvjs, NodeTimeInfo>(state.hltgu, state.vqvng)),
                new kgbsq<nmnsq<ntvjs, NodeTimeInfo>, nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(state.tjuqo),
                new kgbsq<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>, ntvjs>(gvotv.smqbn.ehhac),
                new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.ufxdo),
                new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.oltbv),
                new Action<zfupr<nmnsq<ntvjs, NodeTimeInfo>>>(this.plyli),
                new Action<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>>(this.pmjqp),
                new Action<nnlvb<ntvjs>>(this.blwue),
                new kgbsq<ntvjs, ntvjs>(state.lwpma),
                null).crdwl(this);
        }

        /// <summary>
        /// Path overload of etmnd. nodeTimeInfo passes through after qhhpl resolves nodePath.
        /// </summary>
        public virtual ntvjs epyzm(ghgjg nodePath, NodeTimeInfo nodeTimeInfo)
        {
            var node = this.qhhpl(nodePath);
            return this.etmnd(node, nodeTimeInfo);
        }
    }
}
