/*
 * Error codes for cryptographic failures. Negative values cover bad arguments, lengths, state and
 * internal errors, and positive values cover format, key, signature, MAC and decryption problems.
 * The numbers are not contiguous, and DecryptionFailed is 12 even though it is listed last.
 */
namespace xmsdr
{
    internal enum CryptoErrorCode
    {
        InvalidArgument = -4,
        InvalidLength = -3,
        InvalidState = -2,
        InternalError = -1,
        InvalidFormat = 1,
        UnexpectedEnd = 2,
        InvalidPadding = 3,
        InvalidPassword = 4,
        UnsupportedFormat = 5,
        UnsupportedCipher = 6,
        MacError = 10,
        KeyMismatch = 16,
        KdfError = 17,
        InvalidSignature = 19,
        InvalidPublicKey = 20,
        EccKeyMalformed = 22,
        RsaKeyMalformed = 23,
        NotSupportedKey = 24,
        NotSupportedOperation = 25,
        InvalidKey = 26,
        KeyTooShort = 27,
        NoMatchingAlgorithm = 28,
        VerificationFailed = 30,
        DecryptionFailed = 12
    }
}
