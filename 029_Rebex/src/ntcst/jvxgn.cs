using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Flags enum where nfykb is 0, joggs is bit 0 and the rest are bits 16 through 20.
/// </summary>
[System.Flags]
public enum jvxgn : System.Int32 
{
nfykb,
joggs = 1,
usrjv = 65536,
shpfs = 131072,
iakmi = 262144,
dkayh = 524288,
qilkg = 1048576,
}

}
