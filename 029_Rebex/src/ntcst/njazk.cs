/*
 * Enum where oclil is 0, then bsosn is 768 and the next four count up to 772.
 */
using System;
#nullable enable

namespace ntcst {
public enum njazk : System.Int32 
{
oclil,
bsosn = 768,
oumvr,
nvylf,
bmoxo,
qviys,
}

}
