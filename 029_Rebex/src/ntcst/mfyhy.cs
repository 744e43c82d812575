/*
 * Disposable interface exposing two qxnob values, a hash algorithm id and a juxbv; fgtlc returns
 * another mfyhy, and hgpou takes a byte sequence.
 */
using System;
using System.Security;
using Rebex.Security.Cryptography;
#nullable enable

namespace ntcst {
internal interface mfyhy : System.IDisposable 
{
 
qxnob lgpcg 
{
get; 
}

global::Rebex.Security.Cryptography.HashingAlgorithmId eefal 
{
get; 
}

 
juxbv vpcff 
{
get; 
}

global::ntcst.mfyhy fgtlc();

void hgpou(global::ntcst.fdobv<System.Byte> data);

global::ntcst.qxnob ngrkn 
{
get; 
}
}

}
