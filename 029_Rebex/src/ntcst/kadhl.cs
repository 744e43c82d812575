/*
 * Disposable interface whose one method takes a key, a byte sequence and a hash algorithm id, and
 * returns a jhxrv.
 */
using System;
#nullable enable

namespace ntcst {
internal interface kadhl : System.IDisposable 
{
global::ntcst.jhxrv vknlf(global::ntcst.lqgme key, global::ntcst.fdobv<System.Byte> data, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
}

}
