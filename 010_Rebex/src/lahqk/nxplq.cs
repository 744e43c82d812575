/*
 * Provides a set of node operations that take nodes (bonih) or paths (conbk) and return
 * NodeTimeInfo, NodeContent, a node, a path or an imjsq. Ten core methods share one shape: each
 * packs its arguments into a new per-call state object, fills some cached member fields, passes
 * twelve arguments to gmwrh.pnytg, and returns what fiqqp(this) yields on the result. The
 * remaining overloads turn each conbk into a bonih with uvpxp and then call the matching node
 * method. State objects live for a single call. The only instance state touched across calls is
 * the cached fields, which are assigned when found null.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace lahqk
{
    internal abstract partial class nxplq : phndy, bajiy, xwgdx, vbyoe, System.IDisposable, ozcoh, brhme, yxoge, System.IEquatable<nxplq>
    {
        /// <summary>
        /// Gets the NodeTimeInfo for one node. The node is the sole input, wrapped in
        /// ryngn&lt;bonih&gt;, and the state object supplies the per-call members passed to pnytg.
        /// </summary>
        public virtual NodeTimeInfo zjmap(bonih node)
        {
            // A fresh state object per call holds the node and a back-reference to this instance,
            // so separate calls never share this input.
            var state = new xrcll();
            state.oltfq = node;
            state.yqqqf = this;
            // This field is cleared and then passed as the first argument, so pnytg receives null
            // in that position here.
            state.vwczk = null;
            // Each cached field is assigned only while null. The first call stores the value, and
            // later calls reuse it instead of assigning again.
            if (iwrkn == null)
                iwrkn = lzydo;
            if (rhbgo == null)
                rhbgo = whvhp;
            // The type arguments are the input bonih, two Tuple<bonih, NodeTimeInfo> shapes and
            // the NodeTimeInfo result. State members and instance members alternate in the
            // argument list.
            var operation = gmwrh.pnytg<bonih, Tuple<bonih, NodeTimeInfo>, Tuple<bonih, NodeTimeInfo>, NodeTimeInfo>(
                state.vwczk,
                state.teghb,
                new ryngn<bonih>(state.oltfq),
                state.lzhlo,
                iwrkn,
                state.wdlpw,
                rhbgo,
                qcmfd,
                wypls,
                orhrx,
                state.wjhna,
                null);
            // fiqqp runs the pnytg result against this instance, and its value goes straight back
            // to the caller.
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Resolves the path with uvpxp and hands the node to zjmap, so both overloads share the
        /// same pnytg call. No null check is made on the path here.
        /// </summary>
        public virtual NodeTimeInfo pmnyl(conbk path)
        {
            bonih node = uvpxp(path);
            return zjmap(node);
        }

        /// <summary>
        /// The whole path sequence is wrapped in a single ryngn as one input rather than item by
        /// item. The result is whatever IEnumerable&lt;bonih&gt; fiqqp produces.
        /// </summary>
        public virtual IEnumerable<bonih> zwdws(IEnumerable<conbk> paths)
        {
            var state = new xazip();
            state.ljgza = paths;
            state.ujrgz = this;
            // Cleared like the matching field in zjmap, so the first pnytg argument is null.
            state.wchwc = null;
            if (dfmtg == null)
                dfmtg = hgiio;
            if (zotoq == null)
                zotoq = qsbcm;
            var operation = gmwrh.pnytg<IEnumerable<conbk>, Tuple<IEnumerable<conbk>, IEnumerable<bonih>>, Tuple<IEnumerable<conbk>, IEnumerable<bonih>>, IEnumerable<bonih>>(
                state.wchwc,
                state.vdpgc,
                new ryngn<IEnumerable<conbk>>(state.ljgza),
                state.xengc,
                dfmtg,
                state.iwtxy,
                zotoq,
                ylgln,
                uixhf,
                gkynz,
                state.hwjjr,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Node and parameters travel as one Tuple.Create(node, parameters) input. That is why the
        /// second and third type arguments add NodeContent as a third tuple element.
        /// </summary>
        public virtual NodeContent vtiga(bonih node, NodeContentParameters parameters)
        {
            var state = new bozpp();
            state.yptwf = node;
            state.nuyhb = parameters;
            state.nnhhr = this;
            state.tvsdh = null;
            if (idirj == null)
                idirj = rfgff;
            if (zznqu == null)
                zznqu = lmovx;
            var operation = gmwrh.pnytg<Tuple<bonih, NodeContentParameters>, Tuple<bonih, NodeContentParameters, NodeContent>, Tuple<bonih, NodeContentParameters, NodeContent>, NodeContent>(
                state.tvsdh,
                state.stbkc,
                new ryngn<Tuple<bonih, NodeContentParameters>>(Tuple.Create(state.yptwf, state.nuyhb)),
                state.qjvwc,
                idirj,
                state.cxtry,
                zznqu,
                pmfuw,
                afeqw,
                mveyr,
                state.scjnt,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Path overload of vtiga. The path is resolved first, and the parameters are passed
        /// through unchanged.
        /// </summary>
        public virtual NodeContent zgloy(conbk path, NodeContentParameters parameters)
        {
            bonih node = uvpxp(path);
            return vtiga(node, parameters);
        }

        /// <summary>
        /// Takes no arguments: the input is the instance member jwwxd wrapped as
        /// ryngn&lt;object&gt;. Unlike the other core methods, the second and eleventh arguments
        /// are instance members (cdfgh, dbphm) rather than state members, and four cached fields
        /// are filled instead of two.
        /// </summary>
        public virtual imjsq suelm()
        {
            var state = new zkdim();
            state.iasgg = this;
            state.xqaig = null;
            if (cdfgh == null)
                cdfgh = sqhwk;
            if (dfrfz == null)
                dfrfz = abiht;
            if (vothb == null)
                vothb = iibkt;
            if (eeaiy == null)
                eeaiy = cpxsj;
            var operation = gmwrh.pnytg<object, imjsq, imjsq, imjsq>(
                state.xqaig,
                cdfgh,
                new ryngn<object>(jwwxd),
                state.ngkua,
                dfrfz,
                vothb,
                eeaiy,
                kytmv,
                gckec,
                cawcb,
                dbphm,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// The target node is copied into xnzai, and that copy is what goes into both the first
        /// argument and the input tuple. Example: uzsjk(a, b) passes b as the first argument and
        /// Tuple(a, b) as input.
        /// </summary>
        public virtual bonih uzsjk(bonih node, bonih targetNode)
        {
            var state = new tzydg();
            state.mreqn = node;
            state.tuoxi = targetNode;
            state.mxvsy = this;
            state.nlydk = null;
            state.xnzai = state.tuoxi;
            state.ywnqj = null;
            // Bound to this call's state object, so the delegate sees the fields set just above.
            Action undo = state.wbxdp;
            bonih initial = state.xnzai;
            var input = new ryngn<Tuple<bonih, bonih>>(Tuple.Create(state.mreqn, state.xnzai));
            if (cwkad == null)
                cwkad = fstyd;
            if (eozbo == null)
                eozbo = ksakw;
            var operation = gmwrh.pnytg<Tuple<bonih, bonih>, Tuple<bonih, bonih>, Tuple<bonih, bonih>, bonih>(
                initial,
                undo,
                input,
                state.cbofd,
                cwkad,
                state.mewlk,
                eozbo,
                hoyez,
                bwfvk,
                xpzhw,
                state.xdclf,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Resolves only the first argument. itlzc below resolves only the second. Neither checks
        /// for null before uvpxp, unlike the overloads of gvvye.
        /// </summary>
        public virtual bonih hssoe(conbk path, bonih targetNode)
        {
            bonih node = uvpxp(path);
            return uzsjk(node, targetNode);
        }

        public virtual bonih itlzc(bonih node, conbk targetPath)
        {
            bonih targetNode = uvpxp(targetPath);
            return uzsjk(node, targetNode);
        }

        /// <summary>
        /// Passes null as the first argument and presets aiknt to conbk.xfswf. The second type
        /// argument, Tuple&lt;conbk, bonih, bonih&gt;, carries a path alongside the two nodes.
        /// </summary>
        public virtual bonih gvvye(bonih nodeToMove, bonih newParentNode)
        {
            var state = new xhyzq();
            state.dycrd = nodeToMove;
            state.apmwx = newParentNode;
            state.vghpr = this;
            state.aiknt = conbk.xfswf;
            Action undo = state.exgat;
            var input = new ryngn<Tuple<bonih, bonih>>(Tuple.Create(state.dycrd, state.apmwx));
            if (sulll == null)
                sulll = rylyo;
            if (azfmc == null)
                azfmc = okuje;
            var operation = gmwrh.pnytg<Tuple<bonih, bonih>, Tuple<conbk, bonih, bonih>, Tuple<bonih, bonih>, bonih>(
                null,
                undo,
                input,
                state.lcusr,
                sulll,
                state.pboxf,
                azfmc,
                oabjw,
                jenur,
                iimzs,
                state.qqgcy,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Both paths are checked before either is resolved, so a null argument throws
        /// ArgumentNullException with the parameter name and uvpxp never runs. The node to move is
        /// resolved before the parent.
        /// </summary>
        public virtual bonih jufke(conbk nodeToMove, conbk newParentNodePath)
        {
            if (nodeToMove == null)
                throw new ArgumentNullException("nodeToMove");
            if (newParentNodePath == null)
                throw new ArgumentNullException("newParentNodePath");
            bonih node = uvpxp(nodeToMove);
            bonih newParentNode = uvpxp(newParentNodePath);
            return gvvye(node, newParentNode);
        }

        /// <summary>
        /// Only the path argument is checked. newParentNode goes to gvvye as given.
        /// </summary>
        public virtual bonih uxete(conbk nodeToMove, bonih newParentNode)
        {
            if (nodeToMove == null)
                throw new ArgumentNullException("nodeToMove");
            bonih node = uvpxp(nodeToMove);
            return gvvye(node, newParentNode);
        }

        /// <summary>
        /// Mirror of uxete: only the parent path is checked and resolved, and nodeToMove goes to
        /// gvvye as given.
        /// </summary>
        public virtual bonih wphyp(bonih nodeToMove, conbk newParentNodePath)
        {
            if (newParentNodePath == null)
                throw new ArgumentNullException("newParentNodePath");
            bonih newParentNode = uvpxp(newParentNodePath);
            return gvvye(nodeToMove, newParentNode);
        }

        /// <summary>
        /// Maps a node to a conbk. The first pnytg argument is a literal null, and no state field
        /// is cleared for it.
        /// </summary>
        public virtual conbk bwmar(bonih node)
        {
            var state = new uhtza();
            state.rzwtf = node;
            state.eufbo = this;
            if (twnpu == null)
                twnpu = iewmd;
            if (ukaqf == null)
                ukaqf = wpvmt;
            var operation = gmwrh.pnytg<bonih, Tuple<bonih, conbk>, Tuple<bonih, conbk>, conbk>(
                null,
                state.jdcai,
                new ryngn<bonih>(state.rzwtf),
                state.kdhkx,
                twnpu,
                state.cnmzi,
                ukaqf,
                dhygd,
                mvmjh,
                xauhv,
                state.wnthy,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// The input tuple puts the string first: rzate(n, "x") builds Tuple("x", n), with n also
        /// passed as the first argument. This is the only core method here whose last pnytg
        /// argument is not null (state.pmcih). Its fourth argument is the cached vzerr rather than
        /// a state member.
        /// </summary>
        public virtual bonih rzate(bonih node, string newName)
        {
            var state = new hhoer();
            state.oyalr = node;
            state.kgofx = newName;
            state.nwfys = this;
            bonih initial = state.oyalr;
            Action undo = state.adjeo;
            var input = new ryngn<Tuple<string, bonih>>(Tuple.Create(state.kgofx, state.oyalr));
            if (vzerr == null)
                vzerr = qazke;
            if (gtecc == null)
                gtecc = hikdi;
            if (pgqrh == null)
                pgqrh = piqnb;
            var operation = gmwrh.pnytg<Tuple<string, bonih>, Tuple<string, bonih>, Tuple<bonih, bonih>, bonih>(
                initial,
                undo,
                input,
                vzerr,
                gtecc,
                state.wgkei,
                pgqrh,
                arwym,
                xoule,
                znxrz,
                state.ryxro,
                state.pmcih);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Path overload of rzate. No null check on the path before resolution.
        /// </summary>
        public virtual bonih roglk(conbk path, string newName)
        {
            bonih node = uvpxp(path);
            return rzate(node, newName);
        }

        /// <summary>
        /// The node is copied into fxoms, and that copy feeds both the first argument and the input
        /// tuple. The third type argument is a plain bonih rather than a tuple, and the sixth
        /// argument is the cached eyoff instead of a state member.
        /// </summary>
        public virtual bonih rktyq(bonih node, NodeAttributes attributes)
        {
            var state = new oumrh();
            state.ygymy = node;
            state.kkrtq = attributes;
            state.eylmz = this;
            state.fxoms = state.ygymy;
            bonih initial = state.fxoms;
            Action undo = state.yehkl;
            var input = new ryngn<Tuple<bonih, NodeAttributes>>(Tuple.Create(state.fxoms, state.kkrtq));
            if (bchva == null)
                bchva = dezeu;
            if (eyoff == null)
                eyoff = shfdd;
            if (fiugj == null)
                fiugj = bwgug;
            var operation = gmwrh.pnytg<Tuple<bonih, NodeAttributes>, Tuple<bonih, NodeAttributes>, bonih, bonih>(
                initial,
                undo,
                input,
                state.pdpyg,
                bchva,
                eyoff,
                fiugj,
                djmrt,
                zisoy,
                fvsyr,
                state.gxnmy,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Path overload of rktyq. The attributes are passed through unchanged.
        /// </summary>
        public virtual bonih mgwuq(conbk path, NodeAttributes attributes)
        {
            bonih node = uvpxp(path);
            return rktyq(node, attributes);
        }

        /// <summary>
        /// Same shape as rktyq with NodeTimeInfo in place of NodeAttributes. The node is copied
        /// into nsbnt, and tptuf fills the sixth slot.
        /// </summary>
        public virtual bonih pxoqr(bonih node, NodeTimeInfo timeInfo)
        {
            var state = new npljf();
            state.jfcaw = node;
            state.vgtwn = timeInfo;
            state.ztvkn = this;
            state.nsbnt = state.jfcaw;
            bonih initial = state.nsbnt;
            Action undo = state.leswr;
            var input = new ryngn<Tuple<bonih, NodeTimeInfo>>(Tuple.Create(state.nsbnt, state.vgtwn));
            if (tniwt == null)
                tniwt = vworg;
            if (tptuf == null)
                tptuf = gaqao;
            if (hucjm == null)
                hucjm = anjka;
            var operation = gmwrh.pnytg<Tuple<bonih, NodeTimeInfo>, Tuple<bonih, NodeTimeInfo>, bonih, bonih>(
                initial,
                undo,
                input,
                state.jggrm,
                tniwt,
                tptuf,
                hucjm,
                frwgv,
                ovwjt,
                bkwmt,
                state.qknnm,
                null);
            return operation.fiqqp(this);
        }

        /// <summary>
        /// Path overload of pxoqr. The path is resolved with uvpxp before the time info is applied.
        /// </summary>
        public virtual bonih ntdab(conbk path, NodeTimeInfo timeInfo)
        {
            bonih node = uvpxp(path);
            return pxoqr(node, timeInfo);
        }
    }
}
