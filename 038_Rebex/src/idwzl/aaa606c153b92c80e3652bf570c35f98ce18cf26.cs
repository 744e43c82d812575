/*
 * ctomz is byte-backed with implicit values 0, 1 and 2. cwydw and fhzbe are [Flags] enums whose
 * members are single bits that can be combined with |.
 */
using System;

namespace idwzl {
internal enum ctomz : byte
{
    vlkwy,

    kjqvr,

    tcyrf,
}

[Flags]
internal enum cwydw
{
    fepec = 0x00000001,

    usytd = 0x00000002,

    uovyp = 0x00000004,

    wlmwy = 0x00000020,

    ocgeh = 0x00000200,

    oflkh = 0x00000400,

    /// <summary>
    /// This is the union of all six cwydw bits: 0x1|0x2|0x4|0x20|0x200|0x400 gives 0x627.
    /// </summary>
    xfwxn = fepec | usytd | uovyp | wlmwy | ocgeh | oflkh,
}

[Flags]
internal enum fhzbe
{
    akipy = 0x00000001,

    qchfo = 0x00000002,

    ryvuo = 0x00000004,

    eigcx = 0x00000008,

    objea = 0x00000010,

    rlkku = 0x00000020,

    taduf = 0x00000040,

    hxcti = 0x00000080,

    eftvv = 0x00000100,

    dmtrq = 0x00000200,

    kpgfs = 0x00000400,

    kvdfc = 0x00000800,

    duzmj = 0x00001000,

    ljiyu = 0x00002000,

    hffeq = 0x00004000,

    /// <summary>
    /// The bit 0x8000 is skipped here, and 0x1000000 is skipped before wnuny, so no named member
    /// sets either bit.
    /// </summary>
    dtpco = 0x00010000,

    bqgvv = 0x00020000,

    pjmrl = 0x00040000,

    umppa = 0x00080000,

    vtony = 0x00100000,

    jnyib = 0x00200000,

    lvhcg = 0x00400000,

    rewis = 0x00800000,

    wnuny = 0x02000000,

    mtggu = 0x04000000,
}
}
