/*
 * Async-disposable interface with two methods that take an xoyxf and yield an Int32; lbdls also
 * takes a TimeSpan timeout.
 */
using System;
using System.Threading.Tasks;
#nullable enable

namespace ntcst {
internal interface mnaup : xrnax, System.IDisposable, kdind, System.IAsyncDisposable 
{
System.Threading.Tasks.Task<System.Int32> zonlx(global::ntcst.xoyxf value);
System.Threading.Tasks.Task<System.Int32> lbdls(global::ntcst.xoyxf value, System.TimeSpan timeout);
}

}
