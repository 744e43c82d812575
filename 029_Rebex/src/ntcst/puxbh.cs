/*
 * Interface adding to six base interfaces two methods that take a byte segment and return
 * sevux<Int32>.
 */
using System;
using System.Net.Sockets;
#nullable enable

namespace ntcst {
internal interface puxbh : kbhjd, yygpu, System.IDisposable, kdind, System.IAsyncDisposable, xrnax 
{
global::ntcst.sevux<System.Int32> askke(System.ArraySegment<System.Byte> buffer);
global::ntcst.sevux<System.Int32> ohgrq(System.ArraySegment<System.Byte> buffer);
}

}
