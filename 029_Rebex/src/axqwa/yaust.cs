/*
 * Container of optional overrides, one ugmod slot per handshake collaborator. ieape reads these
 * slots through aargv, both when it is constructed and each time it builds a state, so a filled
 * slot replaces the instance's own object. trmxt disposes the values present in the slots it
 * lists, and hijvu exposes one shared static instance.
 */
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace axqwa
{
    internal class yaust
    {
        /// <summary>
        /// Readonly and assigned only in the constructor; when true, trmxt returns without
        /// disposing anything.
        /// </summary>
        private readonly bool suppressDispose;

        /// <summary>
        /// All sixteen slots start as jjkjs; a caller fills only those it wants to change.
        /// </summary>
        public yaust()
        {
            xciyu = ugmod<bgyfs>.jjkjs;
            xepyq = ugmod<otykf>.jjkjs;
            fzsir = ugmod<vognw>.jjkjs;
            cewtr = ugmod<yyhco>.jjkjs;
            ozffy = ugmod<xdhjz>.jjkjs;
            vdmxl = ugmod<ohmfr>.jjkjs;
            vynch = ugmod<muvps>.jjkjs;
            bvrgk = ugmod<yehpm>.jjkjs;
            hlhkr = ugmod<bmkea>.jjkjs;
            uargx = ugmod<xjpsk>.jjkjs;
            xzxyz = ugmod<uxwsw>.jjkjs;
            fxhdm = ugmod<uvttw>.jjkjs;
            dupjf = ugmod<ztboo>.jjkjs;
            uxqju = ugmod<sjocy>.jjkjs;
            emnjy = ugmod<jkefm>.jjkjs;
            wtxbn = ugmod<olylt>.jjkjs;
            suppressDispose = false;
        }

        public ugmod<bgyfs> xciyu { get; set; }

        public ugmod<otykf> xepyq { get; set; }

        public ugmod<vognw> fzsir { get; set; }

        public ugmod<yyhco> cewtr { get; set; }

        public ugmod<xdhjz> ozffy { get; set; }

        public ugmod<ohmfr> vdmxl { get; set; }

        public ugmod<muvps> vynch { get; set; }

        public ugmod<yehpm> bvrgk { get; set; }

        public ugmod<bmkea> hlhkr { get; set; }

        public ugmod<sjocy> uxqju { get; set; }

        public ugmod<xjpsk> uargx { get; set; }

        public ugmod<uxwsw> xzxyz { get; set; }

        public ugmod<ztboo> dupjf { get; set; }

        public ugmod<jkefm> emnjy { get; set; }

        public ugmod<olylt> wtxbn { get; set; }

        public ugmod<uvttw> fxhdm { get; set; }

        /// <summary>
        /// Shared static instance; ieape keeps its own separate defaultServices rather than this
        /// one.
        /// </summary>
        public static yaust hijvu => defaultInstance;

        /// <summary>
        /// Checks kagvq before each sezgt, so empty slots are skipped rather than read.
        /// </summary>
        public void trmxt()
        {
            if (suppressDispose)
            {
                return;
            }
            if (xciyu.kagvq)
            {
                xciyu.sezgt().Dispose();
            }
            if (xepyq.kagvq)
            {
                xepyq.sezgt().Dispose();
            }
            if (fzsir.kagvq)
            {
                fzsir.sezgt().Dispose();
            }
            if (ozffy.kagvq)
            {
                ozffy.sezgt().Dispose();
            }
            if (vdmxl.kagvq)
            {
                vdmxl.sezgt().Dispose();
            }
            if (vynch.kagvq)
            {
                vynch.sezgt().Dispose();
            }
            if (bvrgk.kagvq)
            {
                bvrgk.sezgt().Dispose();
            }
            if (hlhkr.kagvq)
            {
                hlhkr.sezgt().Dispose();
            }
            if (dupjf.kagvq)
            {
                dupjf.sezgt().Dispose();
            }
            if (emnjy.kagvq)
            {
                emnjy.sezgt().Dispose();
            }
            if (fxhdm.kagvq)
            {
                fxhdm.sezgt().Dispose();
            }
            if (dupjf.kagvq)
            {
                dupjf.sezgt().Dispose();
            }
            if (uxqju.kagvq)
            {
                uxqju.sezgt().Dispose();
            }
            if (emnjy.kagvq)
            {
                emnjy.sezgt().Dispose();
            }
            return;
        }

        private static readonly yaust defaultInstance = new yaust();
    }
}
