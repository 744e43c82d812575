/*
 * Disposable interface whose instances refer to other yzbpn instances through pacuq and rcasq, so
 * they can form linked structures. Pairs of them are what xdglx's nrxrs and gqgmz take. Alongside
 * its ysddg, gsahg, long and collection properties, it returns imddk results for a ksnxz and has a
 * parameterless void esktu.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace cyveno
{
    internal interface yzbpn : IDisposable
    {
        #region Dependencies

        ysddg smihf { get; }
        gsahg opynn { get; }
        long ptpul { get; }
        IEnumerable<yzbpn> pacuq { get; }
        nykrg<yzbpn> rcasq { get; }
        IEnumerable<yffcq> jivlq { get; }
        nykrg<imddk> iptrc { get; }

        /// <summary>
        /// Sixteen methods follow, each taking a different argument type but all returning
        /// qnusu&lt;zvvzr&gt;. A new argument type therefore needs its own method added to every
        /// implementer.
        /// </summary>
        qnusu<zvvzr> qnzgd(jqmlc p0);
        qnusu<zvvzr> hyimw(rijpy p0);
        qnusu<zvvzr> vzord(amaaz p0);
        qnusu<zvvzr> esqii(yqrtu p0);
        qnusu<zvvzr> qmpqv(nkbql p0);
        qnusu<zvvzr> gunwe(bsuth p0);
        qnusu<zvvzr> aaysu(jmvbg p0);
        qnusu<zvvzr> cbvri(ttjlh p0);
        qnusu<zvvzr> ttnvv(kslrm p0);
        qnusu<zvvzr> jtdhm(vvwgi p0);
        qnusu<zvvzr> qykjl(smmou p0);
        qnusu<zvvzr> dxjkx(delwr p0);
        qnusu<zvvzr> nkmhw(gffdb p0);
        qnusu<zvvzr> ubwwb(vxqow p0);
        qnusu<zvvzr> cwzzo(izkqo p0);
        qnusu<zvvzr> xyuum(mnbub p0);
        nykrg<imddk> mqfko(ksnxz p0);
        nykrg<imddk> bqpgr(ksnxz p0);
        void esktu();
        #endregion

    }
}
