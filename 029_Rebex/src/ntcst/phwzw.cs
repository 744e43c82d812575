using System;
#nullable enable

namespace ntcst {
internal interface phwzw : ksthg 
{
/// <summary>
/// kzbde is a method beside the inherited zvlxr property; both return UInt64.
/// </summary>
System.UInt64 kzbde();
}

}
