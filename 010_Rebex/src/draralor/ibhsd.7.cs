/*
 * Holds argument checks and internal routing for an abstract virtual file system provider built on
 * Rebex.IO.FileSystem node types. A node counts as owned by this provider when cafbn matches its
 * qdjpc to lcjlf. Owned nodes are handled here, and other nodes are forwarded to the provider that
 * fvths or the node's ceqlv returns. Four dictionaries map Directory, File and Link to per-type
 * delegates, and many small static helpers wrap a node in knoka or unwrap a value from knoka
 * tuples, matching the delegate shapes that bktym stores. The nested mgbju checks for disposal and
 * then runs a delegate either through the agxiy dispatcher or under its lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace draralor
{
#pragma warning disable 0659

    #region Runtime libraries

    /// <summary>
    /// Base class for virtual file system providers.
    /// </summary>
    internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
    {
        /// <summary>
        /// Marker value returned when a property was stored by another provider.
        /// </summary>
        public static readonly object rbnnz = new object();

        /// <summary>
        /// Empty array of nodes.
        /// </summary>
        public static readonly mjaeq[] ephhw = new mjaeq[0];

        #region Core internal logic

        #region Aux methods

        /// <summary>
        /// Only validates its arguments: a null node or null newTimeInfo throws
        /// ArgumentNullException naming that parameter, and nothing else happens.
        /// </summary>
        private void eplgq(mjaeq node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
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

        /// <summary>
        /// Routes a content change. An owned node goes through ufbtz, while a foreign node is
        /// handed to its own provider's qrwne with the same two arguments, so the result comes from
        /// that provider.
        /// </summary>
        private mjaeq kqjgl(mjaeq node, Rebex.IO.FileSystem.NodeContent newContent)
        {
            if (cafbn(node))
            {
                return ufbtz(node, newContent);
            }
            return node.ceqlv.qrwne(node, newContent);
        }

        /// <summary>
        /// When ltzgy reports false, the node is returned unchanged and newContent is ignored;
        /// otherwise yctsd builds the node that is returned.
        /// </summary>
        private mjaeq ufbtz(mjaeq node, Rebex.IO.FileSystem.NodeContent newContent)
        {
            if (ltzgy(node) == false)
            {
                return node;
            }
            return yctsd(node, newContent);
        }

        /// <summary>
        /// Pure validation with no side effects, throwing ArgumentNullException for a null node or
        /// null newContent.
        /// </summary>
        private void sfsxm(mjaeq node, Rebex.IO.FileSystem.NodeContent newContent)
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
        /// A null node throws MissingNodeException for path unless zhqly.phovo exists and its xaxml
        /// is false, which is the only case where a missing node is let through silently.
        /// </summary>
        private static void gkuhc(string path, mjaeq node)
        {
            if (node == null && (zhqly.phovo == null || zhqly.phovo.xaxml))
            {
                throw new MissingNodeException(path);
            }
        }

        /// <summary>
        /// Compares identity rather than Equals, so two distinct but equal nodes give true and two
        /// nulls give false.
        /// </summary>
        private static bool nyzzq(mjaeq first, mjaeq second)
        {
            return !ReferenceEquals(first, second);
        }

        #endregion

        #region Per node type delegate tables

        /// <summary>
        /// Rebuilds sbzfm on each call, replacing any earlier table. Only Directory, File and Link
        /// are keys, so jnfqh on a node of any other ghuit value throws KeyNotFoundException.
        /// </summary>
        private void oxjgi()
        {
            sbzfm = new Dictionary<Rebex.IO.FileSystem.NodeType, Func<mjaeq, mjaeq, mjaeq>>();
            sbzfm[Rebex.IO.FileSystem.NodeType.Directory] = cyaig;
            sbzfm[Rebex.IO.FileSystem.NodeType.File] = enbkj;
            sbzfm[Rebex.IO.FileSystem.NodeType.Link] = psdsu;
        }

        /// <summary>
        /// Fills otozv with one delegate per node type, with the same two-node signature and the
        /// same three keys as sbzfm.
        /// </summary>
        private void jgyuj()
        {
            otozv = new Dictionary<Rebex.IO.FileSystem.NodeType, Func<mjaeq, mjaeq, mjaeq>>();
            otozv[Rebex.IO.FileSystem.NodeType.Directory] = mudxt;
            otozv[Rebex.IO.FileSystem.NodeType.File] = jsiha;
            otozv[Rebex.IO.FileSystem.NodeType.Link] = quywk;
        }

        /// <summary>
        /// gsute maps a node type to a creation delegate that takes a name, a parent directory and
        /// a property bag; hrazi calls trqzn, the Directory entry, directly.
        /// </summary>
        private void ksawg()
        {
            gsute = new Dictionary<Rebex.IO.FileSystem.NodeType, Func<string, arifr, rppwj, mjaeq>>();
            gsute[Rebex.IO.FileSystem.NodeType.Directory] = trqzn;
            gsute[Rebex.IO.FileSystem.NodeType.File] = gunyl;
            gsute[Rebex.IO.FileSystem.NodeType.Link] = oaadk;
        }

        /// <summary>
        /// rsptc dispatches attaching a child to a parent by type; the order the keys are inserted
        /// in has no effect on lookup.
        /// </summary>
        private void flyux()
        {
            rsptc = new Dictionary<Rebex.IO.FileSystem.NodeType, Func<mjaeq, mjaeq, mjaeq>>();
            rsptc[Rebex.IO.FileSystem.NodeType.Directory] = fqayi;
            rsptc[Rebex.IO.FileSystem.NodeType.Link] = expfo;
            rsptc[Rebex.IO.FileSystem.NodeType.File] = xfvzv;
        }

        #endregion

        #region Target methods logic enhancements

        /// <summary>
        /// Checks both nodes, then resolves a link parent through tvdec. A resolved parent that is
        /// not owned here is returned without any further checks. An owned parent with wzqer false
        /// throws with parentNode.uspbh.xicbo as the parameter name, and a foreign child whose
        /// nvgon is false is rejected.
        /// </summary>
        private mjaeq cfwsk(mjaeq parentNode, mjaeq childNode)
        {
            if (parentNode == null)
            {
                throw new ArgumentNullException("parentNode");
            }
            if (childNode == null)
            {
                throw new ArgumentNullException("childNode");
            }

            var resolvedParent = tvdec(parentNode);
            if (cafbn(resolvedParent) == false)
            {
                return resolvedParent;
            }
            if (resolvedParent.wzqer == false)
            {
                throw new ArgumentException(oignu, parentNode.uspbh.xicbo);
            }
            if (wwvlp(childNode))
            {
                throw new ArgumentException(eufns, "childNode");
            }

            // mhxnb is called for its side effect on the original parent; the value returned is
            // still the resolved parent, not this reassigned parameter.
            parentNode = mhxnb(parentNode);
            return resolvedParent;
        }

        /// <summary>
        /// Non-link nodes are returned as they are. A node with lshrr set must be an xupth, because
        /// otherwise the cast yields null and the nszct call throws NullReferenceException.
        /// </summary>
        private mjaeq tvdec(mjaeq node)
        {
            if (node.lshrr == false)
            {
                return node;
            }
            var link = node as xupth;
            return link.nszct();
        }

        /// <summary>
        /// An owned target is returned unchanged. For a foreign target, a link is created under
        /// parent through oaadk, named from upmen.rsogi of target.fdaag, with the target stored in
        /// its properties under qhhkf.
        /// </summary>
        private mjaeq mrjqx(mjaeq target, arifr parent)
        {
            if (cafbn(target))
            {
                return target;
            }

            var self = this;
            var properties = new rppwj();
            properties.bgzpm(qhhkf, target);
            return self.oaadk(upmen.rsogi(target.fdaag), parent, properties);
        }

        /// <summary>
        /// True only for a node from another provider whose nvgon is false; an owned node never
        /// matches.
        /// </summary>
        private bool wwvlp(mjaeq node)
        {
            return cafbn(node) == false && !node.nvgon();
        }

        /// <summary>
        /// For a node whose nvgon is false, fvsyz is called with its ztjlc and the node, and its
        /// result is discarded; the same node instance is always returned.
        /// </summary>
        private mjaeq mhxnb(mjaeq node)
        {
            if (!node.nvgon())
            {
                fvsyz(node.ztjlc, node);
            }
            return node;
        }

        /// <summary>
        /// Guard that rejects any node not owned by this provider, using fzbjb as the message.
        /// </summary>
        private void okxbx(mjaeq node)
        {
            if (cafbn(node) == false)
            {
                throw new ArgumentException(fzbjb, "node");
            }
        }

        /// <summary>
        /// Ownership test by ordinal comparison that ignores case, so "Abc" and "ABC" match. A node
        /// with a null qdjpc throws NullReferenceException here.
        /// </summary>
        private bool cafbn(mjaeq node)
        {
            return node.qdjpc.Equals(lcjlf, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Foreign nodes pass without checks; an owned node throws only when nvocv reports true for
        /// its uspbh.
        /// </summary>
        private void jaqvp(mjaeq node)
        {
            if (cafbn(node) == false)
            {
                return;
            }
            if (nvocv(node.uspbh) == true)
            {
                throw new ArgumentException(trftw, node.uspbh.xicbo);
            }
        }

        /// <summary>
        /// A foreign node is removed by its own provider. For an owned node, every child of every
        /// type is removed first, then hvyky may replace the node when ltzgy is true, and links are
        /// finally passed to oohbs.evjxs.
        /// </summary>
        private mjaeq ocusx(mjaeq node)
        {
            if (cafbn(node) == false)
            {
                return fvths(node).zlays(node);
            }

            foreach (var child in mrfpq<mjaeq>(node, Rebex.IO.FileSystem.NodeType.All))
            {
                zlays(child);
            }

            var result = node;
            if (ltzgy(result))
            {
                result = hvyky(node);
            }
            if (node.lshrr)
            {
                oohbs.evjxs(result);
            }
            return result;
        }

        /// <summary>
        /// Leaves the node as is when whecn holds; otherwise returns whatever fvsyz yields for the
        /// node's ztjlc and the node.
        /// </summary>
        private mjaeq tjkzj(mjaeq node)
        {
            if (whecn(node))
            {
                return node;
            }
            return fvsyz(node.ztjlc, node);
        }

        /// <summary>
        /// The source's provider is read before jfksa runs, so the later zlays goes to the provider
        /// the source had at the start even if jfksa changes that.
        /// </summary>
        private mjaeq ipmel(mjaeq source, mjaeq target)
        {
            var provider = source.ceqlv;
            mjaeq result = jfksa(source, target);
            provider.zlays(source);
            return result;
        }

        /// <summary>
        /// A foreign node's value is read through the frrxi interface of its provider. An owned
        /// node's value comes from truyn and is cast to T, so a stored value of another type throws
        /// InvalidCastException, and a null value with a value-type T throws
        /// NullReferenceException.
        /// </summary>
        private T vhirw<T>(mjaeq node, string key)
        {
            if (cafbn(node) == false)
            {
                return ((frrxi)fvths(node)).nvsmb<T>(node, key);
            }
            return (T)truyn(node, key);
        }

        /// <summary>
        /// Validation only; an empty key throws ArgumentNullException as well, not
        /// ArgumentException.
        /// </summary>
        private void jybhz(mjaeq obj, string key)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// An owned node returns ipmxb's result. For a foreign node the value is written through
        /// its provider's qudog and the shared rbnnz marker is returned, so callers must test for
        /// it with reference equality.
        /// </summary>
        private object mlhco(mjaeq obj, string key, object value)
        {
            if (cafbn(obj) == true)
            {
                return ipmxb(obj, key, value);
            }
            ((frrxi)fvths(obj)).qudog<object>(obj, key, value);
            return rbnnz;
        }

        /// <summary>
        /// Same checks as jybhz; value itself may be null.
        /// </summary>
        private void wfawb(mjaeq obj, string key, object value)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// The target is normalized through tjkzj first, and the operation is then chosen by the
        /// source node's ghuit from sbzfm.
        /// </summary>
        private mjaeq jnfqh(mjaeq node, mjaeq target)
        {
            target = tjkzj(target);
            var self = sbzfm[node.ghuit];
            return self(node, target);
        }

        /// <summary>
        /// Runs when the garbage collector finalizes an instance and calls kdsvv with false.
        /// </summary>
        ~ibhsd()
        {
            kdsvv(false);
        }

        #region Enhancer aux

        /// <summary>
        /// Wrap and unwrap pairs like this one match the surrogate and complete delegate shapes of
        /// bktym: one puts a node into knoka, and the other reads knoka.Value back as the result.
        /// </summary>
        private static knoka<mjaeq> fzxro(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        /// <summary>
        /// Returns whatever Value holds when it is called, not necessarily the node that was
        /// wrapped earlier.
        /// </summary>
        private static mjaeq mnbqs(knoka<mjaeq> args)
        {
            return args.Value;
        }

        private static knoka<mjaeq> bszzf(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq qansk(knoka<mjaeq> args)
        {
            return args.Value;
        }

        private static knoka<mjaeq> ibhln(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq dpqcb(knoka<mjaeq> args)
        {
            return args.Value;
        }

        private static knoka<mjaeq> icskq(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq jaktn(knoka<mjaeq> args)
        {
            return args.Value;
        }

        /// <summary>
        /// Takes only the bool from the node and flag tuple; the node in Item1 is ignored.
        /// </summary>
        private static bool zjqkm(knoka<Tuple<mjaeq, bool>> args)
        {
            return args.Value.Item2;
        }

        private static bool egaql(knoka<Tuple<mjaeq, bool>> args)
        {
            return args.Value.Item2;
        }

        /// <summary>
        /// TNode only constrains the call and is not used in the body; the enumerable in Item3 is
        /// returned without being enumerated or copied.
        /// </summary>
        private static IEnumerable<mjaeq> jzmgy<TNode>(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, IEnumerable<mjaeq>>> args)
            where TNode : class, mjaeq
        {
            return args.Value.Item3;
        }

        private static IEnumerable<mjaeq> dslel<TNode>(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, IEnumerable<mjaeq>>> args)
            where TNode : class, mjaeq
        {
            return args.Value.Item3;
        }

        /// <summary>
        /// Empty action for places where a delegate is required but no initialization is needed.
        /// </summary>
        private static void xwypj()
        {
        }

        /// <summary>
        /// Picks the node out of a tuple that pairs it with a dxtkw.
        /// </summary>
        private static mjaeq yzoiw(knoka<Tuple<dxtkw, mjaeq>> args)
        {
            return args.Value.Item2;
        }

        private static mjaeq pqufl(knoka<Tuple<dxtkw, mjaeq>> args)
        {
            return args.Value.Item2;
        }

        /// <summary>
        /// Returns the long carried in Item2, ignoring the node.
        /// </summary>
        private static long zlxyj(knoka<Tuple<mjaeq, long>> args)
        {
            return args.Value.Item2;
        }

        private static long woars(knoka<Tuple<mjaeq, long>> args)
        {
            return args.Value.Item2;
        }

        private static Rebex.IO.FileSystem.NodeAttributes iqmlm(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> args)
        {
            return args.Value.Item2;
        }

        private static Rebex.IO.FileSystem.NodeAttributes rogiq(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> args)
        {
            return args.Value.Item2;
        }

        private static Rebex.IO.FileSystem.NodeTimeInfo ckaao(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> args)
        {
            return args.Value.Item2;
        }

        private static Rebex.IO.FileSystem.NodeTimeInfo essuv(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> args)
        {
            return args.Value.Item2;
        }

        /// <summary>
        /// Returns only the node sequence; the dxtkw sequence in Item1 is dropped.
        /// </summary>
        private static IEnumerable<mjaeq> sfhuz(knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>> args)
        {
            return args.Value.Item2;
        }

        private static IEnumerable<mjaeq> svnuo(knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>> args)
        {
            return args.Value.Item2;
        }

        /// <summary>
        /// Extracts the NodeContent result, the third item, and ignores the node and the content
        /// parameters.
        /// </summary>
        private static Rebex.IO.FileSystem.NodeContent iwhxb(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> args)
        {
            return args.Value.Item3;
        }

        private static Rebex.IO.FileSystem.NodeContent indve(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> args)
        {
            return args.Value.Item3;
        }

        /// <summary>
        /// Second no-op action, equivalent to xwypj.
        /// </summary>
        private static void bklpi()
        {
        }

        private static arifr okwkf(knoka<arifr> args)
        {
            return args.Value;
        }

        private static knoka<arifr> ewfwz(arifr directory)
        {
            return new knoka<arifr>(directory);
        }

        private static arifr cirmu(knoka<arifr> args)
        {
            return args.Value;
        }

        /// <summary>
        /// The directory argument is ignored; the result always comes from jegus.
        /// </summary>
        private arifr wblth(arifr directory)
        {
            return jegus();
        }

        /// <summary>
        /// Returns Item2 of the node pair, while qpwpu, iycpk and paqcr return Item1.
        /// </summary>
        private static mjaeq gdczf(knoka<Tuple<mjaeq, mjaeq>> args)
        {
            return args.Value.Item2;
        }

        private static mjaeq qpwpu(knoka<Tuple<mjaeq, mjaeq>> args)
        {
            return args.Value.Item1;
        }

        /// <summary>
        /// Returns the first of the two nodes that follow the dxtkw in the triple.
        /// </summary>
        private static mjaeq itsml(knoka<Tuple<dxtkw, mjaeq, mjaeq>> args)
        {
            return args.Value.Item2;
        }

        private static mjaeq iycpk(knoka<Tuple<mjaeq, mjaeq>> args)
        {
            return args.Value.Item1;
        }

        private static dxtkw lqkyy(knoka<Tuple<mjaeq, dxtkw>> args)
        {
            return args.Value.Item2;
        }

        private static dxtkw awqbi(knoka<Tuple<mjaeq, dxtkw>> args)
        {
            return args.Value.Item2;
        }

        /// <summary>
        /// Wraps a name and node pair; khxfo later unwraps only the node from it.
        /// </summary>
        private static knoka<Tuple<string, mjaeq>> zyshb(Tuple<string, mjaeq> item)
        {
            return new knoka<Tuple<string, mjaeq>>(item);
        }

        private static mjaeq khxfo(knoka<Tuple<string, mjaeq>> args)
        {
            return args.Value.Item2;
        }

        private static mjaeq paqcr(knoka<Tuple<mjaeq, mjaeq>> args)
        {
            return args.Value.Item1;
        }

        private static mjaeq iqeal(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> args)
        {
            return args.Value.Item1;
        }

        private static knoka<mjaeq> xzwiw(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq qseaf(knoka<mjaeq> args)
        {
            return args.Value;
        }

        private static mjaeq tyugu(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> args)
        {
            return args.Value.Item1;
        }

        private static knoka<mjaeq> jblka(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq abxav(knoka<mjaeq> args)
        {
            return args.Value;
        }

        private static mjaeq kaigq(knoka<Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>> args)
        {
            return args.Value.Item1;
        }

        private static knoka<mjaeq> jrppl(mjaeq node)
        {
            return new knoka<mjaeq>(node);
        }

        private static mjaeq acjkl(knoka<mjaeq> args)
        {
            return args.Value;
        }

        /// <summary>
        /// T is not used; Item3, the raw value of the node, key and value triple, is returned as
        /// object.
        /// </summary>
        private static object rcwzu<T>(knoka<Tuple<mjaeq, string, object>> args)
        {
            return args.Value.Item3;
        }

        private static object rfjhi<T>(knoka<Tuple<mjaeq, string, object>> args)
        {
            return args.Value.Item3;
        }

        /// <summary>
        /// Calls zszdc on a node already known to be a pyjhy.
        /// </summary>
        private static void hetak(pyjhy node)
        {
            node.zszdc();
        }

        /// <summary>
        /// Same call as hetak for a target of any type: targets that are not pyjhy are skipped. The
        /// loop body runs at most once and acts only as a breakable block.
        /// </summary>
        private static void wcwnl(mjaeq target)
        {
            var node = target as pyjhy;
            while (true)
            {
                if (node == null)
                {
                    break;
                }

                node.zszdc();
                break;
            }
        }

        /// <summary>
        /// Calls xjkwu on the given pyjhy node.
        /// </summary>
        private static void qkxkv(pyjhy node)
        {
            node.xjkwu();
        }

        private static arifr cifvu(plpjq state)
        {
            return state.urbrt;
        }

        /// <summary>
        /// Advances a path walk by one directory name. Once the walk is in a temporary directory, a
        /// child is created with trqzn without any lookup. Otherwise rdxsv looks the name up, and a
        /// hit that is an arifr is kept with isTmp false, while a miss or a non-directory node
        /// leads to creating the child and marking it temporary. For "a/b" where only "a" exists,
        /// "a" is found and "b" is created, and later names are created as well.
        /// </summary>
        private plpjq hrazi(plpjq state, string name)
        {
            while (true)
            {
                arifr directory;
                bool isTmp = state.vlbvw;
                if (state.vlbvw)
                {
                    directory = trqzn(name, state.urbrt, new rppwj());
                }
                else
                {
                    directory = rdxsv(name, state.urbrt) as arifr;
                }
                if (directory != null)
                {
                    return new plpjq(directory, isTmp);
                }

                directory = trqzn(name, state.urbrt, new rppwj());
                isTmp = true;
                return new plpjq(directory, isTmp);
            }
        }

        #endregion

        #endregion

        #region Target methods delegates

        /// <summary>
        /// Always returns true; only links are passed to oohbs.evjxs first.
        /// </summary>
        private bool yexfe(mjaeq node)
        {
            if (node.lshrr)
            {
                oohbs.evjxs(node);
            }
            return true;
        }

        /// <summary>
        /// Casts both nodes to arifr; a node of another type reaches ajoyk as null.
        /// </summary>
        private mjaeq fqayi(mjaeq parent, mjaeq child)
        {
            return ajoyk(parent as arifr, child as arifr);
        }

        /// <summary>
        /// The child link is kept as is unless trwra.snkzm is set, in which case qoknh's result
        /// replaces it. Either way the final link is passed to oohbs.wzagh before it is returned.
        /// </summary>
        private mjaeq expfo(mjaeq parent, mjaeq child)
        {
            var result = child as xupth;
            if (trwra.snkzm)
            {
                result = qoknh(parent as arifr, child as xupth) as xupth;
            }
            oohbs.wzagh(result);

            return result;
        }

        /// <summary>
        /// Attaches a file: the parent is cast to arifr and the child to xnque, and arguments of
        /// other types arrive as null.
        /// </summary>
        private mjaeq xfvzv(mjaeq parent, mjaeq child)
        {
            return koizj(parent as arifr, child as xnque);
        }

        #endregion

        #endregion

        /// <summary>
        /// Cursor for hrazi that pairs the current directory with whether it was created during the
        /// walk. The parameterless form starts with a null directory marked temporary.
        /// </summary>
        private class plpjq
        {
            private arifr zudsv;
            private bool nibby;

            public plpjq(arifr directory, bool isTemporaryDirectory)
            {
                urbrt = directory;
                vlbvw = isTemporaryDirectory;
            }

            public plpjq()
            {
                urbrt = null;
                vlbvw = true;
            }

            public arifr urbrt
            {
                get { return zudsv; }
                set { zudsv = value; }
            }

            public bool vlbvw
            {
                get { return nibby; }
                set { nibby = value; }
            }
        }
    }

    #endregion

    #region Helper, runtime classes

    internal abstract partial class ibhsd
    {
        /// <summary>
        /// Helper methods for synchronized execution of provider operations.
        /// </summary>
        private static class mgbju
        {
            /// <summary>
            /// Message for the FileSystemException that oealv raises; the real cause is kept as its
            /// inner exception.
            /// </summary>
            private const string ihuss = "Unknown error";

            /// <summary>
            /// A generic static method lets the compiler infer the four type arguments from the
            /// delegates passed in, which the bktym constructor cannot do.
            /// </summary>
            public static bktym<TPreview, TSurrogate, TComplete, TResult> tyhbb<TPreview, TSurrogate, TComplete, TResult>(
                TResult initialValue
                , Action initAction
                , oljsd<TPreview> previewArgs
                , Func<TPreview, knoka<TSurrogate>> surrogateProvider
                , Func<knoka<TSurrogate>, TResult> resultFromSurrogateProvider
                , Func<TResult, knoka<TComplete>> completeProvider
                , Func<knoka<TComplete>, TResult> resultFromCompleteProvider
                , Action<oljsd<TPreview>> previewEventInvoker
                , Action<knoka<TSurrogate>> surrogateEventInvoker
                , Action<knoka<TComplete>> completeEventInvoker
                , Func<TResult, TResult> resultProvider
                , Func<bool> needCriticalContext = null)
            {
                return new bktym<TPreview, TSurrogate, TComplete, TResult>(initialValue, initAction, previewArgs,
                    surrogateProvider, resultFromSurrogateProvider, completeProvider, resultFromCompleteProvider,
                    previewEventInvoker, surrogateEventInvoker, completeEventInvoker, resultProvider,
                    needCriticalContext);
            }

            /// <summary>
            /// Executes method through the provider's dispatcher and rethrows its failure.
            /// </summary>
            /// <param name="provider">Core engine instance.</param>
            /// <param name="method">Method to be executed.</param>
            /// <typeparam name="TResult">Result type.</typeparam>
            /// <returns>Method result.</returns>
            public static TResult oealv<TResult>(ibhsd provider, Func<TResult> method)
            {
                // The disposal check runs before the dispatcher is touched, so a disposed provider
                // throws ObjectDisposedException without queuing anything.
                iizll(provider);
                var self = provider.agxiy;

                TResult result = default(TResult);
                Exception error = null;

                // The lambda catches every exception so it does not escape through the dispatcher;
                // result and error are read after yufsq returns, which relies on the action having
                // run by then.
                Action action = () =>
                {
                    try
                    {
                        result = method();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                };

                self.yufsq(action, false);

                // Any failure, including a FileSystemException thrown by method itself, is wrapped
                // again with ihuss as its message.
                if (error != null)
                {
                    throw new FileSystemException(ihuss, error);
                }

                return result;
            }

            /// <summary>
            /// Executes method with lock held.
            /// </summary>
            /// <param name="provider">Bookkeeping instance.</param>
            /// <param name="method">Method to be called with lock.</param>
            /// <typeparam name="TResult">Method call result.</typeparam>
            /// <returns>Method call result.</returns>
            public static TResult ktnln<TResult>(ibhsd provider, Func<TResult> method)
            {
                // Same disposal check as oealv; here method runs inline on the calling thread.
                iizll(provider);
                hixhi self = provider.agxiy;
                TResult result;

                // The using block releases the lock even when method throws, and such exceptions
                // propagate unwrapped, unlike in oealv.
                using (self.poajk())
                {
                    result = method();
                }

                return result;
            }

            /// <summary>
            /// Sanity check - is provider disposed?
            /// </summary>
            /// <param name="provider">Core provider instance.</param>
            public static void iizll(ibhsd provider)
            {
                // zdonk is the disposed flag, and the exception names the runtime type's full name
                // rather than the base class.
                if (provider.zdonk)
                {
                    throw new ObjectDisposedException(provider.GetType().FullName);
                }
            }
        }

        /// <summary>
        /// Helper type allowing two-step execution with event execution and additional things locks held inbetween.
        /// </summary>
        /// <remarks>
        /// Allows two-step method execution with event invocation and locks held inbetween.
        /// </remarks>
        /// <typeparam name="TPreview">Preview event info arguments type.</typeparam>
        /// <typeparam name="TSurrogate">Surrogate event info arguments type.</typeparam>
        /// <typeparam name="TComplete">Complete event info arguments type.</typeparam>
        /// <typeparam name="TResult">Method execution result type.</typeparam>
        public partial class bktym<TPreview, TSurrogate, TComplete, TResult>
        {
            /// <summary>
            /// Being static in a generic class, this field exists once per combination of type
            /// arguments; it caches kzdhb the first time a constructor call omits
            /// needCriticalContext.
            /// </summary>
            private static Func<bool> udayd;

            public bktym(
                TResult initialValue
                , Action initAction
                , oljsd<TPreview> previewArgs
                , Func<TPreview, knoka<TSurrogate>> surrogateProvider
                , Func<knoka<TSurrogate>, TResult> resultFromSurrogateProvider
                , Func<TResult, knoka<TComplete>> completeProvider
                , Func<knoka<TComplete>, TResult> resultFromCompleteProvider
                , Action<oljsd<TPreview>> previewEventInvoker
                , Action<knoka<TSurrogate>> surrogateEventInvoker
                , Action<knoka<TComplete>> completeEventInvoker
                , Func<TResult, TResult> resultProvider
                , Func<bool> needCriticalContext = null)
            {
                // The constructor only stores the delegates and values; none of them are invoked
                // here.
                ejppp = initialValue;
                leoji = initAction;
                cmbsr = previewArgs;
                pbndr = surrogateProvider;
                yijgu = resultFromSurrogateProvider;
                xrtgm = completeProvider;
                lummn = resultFromCompleteProvider;
                ufbjv = previewEventInvoker;
                qvqhc = surrogateEventInvoker;
                fjwiw = completeEventInvoker;
                etonn = resultProvider;
                // When no critical-context check is supplied, the shared kzdhb delegate is used,
                // so ghrfm is never null after construction.
                if (needCriticalContext == null)
                {
                    if (udayd == null)
                    {
                        udayd = kzdhb;
                    }
                    needCriticalContext = udayd;
                }
                ghrfm = needCriticalContext;
            }

            /// <summary>
            /// Denotes, whether execution is under critical execution context.
            /// </summary>
            public Func<bool> ghrfm { get; private set; }

            /// <summary>
            /// Method execution result instance.
            /// </summary>
            public TResult ejppp { get; private set; }

            /// <summary>
            /// Delegate for method initialization.
            /// </summary>
            public Action leoji { get; set; }

            /// <summary>
            /// Preview event info.
            /// </summary>
            public oljsd<TPreview> cmbsr { get; private set; }

            /// <summary>
            /// Surrogate provider delegate.
            /// </summary>
            public Func<TPreview, knoka<TSurrogate>> pbndr { get; private set; }

            /// <summary>
            /// Result provider-from-surrogate delegate.
            /// </summary>
            public Func<knoka<TSurrogate>, TResult> yijgu { get; private set; }

            /// <summary>
            /// Complete executor delegate.
            /// </summary>
            public Func<TResult, knoka<TComplete>> xrtgm { get; private set; }

            /// <summary>
            /// Result provide-from-complete delegate.
            /// </summary>
            public Func<knoka<TComplete>, TResult> lummn { get; private set; }

            /// <summary>
            /// Preview invoker delegate.
            /// </summary>
            public Action<oljsd<TPreview>> ufbjv { get; private set; }

            /// <summary>
            /// Surrogate invoker delegate.
            /// </summary>
            public Action<knoka<TSurrogate>> qvqhc { get; private set; }

            /// <summary>
            /// Complete invoker delegate.
            /// </summary>
            public Action<knoka<TComplete>> fjwiw { get; private set; }

            /// <summary>
            /// Final result provider delegate.
            /// </summary>
            public Func<TResult, TResult> etonn { get; private set; }
        }
    }

    #endregion
}
