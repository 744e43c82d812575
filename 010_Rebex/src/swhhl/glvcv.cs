/*
 * Wraps a directory that is created lazily on first use and forwards almost every member to it.
 * rkhiz calls the realDirectoryFactory delegate once the slot is empty and publishes a kzwxx
 * holding that directory plus its pixos and uixvj views. The access calls use the pixos view,
 * ifnnt and gbgzt use the uixvj view, and the remaining ntvjs and nvojl members go to the
 * directory itself. The provider returned by wvuww is built separately by the second factory and
 * published with Interlocked.CompareExchange. A few members (yrigs, lxoyt, vcihb, tbypv) return
 * constants and never trigger creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO.FileSystem;

namespace swhhl
{
    internal partial class glvcv : nvojl, IEnumerable<ntvjs>, uixvj, pixos
    {
        /// <summary>
        /// Produces the real directory; called from rkhiz only while aamkj is still empty.
        /// </summary>
        private readonly mrdfz<nvojl> lsdjn;
        /// <summary>
        /// Produces the provider returned by wvuww; called from qkkjs only while iqols is null.
        /// </summary>
        private readonly mrdfz<jqsat> fmuwc;
        private readonly eegfs<kzwxx> aamkj = new eegfs<kzwxx>(null);
        /// <summary>
        /// Slot for the single glvcv built by gxtex.
        /// </summary>
        private readonly eegfs<glvcv> yvjyy = new eegfs<glvcv>(null);
        /// <summary>
        /// Cached provider, written only through Interlocked.CompareExchange in qkkjs.
        /// </summary>
        private jqsat iqols;

        public nvojl wjmzz
        {
            get
            {
                // Forces creation first so that izybb is non-null when it is dereferenced.
                this.rkhiz();
                return this.aamkj.izybb.lwkmy;
            }
        }

        #region .ctor

        public glvcv(mrdfz<nvojl> realDirectoryFactory, mrdfz<jqsat> vfsProviderFactory)
        {
            if (realDirectoryFactory == null)
            {
                throw new ArgumentNullException(nameof(realDirectoryFactory));
            }
            if (vfsProviderFactory == null)
            {
                throw new ArgumentNullException(nameof(vfsProviderFactory));
            }
            this.lsdjn = realDirectoryFactory;
            this.fmuwc = vfsProviderFactory;
        }
        #endregion .ctor

        #region Access delegation
        /// <summary>
        /// These four access calls go to the pixos view. When the directory does not implement
        /// pixos, that view is ehwlq.wvfgi.
        /// </summary>
        public void csrsx() => this.rmxjp().csrsx();

        public void pazbh() => this.rmxjp().pazbh();

        public void jpctl(jqsat provider) => rmxjp().jpctl(provider);

        public void muvwx() => rmxjp().muvwx();

        public IEnumerator<ntvjs> GetEnumerator()
        {
            return this.wjmzz.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.wjmzz.GetEnumerator();
        }
        #endregion

        #region nvojl implementation

        public jqsat wvuww
        {
            get
            {
                return this.qkkjs();
            }
        }

        #endregion

        #region LazyEnumerable implementation

        #region ntvjs forwarding

        public string xliss => this.wjmzz.xliss;

        public string hlkku => this.wjmzz.hlkku;

        public string qkmrl => this.wjmzz.qkmrl;

        public ghgjg cysun => this.wjmzz.cysun;

        /// <summary>
        /// Answered without creating the real directory: the wrapper always reports itself as a
        /// directory.
        /// </summary>
        public NodeType yrigs => NodeType.Directory;

        public ntvjs sxsph => this.wjmzz.sxsph;

        public bool lxoyt => true;

        public bool ghqgj => this.wjmzz.ghqgj;

        public bool vcihb => false;

        public bool tbypv => false;

        public long iqbae => this.wjmzz.iqbae;

        public NodeAttributes wejgd => this.wjmzz.wejgd;

        public NodeTimeInfo prsbp => this.wjmzz.prsbp;

        public bool getsl => this.wjmzz.getsl;

        public object nflor
        {
            get
            {
                return this.wjmzz.nflor;
            }
            set
            {
                this.wjmzz.nflor = value;
            }
        }

        public IEnumerable<ntvjs> ciiqx() => this.wjmzz.ciiqx();

        public IEnumerable<ntvjs> tlhym(NodeType type) => this.wjmzz.tlhym(type);
        
        public NodeContent deeop(NodeContentParameters settings)
        {
            return this.wjmzz.deeop(settings);
        }

        public ntvjs zitjv() => this.wjmzz.zitjv();

        public ntvjs bvtyd() => this.wjmzz.bvtyd();

        public ntvjs yqjhn(string newName)
        {
            return this.wjmzz.yqjhn(newName);
        }

        public ntvjs cytzj(ntvjs destination)
        {
            return this.wjmzz.cytzj(destination);
        }

        public ntvjs qostp(ntvjs destination)
        {
            return this.wjmzz.qostp(destination);
        }

        public ntvjs vwgkm(NodeContent content)
        {
            return this.wjmzz.vwgkm(content);
        }

        public ntvjs anjum(NodeAttributes attributes)
        {
            return this.wjmzz.anjum(attributes);
        }

        public ntvjs udtxb(NodeTimeInfo timeInfo)
        {
            return this.wjmzz.udtxb(timeInfo);
        }

        public bool vvtjk() => this.wjmzz.vvtjk();
        #endregion

        public ntvjs avkui(nvojl directory)
        {
            return this.wjmzz.avkui(directory);
        }

        public bool ndpmr(kgbsq<ntvjs, bool> predicate)
        {
            return this.wjmzz.ndpmr(predicate);
        }

        public jqsat joweu()
        {
            return this.wjmzz.joweu();
        }

        public IEnumerable<nvojl> rptim()
        {
            return this.wjmzz.rptim();
        }

        public IEnumerable<peupm> ppeko()
        {
            return this.wjmzz.ppeko();
        }

        public ntvjs dvbzr(ntvjs node)
        {
            return this.wjmzz.dvbzr(node);
        }

        /// <summary>
        /// afmqs returns the directory cast to uixvj, and that cast is null when the directory does
        /// not implement uixvj.
        /// </summary>
        public ghgjg ifnnt()
        {
            return this.afmqs().ifnnt();
        }

        public fbpdf gbgzt => this.afmqs().gbgzt;

        public avecn forbg
        {
            get
            {
                rkhiz();
                return this.aamkj.izybb.lwkmy.forbg;
            }
        }

        public ntvjs gxtex()
        {
            if (this.yvjyy.izybb == null)
            {
                // The predicate accepts a candidate only while the slot is empty. The slot is read
                // again afterwards and that value is returned, so callers that both saw null
                // return what the slot then holds.
                this.yvjyy.mojdz(new glvcv(this), (current, candidate) => current == null);
            }

            return this.yvjyy.izybb;
        }

        /// <summary>
        /// Same result as gxtex.
        /// </summary>
        public ntvjs ixdkp() => gxtex();
        #endregion

        public void rkhiz()
        {
            // The check is not locked, so two threads can both see null and both call lsdjn. The
            // predicate given to mojdz accepts a candidate only when current is null.
            if (this.aamkj.izybb == null)
            {
                nvojl dir = this.lsdjn();
                // When the directory is not a pixos, ehwlq.wvfgi is stored in its place.
                var decoratedDir = dir as pixos ?? ehwlq.wvfgi;
                // There is no fallback here: crpcs stays null when the directory is not a uixvj.
                var supportsFileSafety = dir as uixvj;

                this.aamkj.mojdz(
                new kzwxx()
                {
                    lwkmy = dir,
                    crpcs = supportsFileSafety,
                    zikug = decoratedDir
                }, (current, candidate) => current == null);
            }
        }

        private jqsat qkkjs()
        {
            if (this.iqols != null)
            {
                return this.iqols;
            }

            jqsat p = this.fmuwc();
            // Only the first non-null write is kept. A thread that loses the race discards its own
            // p and returns the stored instance, so the factory may run more than once, but all
            // callers receive the same provider.
            Interlocked.CompareExchange(ref this.iqols, p, null);

            return this.iqols;
        }
        private pixos rmxjp()
        {
            rkhiz();
            return aamkj.izybb.zikug;
        }

        private uixvj afmqs()
        {
            rkhiz();
            return aamkj.izybb.crpcs;
        }

        #region Parallel object creation

        /// <summary>
        /// Groups the directory with its two cast views so that all three are published together in
        /// one slot.
        /// </summary>
        private class kzwxx
        {
            private nvojl sdcci;
            private uixvj gprbr;
            private pixos ctdya;

            public nvojl lwkmy
            {
                get { return sdcci; }
                set { sdcci = value; }
            }

            public uixvj crpcs
            {
                get { return gprbr; }
                set { gprbr = value; }
            }

            public pixos zikug
            {
                get { return ctdya; }
                set { ctdya = value; }
            }
        }
        #endregion
    }
}
