/*
 * Takes inputs and returns kfemm values. owjgb starts from a context, an input and a neymr hash,
 * and most other methods take an earlier kfemm. kbvlw and xvoay have identical signatures and also
 * take optional key shares, a nullable fmaup group and a cipher suite.
 */
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using System;

namespace ityul
{
    internal interface etslc : System.IDisposable
    {
        /// <summary>
        /// options defaults to null. The default is compiled into each call site, so changing it
        /// means rebuilding the callers.
        /// </summary>
        kfemm owjgb(wwpke context, qtcdl input, neymr hash, eiast options = null);

        kfemm nngca(kfemm secret, neymr hash);

        kfemm civuq(kfemm secret, neymr hash);

        /// <summary>
        /// group is nullable, so null is distinct from fmaup.ivmfs (0).
        /// </summary>
        kfemm kbvlw(kfemm secret, neymr hash, ujybb<oieks> keyShare, fmaup? group, StandardCipherSuite cipherSuite);

        kfemm xvoay(kfemm secret, neymr hash, ujybb<oieks> keyShare, fmaup? group, StandardCipherSuite cipherSuite);

        kfemm aludm(kfemm first, kfemm second);

        kfemm uyufu(kfemm secret);

        kfemm oyalm(kfemm secret);

        kfemm rldnb(kfemm secret);

        kfemm uxdlc(kfemm secret);

        kfemm krwtk(kfemm secret);
    }
}
