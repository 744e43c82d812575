/*
 * Disposable interface whose two methods share a key, a qxnob context and a hash algorithm id;
 * hpkxq also takes a byte sequence and returns a Boolean, while yzcfv returns a byte sequence.
 */
using System;
#nullable enable

namespace ntcst {
internal interface kuzwh : System.IDisposable 
{
System.Boolean hpkxq(global::ntcst.lqgme key, global::ntcst.qxnob context, global::ntcst.fdobv<System.Byte> data, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
global::ntcst.fdobv<System.Byte> yzcfv(global::ntcst.lqgme key, global::ntcst.qxnob context, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
}

}
