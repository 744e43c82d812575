/*
 * atkng is an int enum of single bits from 0x1 to 0x20000 plus three wider masks; eujap has two
 * values and starts at 1.
 */
namespace idwzl {
internal enum atkng
{
    fipew = 0x00000001,

    towlh = 0x00000002,

    mpmqw = 0x00000004,

    baknx = 0x00000008,

    djafx = 0x00000010,

    zkclt = 0x00000020,

    ncobw = 0x00000040,

    pkfya = 0x00000080,

    ielll = 0x00000100,

    xfiqo = 0x00000200,

    sulai = 0x00000400,

    rnxcg = 0x00000800,

    ydfvq = 0x00001000,

    dzwib = 0x00002000,

    uitqt = 0x00004000,

    zsawl = 0x00008000,

    lnlyw = 0x00010000,

    obrdv = 0x00020000,

    /// <summary>
    /// 0xB0 is 0x80|0x20|0x10, which are the bits of pkfya, zkclt and djafx; the 0x00F00000 part
    /// matches no single-bit member.
    /// </summary>
    fjbjx = 0x00F000B0,

    /// <summary>
    /// 0x38 is 0x20|0x10|0x8, the bits of zkclt, djafx and baknx; the 0x0F000000 part matches no
    /// single-bit member.
    /// </summary>
    zyhhy = 0x0F000038,

    /// <summary>
    /// Every bit except the sign bit is set, which makes this the largest positive int.
    /// </summary>
    wfmqy = 0x7FFFFFFF,
}

internal enum eujap
{
    aojmg = 1,

    xnass = 2,
}
}
