/*
 * Forms part of swytz and holds its helpers for a node tree. Each node operation first checks
 * through pncik whether this instance owns the node, by matching jjtvw against pjpqy. Foreign
 * nodes are passed to the provider that owns them. Owned nodes are split by pwlkl into ordinary
 * nodes and ijzeq nodes, which are handled separately and recorded with xawax. Related pieces
 * cover argument guards, a path fold that walks or creates directories, one-time setup in cbsse
 * with registration through fmqoe, disposal, and the edgtp helpers that run actions under dfhgn
 * after checking vuefc.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
    internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, sbewc, efvtg, IEquatable<swytz>
    {
        protected virtual void ngdot(ValueEventArgs<Tuple<atzyw, atzyw>> args)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null delegate to invoke; every raiser
            // below follows the same pattern.
            EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> handler = jssop;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The base version returns null; cktdr casts this result to T for nodes this instance
        /// owns.
        /// </summary>
        protected virtual object efjqh(atzyw node, string key)
        {
            return null;
        }

        /// <summary>
        /// The base version ignores its arguments and returns the shared iyssx sentinel, the same
        /// value vvyox returns for foreign nodes.
        /// </summary>
        protected virtual object zyvfz(atzyw node, string key, object value)
        {
            return iyssx;
        }

        protected virtual void fangl(vwgpy<Tuple<atzyw, string>> args)
        {
            EventHandler<vwgpy<Tuple<atzyw, string>>> handler = ruzfi;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void lxgwd(ValueEventArgs<Tuple<atzyw, string, object>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> handler = ahatz;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void tbkee(ValueEventArgs<Tuple<atzyw, string, object>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> handler = wujwd;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void gqkiw(vwgpy<Tuple<atzyw, string, object>> args)
        {
            EventHandler<vwgpy<Tuple<atzyw, string, object>>> handler = ikzzi;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void gqnwt(ValueEventArgs<Tuple<atzyw, string, object>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> handler = pessf;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void ksnba(ValueEventArgs<Tuple<atzyw, string>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, string>>> handler = bavqw;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Only the disposing path does work: it runs ftbip, which removes the pjpqy registration
        /// from fmqoe when yhmcz allows it, and then disposes dfhgn. The finalizer passes false, so
        /// nothing happens there.
        /// </summary>
        protected virtual void byyrl(bool disposing)
        {
            if (disposing)
            {
                ftbip();
                dfhgn.Dispose();
            }
        }

        protected virtual void dxmie(vwgpy<atzyw> args)
        {
            EventHandler<vwgpy<atzyw>> handler = tawix;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void ubuhx(ValueEventArgs<Tuple<atzyw, NodeTimeInfo>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> handler = ljvfy;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void nhixv(vwgpy<atzyw> args)
        {
            EventHandler<vwgpy<atzyw>> handler = feeeh;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void hyuet(ValueEventArgs<Tuple<atzyw, NodeTimeInfo>> args)
        {
            EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> handler = fouxm;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Casts lazily, so each element is cast only when enumerated, and a wrong type fails at
        /// that point rather than here.
        /// </summary>
        private IEnumerable<TNode> gjxua<TNode>(IEnumerable<atzyw> nodes) where TNode : class, atzyw
        {
            return nodes.Cast<TNode>();
        }

        /// <summary>
        /// ToList takes a snapshot, so every element is cast at once and later changes to the
        /// source sequence do not show through.
        /// </summary>
        private IEnumerable<TNode> modwc<TNode>(IEnumerable<atzyw> nodes) where TNode : class, atzyw
        {
            return nodes.Cast<TNode>().ToList();
        }

        /// <summary>
        /// A foreign node is checked by its owning provider's bfwov, reached through zpthf and the
        /// yopcn cast. An owned node goes to zqchp.
        /// </summary>
        private bool yvkcd(atzyw node)
        {
            if (!pncik(node))
            {
                return ((yopcn)zpthf(node)).bfwov(node);
            }
            return zqchp(node);
        }

        /// <summary>
        /// Returns null whenever jqzcm.iqubb is set, without asking xawax. sgeqb skips xawax's
        /// ctavk additions under the same flag.
        /// </summary>
        private atzyw getxs(kpyfk path)
        {
            if (jqzcm.iqubb)
            {
                return null;
            }
            return xawax.gozpo(path);
        }

        private bool qkadp(kpyfk path)
        {
            return junii.mucpt(path) || sakkw(path);
        }

        /// <summary>
        /// True only for owned nodes that either have no hgpop or whose hgpop's xximb differs from
        /// path.
        /// </summary>
        private bool yptmu(kpyfk path, atzyw node)
        {
            return pncik(node) && (node.hgpop == null || path != node.hgpop.xximb);
        }

        private ftkuq zpthf(atzyw node)
        {
            return fmqoe.lhwlh(node, node.tocuc);
        }

        /// <summary>
        /// Folds the path segments after the first one through ohhju, starting at the root from
        /// axkal in lookup mode. It returns the last directory reached, which may have been created
        /// along the way.
        /// </summary>
        private atzyw atsla(kpyfk path)
        {
            return path.Skip(1).Aggregate(new oguzs(axkal(), false), iuyiy(),
                                          state => { return state.jjtgq; });
        }

        private bool yhmcz()
        {
            return !fmqoe.arael || yxvox.dyhtt;
        }

        /// <summary>
        /// Unregistration is skipped when yhmcz is false, that is, when fmqoe.arael is set and
        /// yxvox.dyhtt is not.
        /// </summary>
        private void ftbip()
        {
            if (yhmcz())
            {
                fmqoe.sbljm(pjpqy);
            }
        }

        /// <summary>
        /// Runs the setup once. If hnvur is not yet set, the method queues itself on dfhgn with
        /// prczu and returns. roxyz is set before the work begins, so a reentrant call returns at
        /// once. On failure roxyz is cleared and the method is queued again, so a later attempt can
        /// retry before the error is wrapped in FileSystemException.
        /// </summary>
        private void cbsse()
        {
            if (!hnvur)
            {
                dfhgn.prczu(cbsse);
                return;
            }
            if (roxyz)
            {
                return;
            }
            roxyz = true;
            try
            {
                jmdqe root = axkal();
                // This step comes before the sqjst nodes are processed with nbldg, so root
                // ownership and the fmqoe registration already exist when those nodes are added.
                rxiab(root, mvomj);
                sqjst.ForEach(node => nbldg(node, true, root));
                if (jqzcm.afujl)
                {
                    ljowb();
                }
            }
            catch (Exception ex)
            {
                roxyz = false;
                dfhgn.prczu(cbsse);
                throw new FileSystemException(ahejw, ex);
            }
        }

        private bool fcdku(kpyfk path)
        {
            // The three probes run in order and stop at the first match, so a path that exists as
            // a directory never reaches the File or MountPoint probe.
            return bipby(path, NodeType.Directory) || bipby(path, NodeType.File) || bipby(path, NodeType.MountPoint);
        }

        private bool bipby(kpyfk path, NodeType type)
        {
            // The probe's tocuc is set to this instance before bfwov, so the lookup runs against
            // this instance and not another provider.
            var probe = new wrywt(path, type);
            probe.tocuc = this;
            return bfwov(probe);
        }

        /// <summary>
        /// Walks the directory segments of path.srlfe with ohhju and compares the final directory's
        /// gmwos with path.gmwos. The result is true only when ygiza is set and CompareTo returns
        /// 0. Because ohhju creates any directory it cannot find, the walk can add directories as a
        /// side effect.
        /// </summary>
        private bool masuk(kpyfk path)
        {
            swsfn id = path.gmwos;
            jmdqe root = axkal();
            return lbviy.lrwuy(path.srlfe).Skip(1).Aggregate(new oguzs(root, false), iuyiy(),
                                                             state =>
            {
                jmdqe directory = state.jjtgq;
                return directory.ygiza && id.CompareTo(directory.gmwos) == 0;
            });
        }

        private Func<oguzs, string, oguzs> iuyiy()
        {
            return ohhju;
        }

        /// <summary>
        /// The jpmti.lurux flag decides whether the action goes through dfhgn.cxelu or dfhgn.yyahq
        /// with false.
        /// </summary>
        private void kinld(Action action)
        {
            if (jpmti.lurux)
            {
                dfhgn.cxelu(action);
            }
            else
            {
                dfhgn.yyahq(action, false);
            }
        }

        /// <summary>
        /// Does nothing for a null owner, or for a node that is not a utrpb.
        /// </summary>
        private void qtabz(atzyw node, wwtzl owner)
        {
            if (owner == null)
            {
                return;
            }
            utrpb target = node as utrpb;
            if (target != null)
            {
                target.yjmfe(owner);
            }
        }

        private bool qnvlf(kpyfk path)
        {
            return vnybf.Equals(path);
        }

        /// <summary>
        /// Builds a temporary node of the given type under parent and tags it with the placeholder
        /// key in nvipm. bfwov then reports whether such a node exists.
        /// </summary>
        private bool rjlue(string name, jmdqe parent, NodeType type)
        {
            atzyw placeholder = jytbr(type, name, parent, new akaso());
            placeholder.nvipm["___Rebex.Vfs___IsPlaceholderNode"] = true;
            return bfwov(placeholder);
        }

        private void tbqxj(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        private void baljk(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Ownership is attached to the root before registration; oavyt re-registers, removing any
        /// earlier entry first.
        /// </summary>
        private void rxiab(jmdqe root, wwtzl owner)
        {
            qtabz(root, owner);
            oavyt(owner);
        }

        private void oavyt(wwtzl owner)
        {
            if (owner == null)
            {
                return;
            }
            xnccd(owner, true);
        }

        /// <summary>
        /// Registration is skipped entirely when yhmcz is false. With unregisterFirst, ftbip
        /// removes the old pjpqy entry before jigyb adds the new one.
        /// </summary>
        private void xnccd(wwtzl owner, bool unregisterFirst = false)
        {
            if (!yhmcz())
            {
                return;
            }
            if (unregisterFirst)
            {
                ftbip();
            }
            fmqoe.jigyb(pjpqy, owner);
        }

        /// <summary>
        /// Owned nodes use icbmz. Foreign nodes ask their provider's uscng. nkhsw, pnicf and gpwix
        /// follow the same split.
        /// </summary>
        private NodeAttributes vvqxu(atzyw node)
        {
            if (pncik(node))
            {
                return icbmz(node);
            }
            return zpthf(node).uscng(node);
        }

        private NodeAttributes icbmz(atzyw node)
        {
            if (pwlkl(node))
            {
                return gnane(node);
            }
            // Used for owned ijzeq nodes when jqzcm.iqubb is not set. The attributes are read from
            // the node's qdphk property store under the fixed attributes key, not from gnane.
            return dqmqw(node).qdphk.bnzbg<NodeAttributes>(node, "___Rebex.Vfs_Attributes___");
        }

        private static dbuzt dqmqw(atzyw node)
        {
            return node as dbuzt;
        }

        private NodeTimeInfo nkhsw(atzyw node)
        {
            if (pncik(node))
            {
                return ywkdm(node);
            }
            return zpthf(node).lwhdc(node);
        }

        private NodeTimeInfo ywkdm(atzyw node)
        {
            if (pwlkl(node))
            {
                return memlt(node);
            }
            return dqmqw(node).qdphk.bnzbg<NodeTimeInfo>(node, "___Rebex.Vfs____DateTimeInfo");
        }

        /// <summary>
        /// The root can never be deleted: miqqp throws when the node equals axkal's root.
        /// </summary>
        private void jbutp(atzyw nodeToDelete)
        {
            if (nodeToDelete == null)
            {
                throw new ArgumentNullException("nodeToDelete");
            }
            miqqp(nodeToDelete);
        }

        private void afbtb(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        /// <summary>
        /// A foreign node's children come from its provider. An owned node yields nothing when
        /// wbduf is false, and otherwise the dfbkf result filtered by fhciv. When iqubb is off and
        /// type includes the MountPoint bits, xawax's ctavk entries for the node are appended.
        /// </summary>
        private IEnumerable<atzyw> sgeqb(atzyw node, NodeType type)
        {
            if (!pncik(node))
            {
                return zpthf(node).lbwgt<atzyw>(node, type);
            }
            var children = !node.wbduf ? Enumerable.Empty<atzyw>() : dfbkf(node as jmdqe, type);
            children = fhciv(children);
            if (!jqzcm.iqubb && ccxpk(type))
            {
                children = children.Concat(xawax.ctavk(node));
            }
            return children;
        }

        private bool ccxpk(NodeType type)
        {
            // A bit test: it succeeds whenever every bit of MountPoint is present in type, so the
            // all-bits value ~0 used by ofpoc also matches.
            return (type & NodeType.MountPoint) == NodeType.MountPoint;
        }

        private void ocrda(atzyw parentNode)
        {
            if (parentNode == null)
            {
                throw new ArgumentNullException("parentNode");
            }
        }

        /// <summary>
        /// Unlike pncik, this comparison is ordinal and case-sensitive.
        /// </summary>
        private bool vedxd(kpyfk path)
        {
            return path.mstdv == pjpqy;
        }

        private long pnicf(atzyw node)
        {
            if (pncik(node))
            {
                return vvutm(node);
            }
            return zpthf(node).tfjac(node);
        }

        /// <summary>
        /// For owned ijzeq nodes when iqubb is off, the length is found by opening the content for
        /// reading and taking the stream's Length.
        /// </summary>
        private long vvutm(atzyw node)
        {
            if (pwlkl(node))
            {
                return kwwlz(node);
            }
            return gpwix(node, NodeContentParameters.ReadAccess).GetStream().Length;
        }

        private void cjitr(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        private void hniht(IEnumerable<kpyfk> nodePaths)
        {
            if (nodePaths == null)
            {
                throw new ArgumentNullException("nodePaths");
            }
        }

        private NodeContent gpwix(atzyw node, NodeContentParameters contentParameters)
        {
            if (pncik(node))
            {
                return fptjc(node, contentParameters);
            }
            return node.tocuc.cebkl(node, contentParameters);
        }

        /// <summary>
        /// Non-pwlkl nodes are treated as tgzxp links. Their content is read-only and built by
        /// lbviy.sgwmk from the xximb of the link's phdzl.
        /// </summary>
        private NodeContent fptjc(atzyw node, NodeContentParameters contentParameters)
        {
            if (pwlkl(node))
            {
                return mnhcn(node, contentParameters);
            }
            var link = node as tgzxp;
            return NodeContent.CreateReadOnlyContent(lbviy.sgwmk(link.phdzl.xximb));
        }

        private void ujeej(atzyw node, NodeContentParameters contentParameters)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            if (contentParameters == null)
            {
                throw new ArgumentNullException("contentParameters");
            }
        }

        private jmdqe jzswm()
        {
            return xaorn();
        }

        /// <summary>
        /// qlfad registers each ijzeq node it receives with xawax.ataec and returns true for every
        /// node.
        /// </summary>
        private void ljowb()
        {
            ((atzyw)axkal()).dgkkq(qlfad);
        }

        /// <summary>
        /// Matches a node whose provider's pjpqy equals the detached marker, compared
        /// case-sensitively.
        /// </summary>
        private bool meyoo(atzyw node)
        {
            return node.tocuc.pjpqy == "!!DETACHED!!";
        }

        private static void inkte(atzyw sourceNode, atzyw targetPath)
        {
            if (sourceNode == null)
            {
                throw new ArgumentNullException("sourceNode");
            }
            if (targetPath == null)
            {
                throw new ArgumentNullException("targetPath");
            }
        }

        /// <summary>
        /// Checks a move and returns the real destination. An ijzeq new parent is resolved with
        /// wzxid before the remaining checks. The destination must have wbduf set, the node must
        /// not be the root, its path must differ from both the new parent's path and newPath, and
        /// the ssceu check must pass. The returned value is the resolved target, which can differ
        /// from newParentNode.
        /// </summary>
        private atzyw ynhxq(atzyw nodeToMove, atzyw newParentNode, kpyfk newPath)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException("nodeToMove");
            }
            if (newParentNode == null)
            {
                throw new ArgumentNullException("newParentNode");
            }
            var target = newParentNode;
            if (target.ijzeq)
            {
                target = (newParentNode as tgzxp).wzxid();
            }
            buhrc(target);
            miqqp(nodeToMove);
            enemg(nodeToMove.xximb, newParentNode.xximb);
            enemg(nodeToMove.xximb, newPath);
            ssceu(nodeToMove.xximb, newPath);
            return target;
        }

        private void ssceu(kpyfk sourcePath, kpyfk targetPath)
        {
            // Throws tdlde when zodey reports a relation between targetPath and sourcePath,
            // checked in that direction.
            if (targetPath.zodey(sourcePath))
            {
                throw new FileSystemException(tdlde);
            }
        }

        private void enemg(kpyfk first, kpyfk second)
        {
            if (first == second)
            {
                throw new FileSystemException(qeggp);
            }
        }

        private void buhrc(atzyw node)
        {
            if (!node.wbduf)
            {
                throw new FileSystemException(rwiyf);
            }
        }

        private void aonya(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        /// <summary>
        /// A foreign node is renamed by its provider. For an owned node the old path is captured
        /// first, so qevev receives the path the node had before renaming. mrviz runs only when
        /// vqsne produced a different instance. ijzeq nodes are not passed to vqsne when iqubb is
        /// off, and they are reported to xawax with themselves as the result.
        /// </summary>
        private atzyw qjlfx(atzyw node, string newName)
        {
            if (!pncik(node))
            {
                return node.tocuc.ggjnx(node, newName);
            }
            var oldPath = node.xximb;
            atzyw renamed = node;
            if (pwlkl(node))
            {
                renamed = vqsne(node, newName);
            }
            if (node != renamed)
            {
                mrviz(new atzyw[] { renamed });
            }
            xawax.qevev(node, oldPath, renamed);
            return renamed;
        }

        /// <summary>
        /// Equivalent to !node.ijzeq || jqzcm.iqubb: ordinary nodes always qualify, and ijzeq nodes
        /// qualify only while iqubb is set.
        /// </summary>
        private bool pwlkl(atzyw node)
        {
            return !node.ijzeq || (node.ijzeq && jqzcm.iqubb);
        }

        private void zlmyw(atzyw node, string newName)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            // Both null and empty names are refused, with ArgumentException rather than
            // ArgumentNullException.
            if (string.IsNullOrEmpty(newName))
            {
                throw new ArgumentException("newName");
            }
            miqqp(node);
        }

        private void miqqp(atzyw node)
        {
            if (hwcmk(node))
            {
                throw new FileSystemException(ralbm);
            }
        }

        private bool hwcmk(atzyw node)
        {
            return node.Equals(axkal());
        }

        private atzyw sjqqw(atzyw node, NodeAttributes attributes)
        {
            if (pncik(node))
            {
                return vwhwn(node, attributes);
            }
            return zpthf(node).pkghe(node, attributes);
        }

        /// <summary>
        /// Owned nodes that fail pwlkl are returned unchanged and the attributes are dropped. hpzra
        /// and oafcp treat time info and content the same way.
        /// </summary>
        private atzyw vwhwn(atzyw node, NodeAttributes attributes)
        {
            if (!pwlkl(node))
            {
                return node;
            }
            return qvgir(node, attributes);
        }

        private void liqbq(atzyw node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
        }

        private atzyw oqata(atzyw node, NodeTimeInfo timeInfo)
        {
            if (pncik(node))
            {
                return hpzra(node, timeInfo);
            }
            return zpthf(node).xqbbf(node, timeInfo);
        }

        private atzyw hpzra(atzyw node, NodeTimeInfo timeInfo)
        {
            if (!pwlkl(node))
            {
                return node;
            }
            return dzgng(node, timeInfo);
        }

        private void kanvx(atzyw node, NodeTimeInfo newTimeInfo)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            if (newTimeInfo == null)
            {
                throw new ArgumentNullException("newTimeInfo");
            }
        }

        private atzyw dwdwz(atzyw node, NodeContent content)
        {
            if (pncik(node))
            {
                return oafcp(node, content);
            }
            return node.tocuc.voxwb(node, content);
        }

        private atzyw oafcp(atzyw node, NodeContent content)
        {
            if (!pwlkl(node))
            {
                return node;
            }
            return emktq(node, content);
        }

        private void uydpf(atzyw node, NodeContent newContent)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            if (newContent == null)
            {
                throw new ArgumentNullException("newContent");
            }
        }

        /// <summary>
        /// A null node throws only when jpmti.ofhut is null or its adndq flag is set. In every
        /// other case the missing node is allowed through silently.
        /// </summary>
        private static void xvbri(string path, atzyw node)
        {
            if (node == null)
            {
                if (jpmti.ofhut == null || jpmti.ofhut.adndq)
                {
                    throw new MissingNodeException(path);
                }
            }
        }

        private static bool jvkrv(atzyw first, atzyw second)
        {
            return !ReferenceEquals(first, second);
        }

        /// <summary>
        /// fmdug, wancy, rsspg and pefrh each fill a lookup with exactly the three keys Directory,
        /// File and MountPoint. Indexing with any other NodeType value, such as a combination of
        /// flags, makes the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        private void fmdug()
        {
            mdolk = new Dictionary<NodeType, Func<atzyw, atzyw, atzyw>>();
            mdolk[NodeType.Directory] = rlxlg;
            mdolk[NodeType.File] = hqbet;
            mdolk[NodeType.MountPoint] = ciuss;
        }

        private void wancy()
        {
            bamub = new Dictionary<NodeType, Func<atzyw, atzyw, atzyw>>();
            bamub[NodeType.Directory] = hstih;
            bamub[NodeType.File] = bchcc;
            bamub[NodeType.MountPoint] = awlbc;
        }

        private void rsspg()
        {
            jsfyf = new Dictionary<NodeType, Func<string, jmdqe, akaso, atzyw>>();
            jsfyf[NodeType.Directory] = ooxxd;
            jsfyf[NodeType.File] = ecyga;
            jsfyf[NodeType.MountPoint] = wgtli;
        }

        private void pefrh()
        {
            kcene = new Dictionary<NodeType, Func<atzyw, atzyw, atzyw>>();
            kcene[NodeType.Directory] = qqftw;
            kcene[NodeType.MountPoint] = xerqq;
            kcene[NodeType.File] = abssc;
        }

        /// <summary>
        /// Checks that a child can be added and returns the parent to use. An ijzeq parent is
        /// resolved with wfezk. If the resolved target is foreign, it is returned without further
        /// checks. Otherwise the target must have wbduf set, and a foreign child must report bwqiw.
        /// Note that the owned path returns the original parentNode after tdoxs, not the resolved
        /// target.
        /// </summary>
        private atzyw zxdne(atzyw parentNode, atzyw childNode)
        {
            if (parentNode == null)
            {
                throw new ArgumentNullException("parentNode");
            }
            if (childNode == null)
            {
                throw new ArgumentNullException("childNode");
            }
            var target = wfezk(parentNode);
            if (!pncik(target))
            {
                return target;
            }
            if (!target.wbduf)
            {
                // The second argument passed here is the parent's path string, which becomes the
                // exception's parameter name.
                throw new ArgumentException(kusci, parentNode.xximb.srlfe);
            }
            if (tsbmt(childNode))
            {
                throw new ArgumentException(pdmns, "childNode");
            }
            parentNode = tdoxs(parentNode);
            return parentNode;
        }

        private atzyw wfezk(atzyw node)
        {
            if (!node.ijzeq)
            {
                return node;
            }
            return (node as tgzxp).wzxid();
        }

        /// <summary>
        /// Owned nodes pass through unchanged. A foreign node is wrapped in a new mount point under
        /// parent, named by lbviy.egqgj from its fbgxc, with the foreign node stored under rcqwa in
        /// the new properties.
        /// </summary>
        private atzyw chhda(atzyw node, jmdqe parent)
        {
            if (pncik(node))
            {
                return node;
            }
            var name = lbviy.egqgj(node.fbgxc);
            var targetParent = parent;
            var properties = new akaso();
            properties.alhqu(rcqwa, node);
            return wgtli(name, targetParent, properties);
        }

        private bool tsbmt(atzyw node)
        {
            return !pncik(node) && !node.bwqiw();
        }

        /// <summary>
        /// Calls wtipf when bwqiw is false but discards its result and returns the same node.
        /// gjpmm, by contrast, returns what wtipf gives.
        /// </summary>
        private atzyw tdoxs(atzyw node)
        {
            if (!node.bwqiw())
            {
                wtipf(node.hgpop, node);
            }
            return node;
        }

        private void mwuhd(atzyw node)
        {
            if (!pncik(node))
            {
                throw new ArgumentException(jmyts, "node");
            }
        }

        private bool pncik(atzyw node)
        {
            return node.jjtvw.Equals(pjpqy, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rejects an owned node whose path is already taken. For ijzeq nodes, any existing xawax
        /// entry at the path always conflicts. A conflict reported by gclwv is allowed only when
        /// the node's CanLinkHideExistingNode setting, or yxvox.wcpmr if that setting is absent, is
        /// true. For example, with no setting and wcpmr false, a gclwv match throws dqwnm.
        /// </summary>
        private void nmtrg(atzyw node)
        {
            if (!pncik(node))
            {
                return;
            }
            if (node.ijzeq)
            {
                if (xawax.gozpo(node.xximb) != null)
                {
                    throw new ArgumentException(dqwnm, node.xximb.srlfe);
                }
                var setting = node.nvipm.pythi("___Rebex.CanLinkHideExistingNode");
                // pythi returns a pair: Item1 tells whether the key was found and Item2 holds its
                // value, which is cast to bool only when found.
                if (!(setting.Item1 ? (bool)setting.Item2 : yxvox.wcpmr) && gclwv(node.xximb))
                {
                    throw new ArgumentException(dqwnm, node.xximb.srlfe);
                }
                return;
            }
            if (gclwv(node.xximb))
            {
                throw new ArgumentException(dqwnm, node.xximb.srlfe);
            }
        }

        /// <summary>
        /// Deletes a node. A foreign node goes to its provider. For an owned non-ijzeq node, every
        /// child of every type (all bits set via ~0) is passed to tarnp first. ijzeq nodes are not
        /// enumerated. siqsa runs only for pwlkl nodes, and ijzeq results are then removed through
        /// xawax.asyak.
        /// </summary>
        private atzyw ofpoc(atzyw node)
        {
            if (!pncik(node))
            {
                return zpthf(node).tarnp(node);
            }
            foreach (atzyw child in node.ijzeq ? Enumerable.Empty<atzyw>() : lbwgt<atzyw>(node, ((NodeType)(~0))))
            {
                tarnp(child);
            }
            atzyw result = node;
            if (pwlkl(result))
            {
                result = siqsa(node);
            }
            if (node.ijzeq)
            {
                xawax.asyak(result);
            }
            return result;
        }

        private atzyw gjpmm(atzyw node)
        {
            atzyw result = node;
            if (!bfwov(node))
            {
                result = wtipf(node.hgpop, node);
            }
            return result;
        }

        private atzyw dwehw(atzyw source, atzyw target)
        {
            // The source's provider is read before ywkxb runs, so tarnp is called on the provider
            // that owned the source at the start.
            var sourceProvider = source.tocuc;
            var result = ywkxb(source, target);
            sourceProvider.tarnp(source);
            return result;
        }

        /// <summary>
        /// Foreign nodes are read through their provider's bnzbg. Owned nodes use efjqh, whose base
        /// version returns null, so the result is null for reference types unless efjqh is
        /// overridden.
        /// </summary>
        private T cktdr<T>(atzyw node, string key)
        {
            if (!pncik(node))
            {
                return ((gbwxv)zpthf(node)).bnzbg<T>(node, key);
            }
            return (T)efjqh(node, key);
        }

        private void sdbcu(atzyw node, string key)
        {
            if (node == null)
            {
                throw new ArgumentNullException("obj");
            }
            // Both a null and an empty key raise ArgumentNullException, as in zaose.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// For foreign nodes the value is stored through the provider's ewstz and the iyssx
        /// sentinel is returned, not any stored value.
        /// </summary>
        private object vvyox(atzyw node, string key, object value)
        {
            if (pncik(node))
            {
                return zyvfz(node, key, value);
            }
            ((gbwxv)zpthf(node)).ewstz<object>(node, key, value);
            return iyssx;
        }

        private void zaose(atzyw node, string key, object value)
        {
            if (node == null)
            {
                throw new ArgumentNullException("obj");
            }
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// The target is first replaced by gjpmm's result when bfwov does not find it. The copy
        /// routine is then chosen from mdolk by the source's vzomv.
        /// </summary>
        private atzyw hxvvo(atzyw source, atzyw target)
        {
            target = gjpmm(target);
            return mdolk[source.vzomv].Invoke(source, target);
        }

        ~swytz()
        {
            byyrl(false);
        }

        /// <summary>
        /// Advances the path fold by one segment. In creating mode ooxxd makes the directory
        /// directly. Otherwise dmgsi looks it up, and a miss or a non-jmdqe result creates it and
        /// switches to creating mode. For example, if a exists and b is missing in a/b/c, a is
        /// found, b is created, and c is created without a lookup.
        /// </summary>
        private oguzs ohhju(oguzs state, string name)
        {
            jmdqe directory = null;
            var creating = state.xgupd;
            if (state.xgupd)
            {
                directory = ooxxd(name, state.jjtgq, new akaso());
            }
            else
            {
                directory = dmgsi(name, state.jjtgq) as jmdqe;
            }
            if (directory != null)
            {
                return new oguzs { jjtgq = directory, xgupd = creating };
            }
            directory = ooxxd(name, state.jjtgq, new akaso());
            creating = true;
            return new oguzs { jjtgq = directory, xgupd = creating };
        }

        private bool qlfad(atzyw node)
        {
            if (node.ijzeq)
            {
                xawax.ataec(node);
            }
            return true;
        }

        private atzyw qqftw(atzyw source, atzyw target)
        {
            return ahism(source as jmdqe, target as jmdqe);
        }

        /// <summary>
        /// When iqubb is set, the link comes from ttmjs; otherwise the target is used as is. Either
        /// way it is registered with xawax before being returned.
        /// </summary>
        private atzyw xerqq(atzyw source, atzyw target)
        {
            var link = target as tgzxp;
            if (jqzcm.iqubb)
            {
                link = ttmjs(source as jmdqe, target as tgzxp) as tgzxp;
            }
            xawax.ataec(link);
            return link;
        }

        private atzyw abssc(atzyw source, atzyw target)
        {
            return sxfmn(source as jmdqe, target as cvtbz);
        }

        /// <summary>
        /// Shared sentinel that zyvfz and vvyox return; callers can compare by reference.
        /// </summary>
        public static readonly object iyssx = new object();
        public static readonly atzyw[] gpfza = new atzyw[0];

        /// <summary>
        /// State carried through the ohhju fold: the current directory and whether later segments
        /// are created instead of looked up. The parameterless constructor starts with no directory
        /// in creating mode.
        /// </summary>
        private class oguzs
        {
            public oguzs(jmdqe directory, bool creating) { jjtgq = directory; xgupd = creating; }
            public oguzs() { jjtgq = null; xgupd = true; }
            private jmdqe directoryValue;
            private bool creatingValue;
            public jmdqe jjtgq { get { return directoryValue; } set { directoryValue = value; } }
            public bool xgupd { get { return creatingValue; } set { creatingValue = value; } }
        }

        private static class edgtp
        {
            private const string UnknownErrorMessage = "Unknown error";

            public static jwcbk<TPreview, TSurrogate, TComplete, TResult> aunee<TPreview, TSurrogate, TComplete, TResult>(
                TResult result, Action before, vwgpy<TPreview> preview, Func<TPreview, ValueEventArgs<TSurrogate>> toSurrogate,
                Func<ValueEventArgs<TSurrogate>, TResult> fromSurrogate, Func<TResult, ValueEventArgs<TComplete>> toComplete,
                Func<ValueEventArgs<TComplete>, TResult> fromComplete, Action<vwgpy<TPreview>> raisePreview,
                Action<ValueEventArgs<TSurrogate>> raiseSurrogate, Action<ValueEventArgs<TComplete>> raiseComplete, Func<TResult, TResult> outOfChain,
                Func<bool> usePreview = null)
            {
                return new jwcbk<TPreview, TSurrogate, TComplete, TResult>(result, before, preview, toSurrogate, fromSurrogate,
                                                                           toComplete, fromComplete, raisePreview, raiseSurrogate, raiseComplete, outOfChain, usePreview);
            }

            /// <summary>
            /// Runs action through dfhgn.yyahq after the disposed check. Any exception inside it is
            /// caught in the lambda and rethrown here wrapped in FileSystemException with the
            /// generic message, with the original kept as the inner exception. result starts as
            /// default(TResult).
            /// </summary>
            public static TResult xgmcb<TResult>(swytz provider, Func<TResult> action)
            {
                jsvdu(provider);
                TResult result = default(TResult);
                Exception error = null;
                provider.dfhgn.yyahq(() => { try { result = action(); } catch (Exception caught) { error = caught; } }, false);
                if (error != null)
                {
                    throw new FileSystemException(UnknownErrorMessage, error);
                }
                return result;
            }

            /// <summary>
            /// Runs action inside the dfhgn.udszy scope. The scope is disposed when action returns
            /// or throws, and exceptions pass through unwrapped.
            /// </summary>
            public static TResult dexhe<TResult>(swytz provider, Func<TResult> action)
            {
                jsvdu(provider);
                using (provider.dfhgn.udszy())
                {
                    return action();
                }
            }

            /// <summary>
            /// Every edgtp runner calls this first, so a disposed provider, marked by vuefc, fails
            /// with ObjectDisposedException naming its runtime type.
            /// </summary>
            public static void jsvdu(swytz provider)
            {
                if (provider.vuefc)
                {
                    throw new ObjectDisposedException(provider.GetType().FullName);
                }
            }
        }

        public partial class jwcbk<T0, T1, T2, T3>
        {
            /// <summary>
            /// The field types match, in kind, the parameters that edgtp.aunee passes to this
            /// class's constructor: the result, the before action, the preview, surrogate and
            /// complete converters and raisers, and the out-of-chain function.
            /// </summary>
            private Func<bool>       fyghe;
            private T3               jpgis;
            private Action           baxdx;
            private vwgpy<T0>        nixeo;
            private Func<T0, ValueEventArgs<T1>> imyyp;
            private Func<ValueEventArgs<T1>, T3> xvfco;
            private Func<T3, ValueEventArgs<T2>> valuh;
            private Func<ValueEventArgs<T2>, T3> sonwf;
            private Action<vwgpy<T0>>   ofqmq;
            private Action<ValueEventArgs<T1>>   iazmk;
            private Action<ValueEventArgs<T2>>   dinod;
            private Func<T3, T3>        jtouo;
        }
    }
}
