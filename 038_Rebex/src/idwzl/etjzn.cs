/*
 * etjzn pairs a PKCS AlgorithmIdentifier property with fsmfb, which maps a byte array to a byte
 * array.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl {
internal interface etjzn {
    AlgorithmIdentifier rzytt { get; }
    byte[] fsmfb(byte[] data);
}
}
