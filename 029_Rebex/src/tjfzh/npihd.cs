/*
 * UInt16 codes that overlap mthjv. A cast between the two keeps the number, so 514 (qvdnh) becomes
 * an unnamed mthjv, and mthjv's 2052 becomes an unnamed npihd.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal enum npihd : global::System.UInt16
    {
        rivgc = 0, lickb = 1025, zfbab = 1281, dndbm = 1537, ingvy = 1027, vribq = 1283, wvcjt = 1539, gwngq = 2055, gxwom = 2056, yebwu = 2308, vyopk = 2309, ffknt = 2310, wukur = 513, bvvlp = 515, qvdnh = 514
    }
}
