/*
 * Public Int32 enum of four members valued 0 through 3.
 */
using System;
#nullable enable

namespace ntcst {
public enum rxdib : System.Int32 
{
dnihu,
rysyo,
zigkp,
apjrr,
}

}
