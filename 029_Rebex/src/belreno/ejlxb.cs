/*
 * Flags enum: clcgm is 0, fnivw and vvvds use the two lowest bits, and the rest are single bits
 * from 256 to 16777216 with 16384 left unnamed, so members combine with bitwise OR.
 */
using System;

namespace belreno
{
    [Flags]
    public enum ejlxb
    {
        clcgm = 0,

        fnivw = 1,

        vvvds = 2,

        lhbdi = 256,

        pxdwn = 512,

        ubetq = 1024,

        bmlzz = 2048,

        npdvf = 4096,

        xrjpf = 8192,

        xsasp = 32768,
        
        uzidy = 65536,

        nipgz = 131072,

        qeaqw = 262144,
        
        cahcf = 524288,

        wiwix = 1048576,

        wbecx = 2097152,

        ylmhp = 4194304,

        fcjxv = 8388608,

        rvcsc = 16777216
    }
}
