/*
 * Names fifteen consecutive values from 0x1 to 0xF; none is zero, so default(ohqns) matches no
 * named member.
 */
namespace htzcw
{
    internal enum ohqns
    {
        rrgcc = 0x1,
        orcea = 0x2,
        deien = 0x3,
        wdwms = 0x4,
        xdxbz = 0x5,
        lvodf = 0x6,
        fdeqc = 0x7,
        yxqrb = 0x8,
        chksk = 0x9,
        mtxpa = 0xA,
        agblv = 0xB,
        fkvit = 0xC,
        qmoyk = 0xD,
        mufcw = 0xE,
        tbvsg = 0xF,
    };
}
