using System;
#nullable enable

namespace ntcst {
internal interface ksthg 
{
/// <summary>
/// Read-only 64-bit value; phwzw extends this interface with a kzbde method.
/// </summary>
System.UInt64 zvlxr 
{
get; 
}

}

}
