/*
 * Public enum with a single member, rjzta, equal to 0.
 */
using System;
#nullable enable

namespace ntcst {
public enum qnrvu : System.Int32 
{
rjzta,
}

}
