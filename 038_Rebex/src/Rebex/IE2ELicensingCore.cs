/*
 * Declares making a fingerprint of a byte buffer with a chosen hashing algorithm, and checking a
 * buffer against a given fingerprint.
 */
using Rebex.IO;

namespace Rebex;

internal interface IE2ELicensingCore
{
    byte[] CreateLicenseKeyFingerprint(byte[] buffer, Security.Cryptography.HashingAlgorithmId hashingAlgorithmId);
    bool VerifyLicenseKeyFingerprint(byte[] buffer, Security.Cryptography.HashingAlgorithmId hashingAlgorithmId, byte[] fingerprint);
}
