/*
 * Disposable, async-disposable interface over a socket-like connection. It exposes the underlying
 * Socket, two EndPoints, TLS parameters and connection end, several settable Int32 values and a
 * nullable string. Alongside these it offers synchronous byte-transfer overloads and
 * IAsyncResult-style begin/end methods. otdte extends it with Task-based versions.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Security.Cryptography;
#nullable enable

namespace ntcst {
internal interface qkatq : drdac, System.IDisposable, System.IAsyncDisposable 
{
global::ntcst.qlcbt lcmmh {
get; 
}

System.Boolean btpab {
get; 
}

 
System.Int32 zkipq {
get; 
}

System.String lbwbj {
get; 
}

 
global::ntcst.uantb vfriz {
get; 
}

global::ntcst.mgbny upisn {
get; 
}

/// <summary>
/// cvyhx returns a plain byte array rather than the fdobv sequence other interfaces use.
/// </summary>
System.Byte[] cvyhx();
 
System.String sciwo {
get; 
}

/// <summary>
/// dhwmm returns ndpoi&lt;yihfx&gt; directly; otdte's wkrsx returns the same type through a Task.
/// </summary>
global::ntcst.ndpoi<global::ntcst.yihfx> dhwmm();
 
/// <summary>
/// bsqgg and dtzhp are both rdvpu, the type that kokxj.vzfnk returns and qogwz.nbhlu receives.
/// </summary>
global::ntcst.rdvpu bsqgg {
get; 
}

global::ntcst.rdvpu dtzhp {
get; 
}

System.Boolean gizep {
get; 
}

global::Rebex.Net.TlsConnectionEnd dsxdr {
get; 
}

 
global::ntcst.dltgf yowio {
get; 
}

global::Rebex.Net.TlsParameters locto {
get; 
set; 
}

global::ntcst.zisac apygx {
get; 
set; 
}

global::ntcst.inbgd apniz();
/// <summary>
/// The option parameter is a qnrvu, whose one declared member is rjzta (0).
/// </summary>
System.Boolean vglht(System.Int32 value, global::ntcst.qnrvu option);

System.Net.Sockets.Socket uzxxi {
get; 
}

System.Int32 qymsc {
get; 
set; 
}

System.Int32 ccvoc {
get; 
set; 
}

 
System.Int32 ztqux {
get; 
set; 
}

System.Net.EndPoint ikpyl {
get; 
}

System.Net.EndPoint slhqq {
get; 
}

/// <summary>
/// These are two sets of five overloads with the same shapes: array, array with flags, array with
/// size and flags, array with offset and size, and segment. cdbyp through oymvc form the first set
/// and lwddn through qwffs the second.
/// </summary>
System.Int32 cdbyp(System.Byte[] buffer);
System.Int32 ccxhg(System.Byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
System.Int32 yuyaw(System.Byte[] buffer, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags);
System.Int32 refjx(System.Byte[] buffer, System.Int32 offset, System.Int32 size);
System.Int32 oymvc(System.ArraySegment<System.Byte> buffer);
System.Int32 lwddn(System.Byte[] buffer);
System.Int32 bcmfj(System.Byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
System.Int32 lomkv(System.Byte[] buffer, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags);
System.Int32 ucqhs(System.Byte[] buffer, System.Int32 offset, System.Int32 size);
System.Int32 qwffs(System.ArraySegment<System.Byte> buffer);
void obkdc();
void eqwtv();
void bhbku();
void nzooj(System.Net.EndPoint endPoint);
void oreps(System.String host, System.Int32 port);
/// <summary>
/// These methods follow the IAsyncResult pattern: a method taking a callback and state returns an
/// IAsyncResult, which is later passed to a method that takes one to finish the operation.
/// </summary>
System.IAsyncResult krgcg(System.Net.EndPoint endPoint, System.AsyncCallback callback, System.Object state);
System.IAsyncResult hpdvu(System.String host, System.Int32 port, System.AsyncCallback callback, System.Object state);
void idrex(System.IAsyncResult asyncResult);
System.Int32 ymwag(System.Byte[] buffer, System.Int32 offset, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags);
System.IAsyncResult kdxgp(System.Byte[] buffer, System.Int32 offset, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, System.Object state);
System.Int32 lwnyg(System.IAsyncResult asyncResult);
System.Int32 pkevc(System.Byte[] buffer, System.Int32 offset, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags);
System.IAsyncResult swizr(System.Byte[] buffer, System.Int32 offset, System.Int32 size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, System.Object state);
System.Int32 fqzgq(System.IAsyncResult asyncResult);
System.IAsyncResult tmadm(System.AsyncCallback callback, System.Object state);
void zdvzr(System.IAsyncResult asyncResult);
/// <summary>
/// SocketShutdown selects Receive, Send or Both.
/// </summary>
void xxdms(System.Net.Sockets.SocketShutdown how);
void glthn();
 
/// <summary>
/// gfcjw is the only member declared nullable here, so it may return null and accept null.
/// </summary>
System.String? gfcjw {
get; 
set; 
}

}

}
