using System;
#nullable enable

namespace ntcst {
/// <summary>
/// GetPublicKey takes no input, while ComputeSharedSecret maps one byte array to another.
/// </summary>
internal interface ohivr 
{
System.Byte[] GetPublicKey();

System.Byte[] ComputeSharedSecret(System.Byte[] peerPublicKey);
}

}
