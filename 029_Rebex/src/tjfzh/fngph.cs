/*
 * Byte-backed codes with gaps: 0, 10, 20, 22, 40, a full run from 42 to 51, then 70, 71, 80, 86,
 * 90 and a sparse cluster from 109 to 120.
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
    internal enum fngph : global::System.Byte
    {
        qbvtx = 0, httsl = 10, qldlu = 20, djhoe = 22, bkcil = 40, jddfy = 42, lkxcg = 43, vqjlz = 44, ycgis = 45, hmwhp = 46, dptmm = 47, nzyna = 48, ocnrb = 49, wrdta = 50, dpqgg = 51, fkzel = 70, mhwrb = 71, ukvmp = 80, wjypw = 86, sfmbi = 90, gappt = 109, qtkfy = 110, lmgvf = 112, fvnlv = 113, xhqqg = 115, iyxna = 116, wdxye = 120
    }
}
