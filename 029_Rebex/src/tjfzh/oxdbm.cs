/*
 * UInt16 codes from 0 to 51 with wide gaps, such as 2 to 4 and 22 to 40; a cast from any skipped
 * number gives an unnamed value.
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
    internal enum oxdbm : global::System.UInt16
    {
        asnkj = 0, qwkmv = 1, vbkkn = 5, qymos = 10, pjzdn = 13, tkoiz = 14, ahbbd = 15, aznfn = 16, zhmqy = 18, fqdyx = 19, gqjpz = 20, fydka = 21, teyhk = 41, uyqvh = 42, iaulx = 43, remkl = 44, jxdpz = 45, aebme = 47, hwdvy = 48, gzali = 49, dnygg = 50, irvie = 51
    }
}
