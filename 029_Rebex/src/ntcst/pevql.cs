/*
 * Internal Int32 enum with two members, 0 and 1.
 */
using System;
#nullable enable

namespace ntcst {
internal enum pevql : System.Int32 
{
pehqv,
kupjz,
}

}
