 
/*
 * Transforms a byte array under a stated PKCS algorithm identifier.
 */
#pragma warning disable CA1416
namespace oxiyh {
internal interface IDataTransform {
Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }
byte[] Transform(byte[] data);
}
}
