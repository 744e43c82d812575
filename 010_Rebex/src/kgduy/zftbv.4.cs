/*
 * Most node methods here pack this instance and their arguments into a dedicated state object.
 * They pass kfpqy.sfhkf a leading value, delegates from that state or from xcvru.qmaml, a gxxop
 * wrapping the node or path, and several zftbv instance methods, and return what bfuyq(this) gives
 * for the result. Path overloads such as qhjmm, vwnpy, ejbit, nathe and pbuxi get a node from
 * ljixz and call the node-taking method. godyl, bwtbu and vxmeo check the path themselves and
 * forward to the instance from idjgd.vmako when xdphw rejects it.
 */
namespace kgduy {
    using mihui;
    using Rebex.IO.FileSystem;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, IDisposable,
        eaqag,
        xhimu,
        fzbqd,
        IEquatable<zftbv>
    {
        public virtual foclg mrkpx(foclg parent, foclg child)
        {
            var state = new rnldj();
            state.ikaof = this;
            state.agqfx = parent;
            state.unqon = child;
            state.shhmf = null;
            // agcqp is computed from the child once, before sfhkf runs, and becomes the leading
            // argument of the call below.
            state.agcqp = isaap.pwjsn(state.unqon);

            return kfpqy.sfhkf<foclg, foclg, foclg, foclg>(state.agcqp, state.qwqpq, new gxxop<foclg>(state.unqon), xcvru.qmaml.khyzl, xcvru.qmaml.jisog, xcvru.qmaml.gjrgg, xcvru.qmaml.fwbkp, auksd, pnlhq, kytjh, state.kiqzd, state.vbclc).bfuyq(this);
        }

        public virtual foclg godyl(knssf parentPath, foclg childNode)
        {
            var state = new omchg();
            state.qqkxe = this;
            state.wgitx = parentPath;
            // An empty-style path, one for which pynpl is true, is refused with ArgumentException
            // before any splitting or forwarding.
            if (state.wgitx.pynpl) throw new ArgumentException(nameof(parentPath));
            goths<bool, knssf> split = nyvky.czbdu(state.wgitx);
            // When czbdu reports bxapo, godyl starts over with the imggw part, so recursion goes
            // on until czbdu returns false for the path.
            if (split.bxapo)
            {
                return godyl(split.imggw, childNode);
            }
            // If xdphw rejects the path, the whole call goes to the instance from idjgd.vmako with
            // the original path and child unchanged.
            if (!xdphw(state.wgitx))
            {
                return idjgd.vmako(state.wgitx).godyl(state.wgitx, childNode);
            }
            // This check runs only after the path has passed the split and xdphw tests, and it
            // throws when danwr returns true.
            if (danwr(state.wgitx, childNode)) throw new FileSystemException("parentPath and childNode.Parent.Path does not match!");
            state.cqufg = null;
            // The two epumv scopes wrap only the dvsjs call and are disposed in reverse order of
            // creation. mrkpx then receives whatever state.cqufg holds at that point.
            using (epumv.ifjrq())
            using (epumv.pmizq())
            {
                kfpqy.dvsjs<foclg>(this, state.utolx);
            }
            return mrkpx(state.cqufg, childNode);
        }

        public virtual foclg qhjmm(knssf nodePath)
        {
            foclg node = ljixz(nodePath);
            return aihaj(node);
        }

        public virtual foclg aihaj(foclg node)
        {
            var state = new kvmsi();
            state.tlyrt = this;
            state.yspia = node;
            return kfpqy.sfhkf<foclg, foclg, foclg, foclg>(state.yspia, state.lunth, new gxxop<foclg>(state.yspia), xcvru.qmaml.erkcd, xcvru.qmaml.pymvh, xcvru.qmaml.eqtyu, xcvru.qmaml.amacw, gyfxj, hquyw, fbzlm, cotmu, state.ebiji).bfuyq(this);
        }

        public virtual bool retty(foclg node)
        {
            var state = new owwxx();
            state.ahkxn = this;
            state.ersdf = node;
            return kfpqy.sfhkf<foclg, goths<foclg, bool>, goths<foclg, bool>, bool>(false, state.htwgz, new gxxop<foclg>(state.ersdf), state.hkbrl, xcvru.qmaml.socyr, state.pkgiz, xcvru.qmaml.qpvjj, ghvyn, khvqb, fppkm, state.afues, null).bfuyq(this);
        }

        public virtual bool bwtbu(knssf nodePath)
        {
            if (nodePath.pynpl) throw new ArgumentException(nameof(nodePath));
            // The parent is taken from the imggw part of czbdu's result, whatever its bxapo flag
            // says.
            knssf parent = ecwup.czbdu(nodePath).imggw;
            // The cast to eaqag makes the forwarded call go through that interface on the other
            // instance.
            if (!xdphw(parent)) return ((eaqag)idjgd.vmako(parent)).bwtbu(nodePath);
            // When xvint accepts the parent, the answer comes from retty on bequo(); otherwise
            // jpnth decides from the full path.
            return xvint(parent) ? retty(bequo()) : jpnth(nodePath);
        }

        public virtual IEnumerable<TNode> vwnpy<TNode>(knssf nodePath, NodeType type = NodeType.Any) where TNode : class, foclg
        {
            foclg node = ljixz(nodePath);
            return this.vefip<TNode>(node, type);
        }

        public virtual IEnumerable<TNode> vefip<TNode>(foclg node, NodeType type = NodeType.Any) where TNode : class, foclg
        {
            var state = new wljgg<TNode>();
            state.sxlpa = this;
            state.ajzsu = node;
            state.psylh = type;
            IEnumerable<foclg> children = kfpqy.sfhkf<foclg, qmnxf<foclg, NodeType, IEnumerable<foclg>>, qmnxf<foclg, NodeType, IEnumerable<foclg>>, IEnumerable<foclg>>(null, state.eqatp, new gxxop<foclg>(state.ajzsu), state.rxhuz, qtqkh<TNode>.aqmee.zjnti, state.uaqys, qtqkh<TNode>.aqmee.cyafy, pltzr, yjisy, ufkrm, state.iepst, null).bfuyq(this);
            // A null result from sfhkf becomes an empty list, so the filtering below and its
            // callers get an empty sequence instead of null.
            if (children == null)
            {
                children = new List<foclg>();
            }
            // vwjni.slbsm chooses whether ejugf or bhekf turns the raw children into TNode
            // results.
            if (vwjni.slbsm)
            {
                return this.ejugf<TNode>(children);
            }
            return this.bhekf<TNode>(children);
        }

        public virtual foclg vxmeo(knssf nodePath)
        {
            var state = new zppzj();
            state.txfrz = nodePath;
            state.nsnya = this;
            if (state.txfrz.pynpl) throw new ArgumentNullException(nameof(nodePath));
            // vxmeo tests xdphw before splitting, the reverse of godyl's order, so a rejected path
            // is forwarded whole without any split step.
            if (!xdphw(state.txfrz)) return ((eaqag)idjgd.vmako(state.txfrz)).vxmeo(state.txfrz);
            goths<bool, knssf> split = ecwup.czbdu(state.txfrz);
            // As in godyl, recursion on the imggw part repeats until czbdu reports bxapo as false.
            if (split.bxapo)
            {
                return vxmeo(split.imggw);
            }

            state.jxuov = null;
            return kfpqy.sfhkf<knssf, goths<knssf, foclg>, goths<knssf, foclg>, foclg>(state.jxuov, xcvru.qmaml.ylgyi, new gxxop<knssf>(state.txfrz), state.iyozj, xcvru.qmaml.twvww, state.cbfqt, xcvru.qmaml.kvwgc, deghq, xsrll, gaacq, state.yrwkq, null).bfuyq(this);
        }
        public virtual long xakqs(foclg node)
        {
            var state = new vtuxr();
            state.izttf = this;
            state.lezdw = node;
            // long.MinValue takes the leading position, where retty passes false and uejbq passes
            // its Normal attributes value.
            return kfpqy.sfhkf<foclg, goths<foclg, long>, goths<foclg, long>, long>(long.MinValue, state.tyuez, new gxxop<foclg>(state.lezdw), state.ekbvv, xcvru.qmaml.pqsmf, state.ylvlf, xcvru.qmaml.twyow, gpcnu, ndiqs, rwepz, state.ifput, null).bfuyq(this);
        }
        public virtual long ejbit(knssf nodePath)
        {
            foclg node = ljixz(nodePath);
            return xakqs(node);
        }

        public virtual NodeAttributes uejbq(foclg node)
        {
            var state = new qhfft();
            state.hctes = this;
            state.ufayo = node;
            // The attributes value starts as FileAttributes.Normal and is stored in the state
            // before it is passed as the leading argument.
            state.akxzl = new NodeAttributes(FileAttributes.Normal);
            return kfpqy.sfhkf<foclg, goths<foclg, NodeAttributes>, goths<foclg, NodeAttributes>, NodeAttributes>(state.akxzl, state.kohqz, new gxxop<foclg>(state.ufayo), state.zwrkl, xcvru.qmaml.pomlm, state.jwkva, xcvru.qmaml.zcdlj, ccogs, xygsu, wgkoz, state.xbiin, null).bfuyq(this);
        }

        public virtual NodeAttributes nathe(knssf nodePath)
        {
            foclg node = ljixz(nodePath);
            return uejbq(node);
        }

        public virtual NodeTimeInfo kthbm(foclg node)
        {
            var state = new ogtqr();
            state.hucxf = this;
            state.uvsvl = node;
            state.yzkkq = null;
            return kfpqy.sfhkf<foclg, goths<foclg, NodeTimeInfo>, goths<foclg, NodeTimeInfo>, NodeTimeInfo>(state.yzkkq, state.kefmg, new gxxop<foclg>(state.uvsvl), state.lofij, xcvru.qmaml.tkvqa, state.mpxsi, xcvru.qmaml.eregl, wkylj, pjbwe, tbihz, state.jvqqo, null).bfuyq(this);
        }

        public virtual NodeTimeInfo pbuxi(knssf nodePath)
        {
            foclg node = ljixz(nodePath);
            return kthbm(node);
        }

        public virtual IEnumerable<foclg> chftc(IEnumerable<knssf> nodePaths)
        {
            var state = new vqofm();
            state.pchgl = this;
            state.pvjwk = nodePaths;
            state.mencp = null;
            // chftc works on the whole path sequence at once. The gxxop wraps the enumerable
            // itself, not each path.
            return kfpqy.sfhkf<IEnumerable<knssf>, goths<IEnumerable<knssf>, IEnumerable<foclg>>, goths<IEnumerable<knssf>, IEnumerable<foclg>>, IEnumerable<foclg>>(state.mencp, state.twwcb, new gxxop<IEnumerable<knssf>>(state.pvjwk), state.twlvg, xcvru.qmaml.xrwwb, state.eihqf, xcvru.qmaml.axjeq, dpfvo, wiadl, mviat, state.etgke, null).bfuyq(this);
        }
    }
}
