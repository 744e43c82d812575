/*
 * Most public operations here build a per-call state object holding this instance and the
 * arguments, then hand it to dxkci.mpnpf and pass the result through roubx(this). That state
 * object is passed together with lazily cached static delegates and several instance methods.
 * Overloads that take a figwy path first resolve it to an xtecu through rptnv and then forward to
 * the node-based overload, so both forms run through the same pipeline. The four path and mount
 * factories instead hand a state callback to dxkci.xvafp. The qmodx and hchbx interface callbacks
 * check their argument for null and queue a state delegate through jrdra. Equality goes through
 * the IEquatable overload, hashing uses dadnn, and Dispose runs bqnlk(true) at most once, guarded
 * by ksiyc.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace grcdc
{
    internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, System.IDisposable, rsesy, qmodx, hchbx, System.IEquatable<yjzjo>
    {
        public virtual jwudm tbkfn()
        {
            // Each call gets its own state instance, so delegates taken from it stay bound to this
            // call's values even if calls overlap.
            var state = new dnjkg();
            state.ywwmr = this;
            state.iojcc = null;

            // Each `x ?? (x = ...)` argument reads a static field and, on first use only, fills it
            // from xjgcv.ulwvn, so later calls reuse the same delegate instance.
            return dxkci.mpnpf<object, jwudm, jwudm, jwudm>(
                state.iojcc,
                xjgcv.gqziq ?? (xjgcv.gqziq = xjgcv.ulwvn.ibdjh),
                new mcgws<object>(aciib),
                state.rrcwc,
                xjgcv.nwlpr ?? (xjgcv.nwlpr = xjgcv.ulwvn.aowop),
                xjgcv.tvlbr ?? (xjgcv.tvlbr = xjgcv.ulwvn.dreeh),
                xjgcv.kzhgo ?? (xjgcv.kzhgo = xjgcv.ulwvn.wtsmi),
                njfoz,
                twiza,
                mtqiz,
                state.ogeov,
                null
            ).roubx(this);
        }

        /// <summary>
        /// The state object's lugkm starts as the destination folder; it is passed both as mpnpf's
        /// first argument and as the second element of the input tuple.
        /// </summary>
        public virtual xtecu tzwuu(xtecu sourceFile, xtecu destinationFolder)
        {
            var state = new ewrid();
            state.takxa = sourceFile;
            state.kpvhs = destinationFolder;
            state.yqzty = this;
            state.mqqga = null;
            // This copy must come after kpvhs is assigned; moving it above that assignment would
            // copy null into both mpnpf arguments.
            state.lugkm = state.kpvhs;
            state.lknsd = null;

            // Bound to the state instance, so this delegate sees the same fields that the later
            // state members read.
            Action prepare = state.fenru;
            return dxkci.mpnpf<Tuple<xtecu, xtecu>, Tuple<xtecu, xtecu>, Tuple<xtecu, xtecu>, xtecu>(
                state.lugkm,
                prepare,
                new mcgws<Tuple<xtecu, xtecu>>(Tuple.Create<xtecu, xtecu>(state.takxa, state.lugkm)),
                state.mrifv,
                xjgcv.tdxuf ?? (xjgcv.tdxuf = xjgcv.ulwvn.qeyrm),
                state.gtqve,
                xjgcv.tfjas ?? (xjgcv.tfjas = xjgcv.ulwvn.xrbru),
                ljavw,
                pvyiq,
                jgrot,
                state.pllpy,
                null
            ).roubx(this);
        }

        /// <summary>
        /// No null check is made here; a null sourcePath goes straight to rptnv, unlike in cwqzg
        /// and fgzis.
        /// </summary>
        public virtual xtecu dxnzj(figwy sourcePath, xtecu destinationFolder)
        {
            var sourceFile = rptnv(sourcePath);

            return tzwuu(sourceFile, destinationFolder);
        }

        public virtual xtecu xgryr(xtecu sourceFile, figwy destinationPath)
        {
            var destinationFolder = rptnv(destinationPath);

            return tzwuu(sourceFile, destinationFolder);
        }

        /// <summary>
        /// ojncx starts as figwy.jhiaq, and uqjrh is copied from azbdq only after azbdq is set, for
        /// the same ordering reason as in tzwuu.
        /// </summary>
        public virtual xtecu tiwcg(xtecu sourceFolder, xtecu destinationFolder)
        {
            var state = new vvxfl();
            state.azbdq = destinationFolder;
            state.xtqul = sourceFolder;
            state.ppxnk = this;
            state.ojncx = figwy.jhiaq;
            state.uqjrh = state.azbdq;

            Action prepare = state.kbygr;
            // Unlike tzwuu, the first mpnpf argument is null, and the second type argument is a
            // three-element tuple that leads with a figwy.
            return dxkci.mpnpf<Tuple<xtecu, xtecu>, Tuple<figwy, xtecu, xtecu>, Tuple<xtecu, xtecu>, xtecu>(
                null,
                prepare,
                new mcgws<Tuple<xtecu, xtecu>>(Tuple.Create<xtecu, xtecu>(state.xtqul, state.azbdq)),
                state.jwvbu,
                xjgcv.vmqrw ?? (xjgcv.vmqrw = xjgcv.ulwvn.osznw),
                state.vxrkg,
                xjgcv.tiqzb ?? (xjgcv.tiqzb = xjgcv.ulwvn.jndta),
                mnpkp,
                okeqf,
                imoph,
                state.fzxdr,
                null
            ).roubx(this);
        }

        public virtual xtecu cwqzg(figwy sourcePath, figwy destinationPath)
        {
            // Both paths are checked before either is resolved, so a null destination fails before
            // any rptnv work on the source.
            if (sourcePath == null)
                throw new ArgumentNullException(global::k.z(3784));

            if (destinationPath == null)
                throw new ArgumentNullException(global::k.z(3805));

            xtecu a_SourceFolder = rptnv(sourcePath);
            xtecu a_DestinationFolder = rptnv(destinationPath);

            return tiwcg(a_SourceFolder, a_DestinationFolder);
        }

        /// <summary>
        /// Only the path argument is validated; destinationFolder is forwarded to tiwcg unchecked.
        /// </summary>
        public virtual xtecu fgzis(figwy sourcePath, xtecu destinationFolder)
        {
            if (sourcePath == null)
                throw new ArgumentNullException(global::k.z(3784));

            var a_SourceFolder = rptnv(sourcePath);
            return tiwcg(a_SourceFolder, destinationFolder);
        }

        /// <summary>
        /// Mirror of fgzis: only the path argument is validated, and sourceFolder is forwarded as
        /// given.
        /// </summary>
        public virtual xtecu igmnr(xtecu sourceFolder, figwy destinationPath)
        {
            if (destinationPath == null)
                throw new ArgumentNullException(global::k.z(3805));

            var a_DestinationFolder = rptnv(destinationPath);
            return tiwcg(sourceFolder, a_DestinationFolder);
        }

        /// <summary>
        /// The resource is the single input wrapped in mcgws, and the call yields a figwy rather
        /// than a node.
        /// </summary>
        public virtual figwy ewynh(xtecu resource)
        {
            var state = new yhsnn();
            state.vlqyw = this;
            state.eouvn = resource;

            return dxkci.mpnpf<xtecu, Tuple<xtecu, figwy>, Tuple<xtecu, figwy>, figwy>(
                null,
                state.wlkxj,
                new mcgws<xtecu>(state.eouvn),
                state.fpuoc,
                xjgcv.ecivb ?? (xjgcv.ecivb = xjgcv.ulwvn.mnnec),
                state.ckobc,
                xjgcv.ebzio ?? (xjgcv.ebzio = xjgcv.ulwvn.auukg),
                ftolc,
                ligoe,
                axnuk,
                state.ewkdh,
                null
            ).roubx(this);
        }

        /// <summary>
        /// This is the only mpnpf call here whose last argument is a state member (stvlb) rather
        /// than null, and whose fourth argument is a cached delegate instead of a state member.
        /// </summary>
        public virtual xtecu dcddu(xtecu folder, string suggestedName)
        {
            var state = new uqcyb();
            state.fgmmu = this;
            state.qcccb = folder;
            state.lhjoq = suggestedName;

            return dxkci.mpnpf<Tuple<string, xtecu>, Tuple<string, xtecu>, Tuple<xtecu, xtecu>, xtecu>(
                state.qcccb,
                state.sradc,
                new mcgws<Tuple<string, xtecu>>(Tuple.Create<string, xtecu>(state.lhjoq, state.qcccb)),
                xjgcv.tnljt ?? (xjgcv.tnljt = xjgcv.ulwvn.vwrhr),
                xjgcv.jxwyc ?? (xjgcv.jxwyc = xjgcv.ulwvn.ndfgj),
                state.loplx,
                xjgcv.pbzjk ?? (xjgcv.pbzjk = xjgcv.ulwvn.ejnxc),
                epdui,
                kbegs,
                nsggh,
                state.nnwui,
                state.stvlb
            ).roubx(this);
        }

        public virtual xtecu wiaol(figwy folderPath, string suggestedName)
        {
            var a_BuildFolder = rptnv(folderPath);

            return dcddu(a_BuildFolder, suggestedName);
        }

        /// <summary>
        /// lmdpl is a copy of resource taken after ivfrc is set; it serves both as mpnpf's first
        /// argument and as the first element of the input tuple.
        /// </summary>
        public virtual xtecu bcrdh(xtecu resource, jpzxs attributes)
        {
            var state = new nduzx();
            state.bfwlp = this;
            state.ivfrc = resource;
            state.hbtga = attributes;
            state.lmdpl = state.ivfrc;

            return dxkci.mpnpf<Tuple<xtecu, jpzxs>, Tuple<xtecu, jpzxs>, xtecu, xtecu>(
                state.lmdpl,
                state.yrhyr,
                new mcgws<Tuple<xtecu, jpzxs>>(Tuple.Create<xtecu, jpzxs>(state.lmdpl, state.hbtga)),
                state.nikbm,
                xjgcv.lbhgl ?? (xjgcv.lbhgl = xjgcv.ulwvn.jsdja),
                xjgcv.wviej ?? (xjgcv.wviej = xjgcv.ulwvn.gpvrs),
                xjgcv.lkbgi ?? (xjgcv.lkbgi = xjgcv.ulwvn.jowxk),
                xiokr,
                rzduf,
                ahkup,
                state.ztpgp,
                null
            ).roubx(this);
        }

        public virtual xtecu rnkim(figwy resourcePath, jpzxs attributes)
        {
            var a_ResourceToSet = rptnv(resourcePath);

            return bcrdh(a_ResourceToSet, attributes);
        }

        /// <summary>
        /// Same shape as bcrdh, but carrying mcied properties; ecxog is the copied file that feeds
        /// both the first argument and the tuple.
        /// </summary>
        public virtual xtecu vgxjq(xtecu file, mcied properties)
        {
            var state = new oiowb();
            state.mygpc = this;
            state.fbddi = file;
            state.chxpo = properties;
            state.ecxog = state.fbddi;

            return dxkci.mpnpf<Tuple<xtecu, mcied>, Tuple<xtecu, mcied>, xtecu, xtecu>(
                state.ecxog,
                state.hrsnv,
                new mcgws<Tuple<xtecu, mcied>>(Tuple.Create<xtecu, mcied>(state.ecxog, state.chxpo)),
                state.ftmth,
                xjgcv.eymkb ?? (xjgcv.eymkb = xjgcv.ulwvn.wkvuz),
                xjgcv.ttkae ?? (xjgcv.ttkae = xjgcv.ulwvn.shdwz),
                xjgcv.jwknl ?? (xjgcv.jwknl = xjgcv.ulwvn.btaub),
                dgttg,
                fmqip,
                emttr,
                state.vyrjt,
                null
            ).roubx(this);
        }

        public virtual xtecu tcmkf(figwy filePath, mcied properties)
        {
            var a_FileToSet = rptnv(filePath);

            return vgxjq(a_FileToSet, properties);
        }

        /// <summary>
        /// Same shape again, with crhyx lock data; bctkw must be copied after irqir is assigned.
        /// </summary>
        public virtual xtecu ghmme(xtecu file, crhyx lockInfo)
        {
            var state = new dbwdl();
            state.wagyk = this;
            state.irqir = file;
            state.amxad = lockInfo;
            state.bctkw = state.irqir;

            return dxkci.mpnpf<Tuple<xtecu, crhyx>, Tuple<xtecu, crhyx>, xtecu, xtecu>(
                state.bctkw,
                state.jxhke,
                new mcgws<Tuple<xtecu, crhyx>>(Tuple.Create<xtecu, crhyx>(state.bctkw, state.amxad)),
                state.krldm,
                xjgcv.owqzt ?? (xjgcv.owqzt = xjgcv.ulwvn.ztcme),
                xjgcv.owjhx ?? (xjgcv.owjhx = xjgcv.ulwvn.thzqa),
                xjgcv.vbjdw ?? (xjgcv.vbjdw = xjgcv.ulwvn.yuigx),
                dmedu,
                aqyjo,
                gchjr,
                state.iuepm,
                null
            ).roubx(this);
        }

        public virtual xtecu hkdlv(figwy filePath, crhyx lockInfo)
        {
            var a_FileToSet = rptnv(filePath);

            return ghmme(a_FileToSet, lockInfo);
        }

        /// <summary>
        /// Unlike the mpnpf-based methods, this one only captures its arguments and lets
        /// dxkci.xvafp invoke state.bangk with this instance.
        /// </summary>
        public virtual jzawt uited(string path, jwudm pathContext, egrue options)
        {
            var state = new pcdco();
            state.izuxy = this;
            state.ohkmm = path;
            state.huwbg = pathContext;
            state.sabay = options;

            return dxkci.xvafp<jzawt>(this, state.bangk);
        }

        public virtual rojik zapnc(string path, jwudm pathContext, egrue options)
        {
            var state = new gcwll();
            state.xopmd = this;
            state.msdic = path;
            state.fabqj = pathContext;
            state.kghjy = options;

            return dxkci.xvafp<rojik>(this, state.tnuhl);
        }

        public virtual jwudm jdqhb(string path, jwudm pathContext, egrue options)
        {
            var state = new ascsp();
            state.pmxct = this;
            state.djuic = path;
            state.formr = pathContext;
            state.hhmqm = options;

            return dxkci.xvafp<jwudm>(this, state.jbpst);
        }

        /// <summary>
        /// The mount point, virtual path, context and options are captured for state.umjzo, which
        /// dxkci.xvafp runs on this instance.
        /// </summary>
        public virtual xtecu dfapz(zxeln mountPoint, string virtualFolderPath, jwudm creationContext, egrue creationOptions)
        {
            var state = new prcan();
            state.nxaag = this;
            state.nrqby = mountPoint;
            state.iutnx = virtualFolderPath;
            state.ckfqw = creationContext;
            state.eygdl = creationOptions;

            return dxkci.xvafp<xtecu>(this, state.umjzo);
        }

        /// <summary>
        /// Because of the `as` cast, a resource that is not an xtecu becomes a null omrpx instead
        /// of raising an exception. The uwqnk&lt;T&gt; static fields are separate for each closed
        /// T, so every T caches its own delegates. The object result is cast back to T.
        /// </summary>
        public virtual T uvutq<T>(object resource, string propertyName)
        {
            var state = new nllgq<T>();
            state.hudrw = this;
            state.shvgn = propertyName;
            state.omrpx = resource as xtecu;
            T a_Value = default(T);

            return (T)dxkci.mpnpf<Tuple<xtecu, string>, Tuple<xtecu, string, object>, Tuple<xtecu, string, object>, object>(
                a_Value,
                state.wjxqh,
                new mcgws<Tuple<xtecu, string>>(Tuple.Create<xtecu, string>(state.omrpx, state.shvgn)),
                state.shtll,
                uwqnk<T>.ognlk ?? (uwqnk<T>.ognlk = uwqnk<T>.ulqcl.fcyuy),
                state.qedpz,
                uwqnk<T>.vmnfj ?? (uwqnk<T>.vmnfj = uwqnk<T>.ulqcl.snbly),
                ymcwn,
                urjbg,
                pupgm,
                state.wwkaz,
                null
            ).roubx(this);
        }

        /// <summary>
        /// As in uvutq, a resource that is not an xtecu yields null. The value is boxed into uaorx,
        /// all five delegates come from the state object rather than the static caches, and the
        /// returned object is discarded.
        /// </summary>
        public virtual void gzszh<T>(object resource, string propertyName, T value)
        {
            var state = new kvfng<T>();
            state.iahda = this;
            state.pchao = propertyName;
            state.sfszq = value;
            state.osxal = resource as xtecu;
            state.uaorx = state.sfszq;

            dxkci.mpnpf<Tuple<xtecu, string, object>, Tuple<xtecu, string, object>, Tuple<xtecu, string>, object>(
                state.uaorx,
                state.nqrng,
                new mcgws<Tuple<xtecu, string, object>>(Tuple.Create<xtecu, string, object>(state.osxal, state.pchao, state.uaorx)),
                state.jnyuw,
                state.lfhiu,
                state.ecgnq,
                state.ynbyp,
                rffcw,
                qjjwo,
                xjgbq,
                state.krdeg,
                null
            ).roubx(this);
        }

        /// <summary>
        /// ksiyc is set only after bqnlk returns, so if bqnlk throws, the flag stays false and a
        /// later Dispose call runs cleanup again.
        /// </summary>
        public void Dispose()
        {
            if (ksiyc)
                return;

            bqnlk(true);
            GC.SuppressFinalize(this);
            ksiyc = true;
        }

        /// <summary>
        /// ToArray enumerates the input exactly once (a null sequence throws
        /// ArgumentNullException). The final ToArray runs the Select eagerly, so state.nblmk is
        /// applied before the method returns.
        /// </summary>
        public virtual IEnumerable<TNode> vkcfw<TNode>(IEnumerable<figwy> paths)
            where TNode : class, xtecu
        {
            var state = new baykk<TNode>();
            state.csrad = paths.ToArray();

            return eskhy(state.csrad).Select<xtecu, TNode>(state.nblmk)
                .ToArray();
        }

        /// <summary>
        /// If the resolved item is not a TNode, `as` yields null, and clvkg is still called with
        /// that null. A null path throws at path.ToString().
        /// </summary>
        public virtual TNode nkwnd<TNode>(figwy path)
            where TNode : class, xtecu
        {
            var t = xtlog(path) as TNode;
            clvkg(path.ToString(), t);

            return t;
        }

        /// <summary>
        /// A null file system is ignored silently; otherwise the state's zndfu delegate is handed
        /// to jrdra.
        /// </summary>
        void qmodx.tvhxc(ntajn disposedFileSystem)
        {
            var state = new efnty();
            state.rlgru = this;
            state.mqiis = disposedFileSystem;

            if (state.mqiis == null)
                return;

            jrdra(state.zndfu);
        }

        /// <summary>
        /// Only sets lymlt; it queues no work through jrdra.
        /// </summary>
        void hchbx.rryza()
        {
            lymlt = true;
        }

        /// <summary>
        /// A null context is ignored; otherwise state.ooank is queued through jrdra.
        /// </summary>
        void hchbx.xdwrk(bxsoz context)
        {
            var state = new fqpjf();
            state.enzed = this;
            state.jbwbj = context;

            if (state.jbwbj == null)
                return;

            jrdra(state.ooank);
        }

        /// <summary>
        /// Same guard as xdwrk, but it queues state.aqhrv.
        /// </summary>
        void hchbx.tkekh(bxsoz context)
        {
            var state = new byapi();
            state.coocd = this;
            state.rsmou = context;

            if (state.rsmou == null)
                return;

            jrdra(state.aqhrv);
        }

        bxsoz hchbx.ifnkq()
        {
            return dezqv;
        }

        /// <summary>
        /// Unlike the other hchbx callbacks, which ignore null, a null change delegate throws here.
        /// </summary>
        void hchbx.lhmdu(Func<bxsoz, bxsoz> change)
        {
            var state = new pigqh();
            state.txxwz = this;
            state.cmnsp = change;

            if (state.cmnsp == null)
                throw new ArgumentNullException(global::k.z(4284));

            jrdra(state.nbbom);
        }

        ufqml hchbx.hdjfo()
        {
            return tztck;
        }

        /// <summary>
        /// Formats the runtime type name and aqfxb through xtexa.jtszp with a format string from
        /// k.z, so subclasses show their own type name.
        /// </summary>
        public override string ToString()
        {
            return xtexa.jtszp(global::k.z(3627), GetType().Name, aqfxb);
        }

        /// <summary>
        /// A null argument returns false and the same reference returns true. Any other yjzjo goes
        /// to the typed Equals, and objects of other types are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            var f = obj as yjzjo;
            if (f != null)
                return Equals(f);

            return false;
        }

        /// <summary>
        /// Instances that compare equal must produce equal hashes, so the typed Equals and dadnn
        /// have to be changed together.
        /// </summary>
        public override int GetHashCode()
        {
            return dadnn.GetHashCode();
        }

        /// <summary>
        /// object.Equals returns true when both sides are null and false when only one is, then
        /// calls the overridden Equals, so the operators never throw on null.
        /// </summary>
        public static bool operator ==(yjzjo left, yjzjo right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(yjzjo left, yjzjo right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// The flag passed to qjqcg is true exactly when rhmlo.xlcio differs from hzzfl.onczm.
        /// </summary>
        protected virtual qjqcg poayw()
        {
            return new qjqcg(rhmlo.xlcio != hzzfl.onczm);
        }

        /// <summary>
        /// Defaults to poayw's value; a subclass can override either method independently.
        /// </summary>
        protected virtual qjqcg potcw()
        {
            return poayw();
        }

        /// <summary>
        /// An item found by uqqym is passed to bipeg as a one-element array. context.tsopm is read
        /// on every path, even when the item was found, so context must be non-null. caccf builds
        /// the fallback from the prepared path only when no item was found.
        /// </summary>
        protected xtecu mfamz(string relativePath, jwudm context)
        {
            xtecu a_Item = uqqym(relativePath, context);

            if (a_Item != null)
                bipeg(new xtecu[] { a_Item });

            figwy a_PreparedPath = context.tsopm.vuctg(relativePath);

            if (a_Item == null)
                a_Item = caccf(a_PreparedPath);

            return a_Item;
        }

        /// <summary>
        /// The parent comes from the options only when the key is present and its value is an
        /// xtecu; any other value leaves the parent null.
        /// </summary>
        protected virtual jzawt zjkej(string path, jwudm pathContext, egrue options)
        {
            xtecu a_ParentFlureResource = null;

            if (options.tcekl(global::k.z(4440)))
                a_ParentFlureResource = options[global::k.z(4440)] as xtecu;

            return new xplmb(path, a_ParentFlureResource, pathContext, null, null, null, null);
        }

        protected virtual rojik zzbzr(string path, jwudm pathContext, egrue options)
        {
            return new dxdgl(path, pathContext, null, null, null, null);
        }

        protected virtual jwudm cmzvh(string path, jwudm pathContext, egrue options)
        {
            return new bgnql(path, pathContext, null, null, false, null, null);
        }

        /// <summary>
        /// The scope from wptlx.llfhx() is disposed when xtlog returns or throws, so it covers
        /// exactly this lookup.
        /// </summary>
        protected virtual xtecu rptnv(figwy path)
        {
            using (wptlx.llfhx())
            {
                return xtlog(path);
            }
        }
    }
}
