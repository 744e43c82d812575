/*
 * Disposable interface exposing a trwuc and two read-only byte sequences, with sxyhg producing an
 * nbuvr.
 */
using System;
#nullable enable

namespace ntcst {
internal interface lwxrr : System.IDisposable 
{
global::ntcst.trwuc clomt 
{
get; 
}

global::ntcst.nbuvr sxyhg();

global::ntcst.fdobv<System.Byte> tnlpo 
{
get; 
}

global::ntcst.fdobv<System.Byte> txijj 
{
get; 
}

}

}
