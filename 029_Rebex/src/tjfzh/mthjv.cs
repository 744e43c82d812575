/*
 * UInt16 codes that each read as two bytes, for example 1025 = 0x0401 and 2052 = 0x0804. npihd
 * shares many of these values, but it has 514 and lacks 2052–2054, 2057–2059 and 2074–2076.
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
    internal enum mthjv : global::System.UInt16
    {
        zeeos = 0, iibmz = 1025, lamcp = 1281, yrlxu = 1537, pverv = 1027, vblah = 1283, getgk = 1539, enhqg = 2052, msnys = 2053, wcdyg = 2054, qpxyx = 2055, ixttr = 2056, djgcj = 2057, dcxca = 2058, pttcq = 2059, oqwat = 2308, ksnna = 2309, gbsnp = 2310, qillt = 513, daymn = 515, sqzdz = 2074, deudy = 2075, yzltz = 2076
    }
}
