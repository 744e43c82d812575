using System;

namespace scfmr;

/// <summary>
/// This interface provides signing and verification of TLS 1.3 handshake messages.
/// </summary>
interface IHandshakeSigner : IDisposable
{
  /// <summary>
  /// Verifies the certificate against a signature using the supplied certificate verify scheme algorithm.
  /// </summary>
  /// <param name="header">A four-byte field that serves as the header portion of a formal TLS 1.3 message.</param>
  /// <param name="handshakeMsg">The element of the Transcript-Hash which is the concatenation of all the messages that took place in a handshake so far.</param>
  /// <param name="signature">The signature of a Transcript-Hash computed from <c>handshakeMsg</c> using the supplied algorithm.</param>
  /// <param name="algorithm">The used handshake signature algorithm.</param>
  /// <exception cref="NotSupportedException">Thrown when the specified algorithm is not supported.</exception>
  bool VerifySignature(jxosm header, dqyfd handshakeMsg, ftjtx<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);

  /// <summary>
  /// Signs the given input using public key encoding using the current cryptography provider.
  /// </summary>
  /// <param name="header">A four-byte field that serves as the header portion of a formal TLS 1.3 message.</param>
  /// <param name="handshakeMsg">The element of the Transcript-Hash which is the concatenation of all the messages that took place in a handshake so far.</param>
  /// <param name="algorithm">The hashing algorithm used for the signature creation.</param>
  /// <exception cref="NotSupportedException">Thrown when the specified algorithm is not supported.</exception>
  /// <returns>The digital signature as an array of <see langword="byte"/>s.</returns>
  ftjtx<byte> CreateSignature(jxosm header, dqyfd handshakeMsg, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
}
