/*
 * Byte-backed message codes from 1 to 100 in which several names share one value: 30, 31 and 60
 * each appear under four names, and 61 under two.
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
    internal enum SshMessageType : byte
    {
        /// <summary>
        /// Because values repeat, ToString on a shared value may print any of its names. A switch
        /// also cannot list two same-valued names as separate case labels.
        /// </summary>
        ydhwo = 1, jjbxp = 2, sctrm = 3, uttzr = 4, kwojo = 5, smkvb = 6, tnzof = 7, uuawt = 20, dlqfx = 21, ljbzm = 30, apcrz = 31, iyxta = 30, rdvrs = 31, srblb = 32, vhczs = 33, mmlag = 34, tjzyn = 30, fpune = 31, pgxit = 30, tknrw = 31, sliom = 50, oawcu = 51, dzxik = 52, exnmj = 53, dhuga = 60, rzuio = 60, nsggz = 60, zwiss = 61, kgjxt = 60, ufvoi = 61, zbnky = 63, iidkx = 64, rbyat = 65, lnumf = 66, sfbxe = 80, ypzjm = 81, fqpqv = 82, acwmp = 90, clusm = 91, oahxf = 92, ofwer = 93, klkiu = 94, efene = 95, fhzms = 96, hygrj = 97, houuu = 98, myetd = 99, xemle = 100
    }
}
