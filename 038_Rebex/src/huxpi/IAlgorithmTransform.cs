/*
 * Pairs an algorithm identifier with a method that maps input bytes to output bytes.
 */
namespace huxpi;
internal interface IAlgorithmTransform
{
Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }
byte[] Transform(byte[] data);
}
