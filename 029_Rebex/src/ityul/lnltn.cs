/*
 * A layer that accepts crgcj, qilau and ldfvi handlers. It takes hqqox messages with optional
 * early and DHE kfemm secrets, and erojg also takes a bool flag.
 */
namespace ityul
{
    using Rebex.Net;
    using Rebex.Net.Tls13.CryptoServices.KeySchedule;
    using System;

    internal interface lnltn : cxkll, pqpgf, ytnuq, System.IDisposable, acjei, iluya, kjlll
    {
        /// <summary>
        /// qilau and ldfvi handlers each have shxmt taking an lnltn, so a layer and its handler can
        /// refer to each other.
        /// </summary>
        yrpio ycdrj(crgcj handler);
        yrpio lwhis(qilau handler);
        yrpio renbq(ldfvi handler);
        zqpvy<int> gbgzy(hqqox message, ujybb<kfemm> earlySecret, ujybb<kfemm> dheSecret);
        zqpvy<int> erojg(hqqox message, ujybb<kfemm> earlySecret, ujybb<kfemm> dheSecret, bool flag);
        zqpvy<bdqfm> qlspp();
        yrpio qxeny(ujybb<kfemm> earlySecret);
    }
}
