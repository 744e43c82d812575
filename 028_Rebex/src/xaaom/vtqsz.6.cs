/*
 * Adds to vtqsz the nested enum hxmtw, whose six members are numbered 0 through 5.
 */
using System;
using System.Runtime.CompilerServices;

namespace xaaom;

internal partial class vtqsz : bqowx, IAsyncDisposable {
    internal enum hxmtw {
        jgjub = 0x00,
        meehl = 0x01,
        bgpdz = 0x02,
        akipp = 0x03,
        tnapq = 0x04,
        ymvtm = 0x05
    }
}
