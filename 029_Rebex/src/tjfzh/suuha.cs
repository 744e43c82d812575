/*
 * Twenty Int32 values from 0 to 19 without gaps; nojxr is 0, and ixhmt.tfeoc, lqods.jbzsl and
 * quupb.sphnx all use this type.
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
    internal enum suuha : global::System.Int32
    {
        nojxr = 0, wpcyg = 1, rcgzo = 2, mlisv = 3, sxlpb = 4, qnvqs = 5, vtokf = 6, puaaw = 7, xrncu = 8, gltca = 9, ihqqa = 10, yywjt = 11, nuvvc = 12, kvxle = 13, izcav = 14, hjlqb = 15, dlxft = 16, qjkpf = 17, bzmtc = 18, yeldh = 19
    }
}
