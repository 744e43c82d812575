/*
 * Internal Int32 enum of three members valued 0 through 2.
 */
using System;
#nullable enable

namespace ntcst {
internal enum pijkr : System.Int32 
{
vkoop,
hsuui,
kvhkf,
}

}
