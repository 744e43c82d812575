/*
 * Internal Int32 enum of four members valued 0 through 3.
 */
using System;
#nullable enable

namespace ntcst {
internal enum lwggw : System.Int32 
{
mgvvu,
oganb,
fdvbk,
lobbg,
}

}
