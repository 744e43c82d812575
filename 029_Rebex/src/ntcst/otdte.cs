/*
 * Async-disposable interface extending qkatq with six Task-returning members. rbirh and uwunt take
 * a byte segment and yield an Int32; ygykl, wbixh and ktsrh take nothing; wkrsx yields
 * ndpoi<yihfx>.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
#nullable enable

namespace ntcst {
internal interface otdte : qkatq, drdac, System.IDisposable, System.IAsyncDisposable 
{
System.Threading.Tasks.Task<System.Int32> rbirh(System.ArraySegment<System.Byte> buffer);
System.Threading.Tasks.Task<System.Int32> uwunt(System.ArraySegment<System.Byte> buffer);
System.Threading.Tasks.Task ygykl();
System.Threading.Tasks.Task wbixh();
System.Threading.Tasks.Task<global::ntcst.ndpoi<global::ntcst.yihfx>> wkrsx();
System.Threading.Tasks.Task ktsrh();
}

}
