/*
 * Public enum of two members, 0 and 1; nrifo adds the values 2 and 42 by cast.
 */
using System;
#nullable enable

namespace ntcst {
public enum kdktp : System.Int32 
{
gyyyu,
vfpvm,
}

}
