/*
 * Forty consecutive Int32 values from 0 to 39, with jfcos as 0. Because they are dense and start
 * at 0, a value can index an array of length 40 directly, and any cast above 39 yields an unnamed
 * value.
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
    internal enum khwjc : global::System.Int32
    {
        jfcos = 0, igmzw = 1, khppq = 2, fufen = 3, sixzu = 4, xmrlx = 5, zttfd = 6, edewh = 7, nfezc = 8, uobez = 9, jxolx = 10, vakcl = 11, ctexe = 12, icykt = 13, eubpd = 14, mmbbi = 15, yqudh = 16, oaahb = 17, kezeo = 18, rfuwi = 19, fyuvj = 20, jfpmg = 21, ofnyk = 22, frnxc = 23, dnkgm = 24, hvzii = 25, zuqfj = 26, iyngz = 27, xsxhs = 28, iypqb = 29, apoex = 30, scpnq = 31, kmylo = 32, kwhvc = 33, gwsur = 34, vafof = 35, irhkw = 36, pqfte = 37, skpzt = 38, blzdj = 39
    }
}
