/*
 * Reads a node's attributes, time info, content and path, resolves nodes for a set of paths, and
 * runs the two-node, move and name-based operations, all built the same way. Each method stores
 * this and its arguments in a small state object. It then hands hslty.blbtc that state's members,
 * an hndlh around its input, delegates cached on vxxkp, and three unqualified members reachable
 * from this class, and calls vvxjl(this) on the result. Each overload that takes a wqmsy first
 * turns it into a ghsrh through lxgtt and then forwards to the matching ghsrh overload, so both
 * forms end in the same call.
 */
namespace aymjo
{
    using Rebex.IO.FileSystem;
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
    {
        /// <summary>
        /// Seeds the state with a NodeAttributes built from FileAttributes.Normal and passes that
        /// value as the first blbtc argument, so blbtc receives a non-null attribute value here,
        /// unlike the null that lichs passes.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeAttributes qyqlm(ghsrh node)
        {
            onjcg state = new onjcg();
            state.qkgcq = this;
            state.emwje = node;
            state.aizvw = new NodeAttributes(FileAttributes.Normal);

            // Each vxxkp pair reads a cached delegate and fills it from vxxkp.dqasn only while it
            // is null, so later calls reuse the instance stored on the first call.
            return hslty.blbtc<ghsrh, Tuple<ghsrh, NodeAttributes>, Tuple<ghsrh, NodeAttributes>, NodeAttributes>(
                state.aizvw,
                state.qzbco,
                new hndlh<ghsrh>(state.emwje),
                state.wfpis,
                vxxkp.rsgjd ?? (vxxkp.rsgjd = vxxkp.dqasn.mlduh),
                state.qnpkn,
                vxxkp.gpiwu ?? (vxxkp.gpiwu = vxxkp.dqasn.qposv),
                kuozk,
                nyyqg,
                kmrab,
                state.tijvg,
                null).vvxjl(this);
        }

        /// <summary>
        /// The path is resolved before the node overload builds any state, so a failure in lxgtt
        /// surfaces before blbtc is reached.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeAttributes zjini(wqmsy path)
        {
            ghsrh node = lxgtt(path);
            return qyqlm(node);
        }

        /// <summary>
        /// Same pattern as qyqlm but for NodeTimeInfo; licat starts as null, and that null is what
        /// blbtc receives as its first argument.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeTimeInfo lichs(ghsrh node)
        {
            uvfxq state = new uvfxq();
            state.kvwqi = this;
            state.yrsjf = node;
            state.licat = null;

            return hslty.blbtc<ghsrh, Tuple<ghsrh, NodeTimeInfo>, Tuple<ghsrh, NodeTimeInfo>, NodeTimeInfo>(
                state.licat,
                state.nwcxr,
                new hndlh<ghsrh>(state.yrsjf),
                state.hvcbp,
                vxxkp.svare ?? (vxxkp.svare = vxxkp.dqasn.ackyb),
                state.jlqtm,
                vxxkp.bcles ?? (vxxkp.bcles = vxxkp.dqasn.tszow),
                hlddd,
                tbing,
                axnzu,
                state.qhjyb,
                null).vvxjl(this);
        }

        public virtual Rebex.IO.FileSystem.NodeTimeInfo ckvoa(wqmsy path)
        {
            ghsrh node = lxgtt(path);
            return lichs(node);
        }

        /// <summary>
        /// The whole path sequence is wrapped in hndlh as one input; this method does not enumerate
        /// it, and the result is typed as a sequence of ghsrh.
        /// </summary>
        public virtual IEnumerable<ghsrh> rngvv(IEnumerable<wqmsy> paths)
        {
            utmum state = new utmum();
            state.ubpaq = this;
            state.zmjcy = paths;
            state.bepkm = null;

            return hslty.blbtc<IEnumerable<wqmsy>, Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>, Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>, IEnumerable<ghsrh>>(
                state.bepkm,
                state.ipbqn,
                new hndlh<IEnumerable<wqmsy>>(state.zmjcy),
                state.kyniz,
                vxxkp.ufgvp ?? (vxxkp.ufgvp = vxxkp.dqasn.kohbu),
                state.ctqgp,
                vxxkp.zmvnv ?? (vxxkp.zmvnv = vxxkp.dqasn.iezhr),
                eintu,
                tbrtj,
                mmnln,
                state.rgfij,
                null).vvxjl(this);
        }

        public virtual Rebex.IO.FileSystem.NodeContent wokcz(ghsrh node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            zwrwr state = new zwrwr();
            state.xbpjj = this;
            state.rzgel = node;
            state.zqzgc = contentParameters;
            state.elyyd = null;

            // Node and content parameters travel together as one Tuple; the Tuple types given to
            // blbtc add NodeContent as a third element next to them.
            return hslty.blbtc<Tuple<ghsrh, NodeContentParameters>, Tuple<ghsrh, NodeContentParameters, NodeContent>, Tuple<ghsrh, NodeContentParameters, NodeContent>, NodeContent>(
                state.elyyd,
                state.kveeu,
                new hndlh<Tuple<ghsrh, NodeContentParameters>>(Tuple.Create(state.rzgel, state.zqzgc)),
                state.liidx,
                vxxkp.mdvtp ?? (vxxkp.mdvtp = vxxkp.dqasn.atygw),
                state.qtpqm,
                vxxkp.detla ?? (vxxkp.detla = vxxkp.dqasn.gbmda),
                cckax,
                sgpkj,
                qvksc,
                state.sxubh,
                null).vvxjl(this);
        }

        public virtual Rebex.IO.FileSystem.NodeContent enusm(wqmsy path, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            ghsrh node = lxgtt(path);
            return wokcz(node, contentParameters);
        }

        /// <summary>
        /// Takes no argument: the value wrapped in hndlh is opzfn from this class, and four of the
        /// delegates come from the vxxkp cache rather than from the state object.
        /// </summary>
        public virtual onxet pquqe()
        {
            qlkoj state = new qlkoj();
            state.svfdj = this;
            state.ddjii = null;

            return hslty.blbtc<object, onxet, onxet, onxet>(
                state.ddjii,
                vxxkp.ltduu ?? (vxxkp.ltduu = vxxkp.dqasn.qqcis),
                new hndlh<object>(opzfn),
                state.ltzhc,
                vxxkp.icdpc ?? (vxxkp.icdpc = vxxkp.dqasn.doidq),
                vxxkp.jpkzf ?? (vxxkp.jpkzf = vxxkp.dqasn.pflcz),
                vxxkp.vfzif ?? (vxxkp.vfzif = vxxkp.dqasn.udjwb),
                orntr,
                maccp,
                npyqj,
                state.vhqkj,
                null).vvxjl(this);
        }

        public virtual ghsrh jdtbk(ghsrh node, ghsrh otherNode)
        {
            edsql state = new edsql();
            state.rpifo = node;
            state.inttp = otherNode;
            state.uecxe = this;
            state.mkovr = null;
            // xcccl holds otherNode, and blbtc sees it twice: as its first argument and as the
            // second element of the input tuple.
            state.xcccl = state.inttp;
            state.usowx = null;

            // The state's ztamr is bound as a delegate, so it runs against this state object,
            // which already holds both nodes and this.
            Action prepare = state.ztamr;

            return hslty.blbtc<Tuple<ghsrh, ghsrh>, Tuple<ghsrh, ghsrh>, Tuple<ghsrh, ghsrh>, ghsrh>(
                state.xcccl,
                prepare,
                new hndlh<Tuple<ghsrh, ghsrh>>(Tuple.Create(state.rpifo, state.xcccl)),
                state.tzldc,
                vxxkp.vaufv ?? (vxxkp.vaufv = vxxkp.dqasn.lkkxj),
                state.btofo,
                vxxkp.pdipn ?? (vxxkp.pdipn = vxxkp.dqasn.gqoap),
                srtgi,
                utmzd,
                eebfr,
                state.ufwhh,
                null).vvxjl(this);
        }

        /// <summary>
        /// Only the first argument is resolved from a path; otherNode goes to jdtbk as given.
        /// </summary>
        public virtual ghsrh yuzsn(wqmsy path, ghsrh otherNode)
        {
            ghsrh node = lxgtt(path);
            return jdtbk(node, otherNode);
        }

        /// <summary>
        /// Mirror of yuzsn: only otherPath is resolved, and node is passed through unchanged.
        /// </summary>
        public virtual ghsrh uwutu(ghsrh node, wqmsy otherPath)
        {
            ghsrh otherNode = lxgtt(otherPath);
            return jdtbk(node, otherNode);
        }

        /// <summary>
        /// Stores wqmsy.toauf and a second reference to the new parent in bxrql. Unlike the read
        /// methods, it passes null as the first blbtc argument, and its second Tuple type puts a
        /// wqmsy in front of the two nodes.
        /// </summary>
        public virtual ghsrh zrnxd(ghsrh nodeToMove, ghsrh newParentNode)
        {
            vxsnn state = new vxsnn();
            state.lfbmj = newParentNode;
            state.fihgd = nodeToMove;
            state.pmtqs = this;
            state.ytuno = wqmsy.toauf;
            state.bxrql = state.lfbmj;

            Action prepare = state.ucfeb;

            return hslty.blbtc<Tuple<ghsrh, ghsrh>, Tuple<wqmsy, ghsrh, ghsrh>, Tuple<ghsrh, ghsrh>, ghsrh>(
                null,
                prepare,
                new hndlh<Tuple<ghsrh, ghsrh>>(Tuple.Create(state.fihgd, state.lfbmj)),
                state.omgue,
                vxxkp.adhee ?? (vxxkp.adhee = vxxkp.dqasn.ztilx),
                state.qnwdk,
                vxxkp.zxmtj ?? (vxxkp.zxmtj = vxxkp.dqasn.ftsuh),
                kherm,
                wwctf,
                gkubl,
                state.kbpwv,
                null).vvxjl(this);
        }

        /// <summary>
        /// Both paths are checked before either is resolved. For example, a valid nodeToMove with a
        /// null newParentNodePath throws before lxgtt runs for nodeToMove.
        /// </summary>
        public virtual ghsrh idljy(wqmsy nodeToMove, wqmsy newParentNodePath)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException(
                    paramName: "nodeToMove");
            }

            if (newParentNodePath == null)
            {
                throw new ArgumentNullException(
                    paramName: "newParentNodePath");
            }

            ghsrh node = lxgtt(nodeToMove);
            ghsrh newParent = lxgtt(newParentNodePath);

            return zrnxd(node, newParent);
        }

        /// <summary>
        /// Only nodeToMove is checked here; newParentNode is handed to zrnxd as given.
        /// </summary>
        public virtual ghsrh topma(wqmsy nodeToMove, ghsrh newParentNode)
        {
            if (nodeToMove == null)
            {
                throw new ArgumentNullException(
                    paramName: "nodeToMove");
            }

            ghsrh node = lxgtt(nodeToMove);

            return zrnxd(node, newParentNode);
        }

        /// <summary>
        /// Only the new parent path is checked and resolved; nodeToMove is passed through as given.
        /// </summary>
        public virtual ghsrh pyftp(ghsrh nodeToMove, wqmsy newParentNodePath)
        {
            if (newParentNodePath == null)
            {
                throw new ArgumentNullException(
                    paramName: "newParentNodePath");
            }

            ghsrh newParent = lxgtt(newParentNodePath);

            return zrnxd(nodeToMove, newParent);
        }

        /// <summary>
        /// Maps a node to a wqmsy: null is the first blbtc argument, the node alone is wrapped in
        /// hndlh, and the Tuple types pair the node with the resulting wqmsy.
        /// </summary>
        public virtual wqmsy qcgog(ghsrh node)
        {
            knxyh state = new knxyh();
            state.hnyqy = this;
            state.tjbpp = node;

            return hslty.blbtc<ghsrh, Tuple<ghsrh, wqmsy>, Tuple<ghsrh, wqmsy>, wqmsy>(
                null,
                state.ljciz,
                new hndlh<ghsrh>(state.tjbpp),
                state.rfjmr,
                vxxkp.fmwjo ?? (vxxkp.fmwjo = vxxkp.dqasn.nwfva),
                state.petou,
                vxxkp.fjdul ?? (vxxkp.fjdul = vxxkp.dqasn.cezpa),
                sdghb,
                rahsk,
                ndftx,
                state.eidjl,
                null).vvxjl(this);
        }

        /// <summary>
        /// The input tuple puts the name before the node, while the third Tuple type pairs two
        /// ghsrh values. It is the only method here that takes its fourth blbtc argument from the
        /// vxxkp cache and passes a non-null last argument, state.qktyo.
        /// </summary>
        public virtual ghsrh pxpdx(ghsrh node, string name)
        {
            sdomr state = new sdomr();
            state.mmscj = this;
            state.jxexy = node;
            state.pjmtc = name;

            return hslty.blbtc<Tuple<string, ghsrh>, Tuple<string, ghsrh>, Tuple<ghsrh, ghsrh>, ghsrh>(
                state.jxexy,
                state.qjyyh,
                new hndlh<Tuple<string, ghsrh>>(Tuple.Create(state.pjmtc, state.jxexy)),
                vxxkp.avtlu ?? (vxxkp.avtlu = vxxkp.dqasn.zslpt),
                vxxkp.hvcns ?? (vxxkp.hvcns = vxxkp.dqasn.pkpoa),
                state.gcvze,
                vxxkp.szjod ?? (vxxkp.szjod = vxxkp.dqasn.mcotz),
                bjfsf,
                qciuv,
                albev,
                state.gwadc,
                state.qktyo).vvxjl(this);
        }

        /// <summary>
        /// The name is passed through unchanged; only the path is turned into a node before pxpdx
        /// runs.
        /// </summary>
        public virtual ghsrh pvfqg(wqmsy path, string name)
        {
            ghsrh node = lxgtt(path);
            return pxpdx(node, name);
        }
    }
}
