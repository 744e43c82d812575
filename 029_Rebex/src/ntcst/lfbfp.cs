/*
 * Public Int32 enum with two members, kzvmu 0 and rjvmm 1.
 */
using System;
#nullable enable

namespace ntcst {
public enum lfbfp : System.Int32 
{
kzvmu,
rjvmm,
}

}
