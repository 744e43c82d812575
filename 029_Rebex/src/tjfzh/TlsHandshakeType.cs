/*
 * Byte-backed codes for handshake messages, unevenly spaced from 0 to 254, with a contiguous run
 * from 111 to 118.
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
    internal enum TlsHandshakeType : byte
    {
        /// <summary>
        /// Casting any byte to this type succeeds, so Enum.IsDefined is the way to tell listed
        /// codes from unlisted ones.
        /// </summary>
        zlgkz = 0, kxbgx = 1, fbtrk = 2, mkiuq = 4, xgftk = 5, xrhat = 8, uwnui = 11, hhrzr = 13, mcdoq = 15, moiht = 20, vwite = 24, gotfo = 254, lbmnx = 111, qjmql = 112, fwpjf = 113, bmbos = 114, aafgm = 115, aopqg = 116, ecqnl = 117, fmibe = 118
    }
}
