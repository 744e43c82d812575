/*
 * Implements the node queries and node changes of an abstract file-system provider class: listing
 * children, looking up a node by path, and reading size, attributes, time info and content, as
 * well as copying, moving, renaming and setting attributes or times. Most methods put this
 * instance and their arguments into a new per-call state object. They then pass that object's
 * members, an input wrapped in vwgpy, shared members of ptzcn.bqzhj and three members of this
 * class to edgtp.aunee, and return what kpfrn(this) gives back. The overloads that take a kpyfk
 * path in place of a node, except huirn, first resolve the path with fohfo and then call the
 * node-based method, so both forms share one code path. huirn alone can forward the lookup to
 * another yopcn, or start over with a substituted path, before it reaches edgtp.aunee.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem;

namespace sjqkt
{
    internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, sbewc, efvtg, IEquatable<swytz>
    {
        /// <summary>
        /// Gets information about children nodes of the given node.
        /// </summary>
        public virtual IEnumerable<TNode> lbwgt<TNode>(atzyw parentNode, NodeType nodeType = NodeType.Any) where TNode : class, atzyw
        {
            // The state fields are filled before any state member goes to edgtp.aunee, because
            // members such as tqjxc, wxqqx, xcywj and ypvse belong to this same object and can
            // only see values already stored in it.
            var state = new nexto<TNode>();
            state.esvbg = this;
            state.uoine = parentNode;
            state.tuway = nodeType;

            // The two members of tkmnk<TNode>.ehobg are fetched through a generic type, so each
            // closed TNode has its own static holder. A null from kpfrn is replaced with an empty
            // List, so the conversion step below never receives null.
            IEnumerable<atzyw> childrenNodes = edgtp.aunee<atzyw, Tuple<atzyw, NodeType, IEnumerable<atzyw>>, Tuple<atzyw, NodeType, IEnumerable<atzyw>>, IEnumerable<atzyw>>(
                null,
                state.tqjxc,
                new vwgpy<atzyw>(state.uoine),
                state.wxqqx,
                tkmnk<TNode>.ehobg.bjvkj,
                state.xcywj,
                tkmnk<TNode>.ehobg.amujg,
                rntax,
                tylrp,
                tnrug,
                state.ypvse,
                null).kpfrn(this) ?? new List<atzyw>();

            // The static flag yxvox.xdcif chooses whether modwc or gjxua turns the atzyw sequence
            // into TNode results. Both receive the same non-null sequence.
            if (!yxvox.xdcif)
            {
                return this.modwc<TNode>(childrenNodes);
            }

            return this.gjxua<TNode>(childrenNodes);
        }

        /// <summary>
        /// Gets information about node at the given path.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="nodePath"/> is <see langword="null"/>.</exception>
        public virtual atzyw huirn(kpyfk nodePath)
        {
            // The path goes into state before it is checked, because the same state object later
            // carries it to edgtp.aunee through its members uiimu, dyztg and scptt.
            var state = new bthjr();
            state.xllbc = nodePath;
            state.mloay = this;

            // The null test goes through the path's vrtbk member rather than a reference
            // comparison, unlike the move overloads further down, which compare with null
            // directly.
            if (state.xllbc.vrtbk) throw new ArgumentNullException(nameof(nodePath));
            // When vedxd rejects the path, fmqoe.unkcy supplies another object, and the whole
            // lookup goes to its huirn; nothing after this point runs. If that object is not a
            // yopcn, the cast throws InvalidCastException.
            if (this.vedxd(state.xllbc) == false)
            {
                return ((yopcn)this.fmqoe.unkcy(state.xllbc)).huirn(state.xllbc);
            }

            // cugda returns a pair. When Item1 is true, Item2 is a replacement path, and the
            // lookup starts over through the virtual huirn, so the vrtbk, vedxd and cugda checks
            // all run again on the new path. Only when Item1 is false does the original path reach
            // edgtp.aunee.
            var nodePathData = this.xawax.cugda(state.xllbc);
            if (nodePathData.Item1 == true)
            {
                return this.huirn(nodePathData.Item2);
            }

            // szruv is cleared just before it is passed as the first argument, so that argument is
            // null on every call that gets this far.
            state.szruv = null;
            return edgtp.aunee<kpyfk, Tuple<kpyfk, atzyw>, Tuple<kpyfk, atzyw>, atzyw>(
                state.szruv,
                ptzcn.bqzhj.nvjbp,
                new vwgpy<kpyfk>(state.xllbc),
                state.uiimu,
                ptzcn.bqzhj.calph,
                state.dyztg,
                ptzcn.bqzhj.difoy,
                qkwhg,
                vdhbg,
                rvmzt,
                state.scptt,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets the length in bytes of the given node.
        /// </summary>
        public virtual long tfjac(atzyw nodeToGetSizeFor)
        {
            var state = new upawz();
            state.kcqbs = this;
            state.lsdrf = nodeToGetSizeFor;

            // The first argument here is long.MinValue, a value that no byte length can take,
            // where most of the other getters pass null.
            return edgtp.aunee<atzyw, Tuple<atzyw, long>, Tuple<atzyw, long>, long>(
                long.MinValue,
                state.jykkf,
                new vwgpy<atzyw>(state.lsdrf),
                state.uuexq,
                ptzcn.bqzhj.rychy,
                state.jmtbr,
                ptzcn.bqzhj.azsou,
                khntr,
                hipox,
                nnzir,
                state.xhcbm,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets the length in bytes of the node at <paramref name="nodePath"/>.
        /// </summary>
        public virtual long vlgff(kpyfk nodePath)
        {
            // fohfo turns the path into a node, and the virtual tfjac then computes the size, so
            // an override of tfjac also serves this path form.
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.tfjac(nodeInformation);
        }

        /// <summary>
        /// Gets node attributes.
        /// </summary>
        public virtual NodeAttributes uscng(atzyw node)
        {
            var state = new qalwb();
            state.hcdvc = this;
            state.uxcdt = node;
            // A NodeAttributes built from FileAttributes.Normal is created on each call and stored
            // in state before it becomes the first argument to edgtp.aunee.
            state.fuvwc = new NodeAttributes(FileAttributes.Normal);

            return edgtp.aunee<atzyw, Tuple<atzyw, NodeAttributes>, Tuple<atzyw, NodeAttributes>, NodeAttributes>(
                state.fuvwc,
                state.qokgx,
                new vwgpy<atzyw>(state.uxcdt),
                state.awxmr,
                ptzcn.bqzhj.pldkq,
                state.ceorb,
                ptzcn.bqzhj.kqriy,
                dxmie,
                kuqnz,
                xbxua,
                state.zzduh,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets node attributes.
        /// </summary>
        public virtual NodeAttributes bzbhg(kpyfk nodePath)
        {
            // Resolves the path with fohfo and reuses uscng, so the attributes read by path and by
            // node come from one code path.
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.uscng(nodeInformation);
        }

        /// <summary>
        /// Gets node time attributes.
        /// </summary>
        public virtual NodeTimeInfo lwhdc(atzyw node)
        {
            var state = new oraxd();
            state.nwwuq = this;
            state.aeypl = node;
            // asdds is set to null and then passed first, the same null-first pattern used by
            // huirn and efzac.
            state.asdds = null;

            return edgtp.aunee<atzyw, Tuple<atzyw, NodeTimeInfo>, Tuple<atzyw, NodeTimeInfo>, NodeTimeInfo>(
                state.asdds,
                state.piyvl,
                new vwgpy<atzyw>(state.aeypl),
                state.upiza,
                ptzcn.bqzhj.dqrwt,
                state.kexqg,
                ptzcn.bqzhj.dycmq,
                nhixv,
                hyuet,
                ubuhx,
                state.ognes,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets node time attributes.
        /// </summary>
        public virtual NodeTimeInfo prrak(kpyfk nodePath)
        {
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.lwhdc(nodeInformation);
        }

        /// <summary>
        /// Gets information about nodes to the given <paramref name="nodePaths"/> paths.
        /// </summary>
        public virtual IEnumerable<atzyw> efzac(IEnumerable<kpyfk> nodePaths)
        {
            // The whole path sequence is stored and wrapped as one input, so edgtp.aunee receives
            // the sequence itself rather than one call per path; this method does not enumerate
            // it.
            var state = new wbnpn();
            state.jdtge = this;
            state.zvfyk = nodePaths;
            state.cmuho = null;

            return edgtp.aunee<IEnumerable<kpyfk>, Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>, Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>, IEnumerable<atzyw>>(
                state.cmuho,
                state.dsgom,
                new vwgpy<IEnumerable<kpyfk>>(state.zvfyk),
                state.peijd,
                ptzcn.bqzhj.rkade,
                state.kfmdw,
                ptzcn.bqzhj.ojmls,
                ngbwv,
                azgun,
                ocezf,
                state.hqnyb,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets content for the given node.
        /// </summary>
        public virtual NodeContent cebkl(atzyw node, NodeContentParameters parameters)
        {
            var state = new izhhm();
            state.bqzuz = this;
            state.zpcxr = node;
            state.lufdg = parameters;
            state.vwqpn = null;

            // The node and its parameters are paired into one Tuple input. The second and third
            // type arguments extend that pair with a NodeContent slot, which is also the type of
            // the final result.
            return edgtp.aunee<Tuple<atzyw, NodeContentParameters>, Tuple<atzyw, NodeContentParameters, NodeContent>, Tuple<atzyw, NodeContentParameters, NodeContent>, NodeContent>(
                state.vwqpn,
                state.abilo,
                new vwgpy<Tuple<atzyw, NodeContentParameters>>(Tuple.Create<atzyw, NodeContentParameters>(state.zpcxr, state.lufdg)),
                state.ylqtk,
                ptzcn.bqzhj.hzgee,
                state.lflhq,
                ptzcn.bqzhj.hvekb,
                ewnft,
                gxegf,
                upnlx,
                state.ngyej,
                null).kpfrn(this);
        }

        /// <summary>
        /// Gets content for the node at the given path.
        /// </summary>
        public virtual NodeContent acumm(kpyfk nodePath, NodeContentParameters parameters)
        {
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.cebkl(nodeInformation, parameters);
        }

        /// <summary>
        /// Gets node settings.
        /// </summary>
        public virtual jmdqe axkal()
        {
            var state = new sabvv();
            state.nduxr = this;
            state.lzwlj = null;

            // The input here is the field iyssx rather than a method argument, and the second and
            // sixth arguments come from ptzcn.bqzhj instead of the state object. The three type
            // arguments after object are all jmdqe.
            return edgtp.aunee<object, jmdqe, jmdqe, jmdqe>(
                state.lzwlj,
                ptzcn.bqzhj.kwoij,
                new vwgpy<object>(iyssx),
                state.jvwmd,
                ptzcn.bqzhj.krloi,
                ptzcn.bqzhj.eklps,
                ptzcn.bqzhj.vhobr,
                oebyg,
                viksw,
                qtwtc,
                state.qmccl,
                null).kpfrn(this);
        }

        /// <summary>
        /// Copies <paramref name="nodeToCopy"/> into <paramref name="newParentNode"/>.
        /// </summary>
        public virtual atzyw ywkxb(atzyw nodeToCopy, atzyw newParentNode)
        {
            var state = new aczer();
            state.ynjlb = nodeToCopy;
            state.prukj = newParentNode;
            state.lfokx = this;
            state.yoiws = null;
            // ummfa starts as the target parent. Both the first argument and the tuple input below
            // read ummfa, not prukj, although the two hold the same node when the call is made.
            state.ummfa = state.prukj;
            state.npcpn = null;
            // anpji is read into a local Action and passed as the second argument to edgtp.aunee.
            Action beforeRun = state.anpji;

            // The Tuple input is built while the argument list is evaluated, before edgtp.aunee is
            // entered, so it holds the node and parent as they were at that moment.
            return edgtp.aunee<Tuple<atzyw, atzyw>, Tuple<atzyw, atzyw>, Tuple<atzyw, atzyw>, atzyw>(
                state.ummfa,
                beforeRun,
                new vwgpy<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(state.ynjlb, state.ummfa)),
                state.ztdfd,
                ptzcn.bqzhj.gxszg,
                state.boaqb,
                ptzcn.bqzhj.oimxc,
                woaiq,
                znfur,
                ngdot,
                state.rrajr,
                null).kpfrn(this);
        }

        /// <summary>
        /// Copies the node at <paramref name="nodeToCopyPath"/> into <paramref name="newParentNode"/>.
        /// </summary>
        public virtual atzyw jeaxf(kpyfk nodeToCopyPath, atzyw newParentNode)
        {
            atzyw nodeInformationToCopy = this.fohfo(nodeToCopyPath);
            return this.ywkxb(nodeInformationToCopy, newParentNode);
        }

        /// <summary>
        /// Copies <paramref name="nodeToCopy"/> into the node at <paramref name="newParentNodePath"/>.
        /// </summary>
        public virtual atzyw juqqo(atzyw nodeToCopy, kpyfk newParentNodePath)
        {
            atzyw newParentNodeInformation = this.fohfo(newParentNodePath);
            return this.ywkxb(nodeToCopy, newParentNodeInformation);
        }

        /// <summary>
        /// Moves <paramref name="nodeToMove"/> into <paramref name="newParentNode"/>.
        /// </summary>
        public virtual atzyw xuuwm(atzyw nodeToMove, atzyw newParentNode)
        {
            var state = new xjusb();
            state.vsqtz = newParentNode;
            state.mysoi = nodeToMove;
            state.gtkmk = this;
            // ztpfv starts at kpyfk.wwqtd, and nyvun mirrors the new parent. Neither is passed to
            // edgtp.aunee directly, so only the state members handed over below can read them.
            state.ztpfv = kpyfk.wwqtd;
            state.nyvun = state.vsqtz;
            Action beforeRun = state.nknej;

            // The second type argument widens the node pair with a kpyfk slot that the copy call
            // lacks. The first argument is null, whereas the copy passes the parent there.
            return edgtp.aunee<Tuple<atzyw, atzyw>, Tuple<kpyfk, atzyw, atzyw>, Tuple<atzyw, atzyw>, atzyw>(
                null,
                beforeRun,
                new vwgpy<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(state.mysoi, state.vsqtz)),
                state.ojksp,
                ptzcn.bqzhj.axktw,
                state.pcuzm,
                ptzcn.bqzhj.ttrex,
                mnfrq,
                zjrlr,
                omxwv,
                state.vptpc,
                null).kpfrn(this);
        }

        /// <summary>
        /// Moves the node at <paramref name="nodeToMove"/> into the node at <paramref name="newParentNodePath"/>.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException">A path is <see langword="null"/>.</exception>
        public virtual atzyw ghqoy(kpyfk nodeToMove, kpyfk newParentNodePath)
        {
            // Both paths are checked before either is resolved, so a null second path fails before
            // fohfo has touched the first.
            if (nodeToMove == null) throw new ArgumentNullException(nameof(nodeToMove));
            if (newParentNodePath == null) throw new ArgumentNullException(nameof(newParentNodePath));

            var nodeInformationToMove = this.fohfo(nodeToMove);
            var newParentNodeInformation = this.fohfo(newParentNodePath);
            return this.xuuwm(nodeInformationToMove, newParentNodeInformation);
        }

        /// <summary>
        /// Moves the node at <paramref name="nodeToMove"/> into <paramref name="newParentNode"/>.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="nodeToMove"/> is <see langword="null"/>.</exception>
        public virtual atzyw wigdn(kpyfk nodeToMove, atzyw newParentNode)
        {
            // Only the path is checked here; newParentNode goes to xuuwm exactly as given.
            if (nodeToMove == null) throw new ArgumentNullException(nameof(nodeToMove));

            var nodeInformationToMove = this.fohfo(nodeToMove);
            return this.xuuwm(nodeInformationToMove, newParentNode);
        }

        /// <summary>
        /// Moves <paramref name="nodeToMove"/> into the node at <paramref name="newParentNodePath"/>.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="newParentNodePath"/> is <see langword="null"/>.</exception>
        public virtual atzyw gnkuv(atzyw nodeToMove, kpyfk newParentNodePath)
        {
            // Only the path is checked here; nodeToMove goes to xuuwm exactly as given, after the
            // parent path has been resolved.
            if (newParentNodePath == null) throw new ArgumentNullException(nameof(newParentNodePath));

            var newParentNodeInformation = this.fohfo(newParentNodePath);
            return this.xuuwm(nodeToMove, newParentNodeInformation);
        }

        /// <summary>
        /// Returns relative path for the given node <paramref name="nodeInformation"/>.
        /// </summary>
        public virtual atzyw xmcob(atzyw nodeInformation)
        {
            var state = new jwtyf();
            state.zyusz = this;
            state.seomz = nodeInformation;

            // The intermediate pair carries the node together with a kpyfk slot, and kpyfk is also
            // the last type argument. The first argument is null, as in the move.
            return edgtp.aunee<atzyw, Tuple<atzyw, kpyfk>, Tuple<atzyw, kpyfk>, kpyfk>(
                null,
                state.fotje,
                new vwgpy<atzyw>(state.seomz),
                state.ejafu,
                ptzcn.bqzhj.oqzsr,
                state.pmlky,
                ptzcn.bqzhj.lzqyh,
                jzcyd,
                ilqba,
                cnpcx,
                state.ctsct,
                null).kpfrn(this);
        }

        /// <summary>
        /// Modifies the node name.
        /// </summary>
        /// <param name="node">The node that should be renamed.</param>
        /// <param name="newNodeName">New name of the node.</param>
        public virtual atzyw ggjnx(atzyw node, string newNodeName)
        {
            var state = new kqxla();
            state.xasos = this;
            state.ystwe = node;
            state.fhepj = newNodeName;

            // The input pairs the new name with the node, name first, while the third type
            // argument pairs two nodes, and the first argument is the node itself. This is the
            // only call in this file that passes a non-null last argument, state.vidms, and its
            // fourth argument comes from ptzcn.bqzhj rather than from state.
            return edgtp.aunee<Tuple<string, atzyw>, Tuple<string, atzyw>, Tuple<atzyw, atzyw>, atzyw>(
                state.ystwe,
                state.jhmeg,
                new vwgpy<Tuple<string, atzyw>>(Tuple.Create<string, atzyw>(state.fhepj, state.ystwe)),
                ptzcn.bqzhj.rnmgf,
                ptzcn.bqzhj.nsljb,
                state.gcedh,
                ptzcn.bqzhj.abgtr,
                bptku,
                unwkl,
                ricul,
                state.bszqx,
                state.vidms).kpfrn(this);
        }

        /// <summary>
        /// Modifies the node name.
        /// </summary>
        /// <param name="relativeNodePath">Path of the node that should be renamed.</param>
        /// <param name="newNodeName">New name of the node.</param>
        public virtual atzyw ahdbm(kpyfk relativeNodePath, string newNodeName)
        {
            atzyw nodeInformation = this.fohfo(relativeNodePath);
            return this.ggjnx(nodeInformation, newNodeName);
        }

        /// <summary>
        /// Changes the attributes of the node.
        /// </summary>
        public virtual atzyw pkghe(atzyw node, NodeAttributes attributes)
        {
            var state = new vgcuk();
            state.nlaxt = this;
            state.abnar = node;
            state.nvppm = attributes;
            // igybl copies the node and is used both as the first argument and inside the tuple
            // input. The third type argument is the bare node rather than a tuple, and the sixth
            // argument is a shared ptzcn.bqzhj member instead of a state member.
            state.igybl = state.abnar;

            return edgtp.aunee<Tuple<atzyw, NodeAttributes>, Tuple<atzyw, NodeAttributes>, atzyw, atzyw>(
                state.igybl,
                state.mabju,
                new vwgpy<Tuple<atzyw, NodeAttributes>>(Tuple.Create<atzyw, NodeAttributes>(state.igybl, state.nvppm)),
                state.uutwf,
                ptzcn.bqzhj.oiptz,
                ptzcn.bqzhj.bnycw,
                ptzcn.bqzhj.oillm,
                fyjvn,
                ycxoe,
                wqtpw,
                state.kudgs,
                null).kpfrn(this);
        }

        /// <summary>
        /// Changes the attributes of the node.
        /// </summary>
        public virtual atzyw tyhni(kpyfk nodePath, NodeAttributes attributes)
        {
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.pkghe(nodeInformation, attributes);
        }

        /// <summary>
        /// Modifies the node time attributes.
        /// </summary>
        public virtual atzyw xqbbf(atzyw node, NodeTimeInfo createdTime)
        {
            var state = new wyymz();
            state.wqdir = this;
            state.xtqdf = node;
            state.lhhuo = createdTime;
            // klftc copies the node for the first argument and the tuple, the same layout as
            // pkghe. The parameter named createdTime is a whole NodeTimeInfo and is passed as the
            // tuple's second item.
            state.klftc = state.xtqdf;

            return edgtp.aunee<Tuple<atzyw, NodeTimeInfo>, Tuple<atzyw, NodeTimeInfo>, atzyw, atzyw>(
                state.klftc,
                state.tgpkc,
                new vwgpy<Tuple<atzyw, NodeTimeInfo>>(Tuple.Create<atzyw, NodeTimeInfo>(state.klftc, state.lhhuo)),
                state.poflw,
                ptzcn.bqzhj.aztwo,
                ptzcn.bqzhj.xeaxx,
                ptzcn.bqzhj.qfvmt,
                vruch,
                rljxa,
                hbwje,
                state.hdxvc,
                null).kpfrn(this);
        }

        /// <summary>
        /// Modifies the node time attributes.
        /// </summary>
        public virtual atzyw betdp(kpyfk nodePath, NodeTimeInfo createdTime)
        {
            // Resolves the path with fohfo and reuses xqbbf, so the NodeTimeInfo is applied the
            // same way as for a node argument.
            atzyw nodeInformation = this.fohfo(nodePath);
            return this.xqbbf(nodeInformation, createdTime);
        }
    }
}
