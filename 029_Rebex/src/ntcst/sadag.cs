/*
 * Interface with settable Int32, string and DecompressionMethods properties, a vxeqi, a
 * CancellationTokenSource, and adupg taking a message with an Exception.
 */
using System;
using System.Net;
using System.Threading;
#nullable enable

namespace ntcst {
internal interface sadag 
{
System.Int32 nnktc 
{
get; 
set; 
}

global::ntcst.vxeqi jwezc 
{
get; 
}

void ijrcq();
void zsnwu(System.Boolean value);
 
System.String hkaua 
{
get; 
set; 
}

System.Net.DecompressionMethods qczty 
{
get; 
set; 
}

 
/// <summary>
/// Exposing the source rather than only its token lets holders cancel as well as observe.
/// </summary>
System.Threading.CancellationTokenSource fgxeu 
{
get; 
}

void adupg(System.String message, System.Exception exception);
}

}
