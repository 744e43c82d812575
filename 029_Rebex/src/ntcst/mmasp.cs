/*
 * Interface joining seven base interfaces, with both sync and async disposal among them. It adds a
 * kbhjd, an Int32, two awaitable Task properties and two async methods.
 */
using System;
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface mmasp : kbhjd, yygpu, System.IDisposable, kdind, System.IAsyncDisposable, xrnax, mnaup 
{
global::ntcst.kbhjd qvvsr 
{
get; 
}

System.Int32 ffjzf 
{
get; 
}

System.Threading.Tasks.Task ewimi 
{
get; 
}

/// <summary>
/// ccnmt completes with an hawzx, which mbhkl.ftwrl also exposes.
/// </summary>
System.Threading.Tasks.Task<global::ntcst.hawzx> ccnmt 
{
get; 
}

System.Threading.Tasks.Task<global::ntcst.ndpoi<global::ntcst.yihfx>> ovjrb(global::ntcst.sujdp value);
System.Threading.Tasks.Task fhofv();
}

}
