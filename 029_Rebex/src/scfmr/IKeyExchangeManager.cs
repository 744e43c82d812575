using System;

namespace scfmr;

/// <summary>
/// Key exchange manager. Manages the key exchange protocol according to the TLS 1.3 standard.
/// </summary>
interface IKeyExchangeManager : IDisposable
{
  /// <summary>
  /// Try getting the key exchange response based on the given key exchange request. 
  /// </summary>
  /// <param name="msg1">Encoded client_hello handshake message.</param>
  /// <param name="offeredGroups">List of offered groups. This list is usually provided by the other side.</param>
  /// <param name="def">Default key exchange group.</param>
  /// <param name="request">Key exchange request.</param>
  ynrui TryGetKeyExchangeResponse(cybws msg1, ezwmv offeredGroups, gpnru def, vzish? request = null);

  /// <summary>
  /// Takes the encoded client_hello, as CalculateServerKeys does, and falls back to the default
  /// group in def.
  /// </summary>
  ynrui ProcessClientHello(ynrui msg1, gpnru def);

  /// <summary>
  /// Takes the encoded server_hello, as CalculateClientKeys does, and falls back to the default
  /// group in def.
  /// </summary>
  ynrui ProcessServerHello(ynrui msg2, gpnru def);

  /// <summary>
  /// Calculates Server Private and Public Key
  /// </summary>
  /// <param name="msg2">Encoded server_hello handshake message.</param>
  /// <param name="def">Default group used for key exchange.</param>
  /// <param name="dependencies">Supported groups based on server's admin settings.</param>
  /// <param name="tls13KeyShareEntry">Key share of client.</param>
  /// <param name="suite">Selected TLS 1.3 standard cipher suite.</param>
  ynrui CalculateServerKeys(ynrui msg2, gpnru def, iaevt<dljhb> dependencies, utxei? tls13KeyShareEntry, Rebex.Net.Tls13.StandardCipherSuite suite);

  /// <summary>
  /// Calculates Client Private and Public Key
  /// </summary>
  /// <param name="msg1">Encoded client_hello handshake message.</param>
  /// <param name="def">Default group used for key exchange.</param>
  /// <param name="dependencies">Supported groups based on client's admin settings.</param>
  /// <param name="tls13KeyShareEntry">Key share of client.</param>
  /// <param name="suite">Selected TLS 1.3 standard cipher suite.</param>
  ynrui CalculateClientKeys(ynrui msg1, gpnru def, iaevt<dljhb> dependencies, utxei? tls13KeyShareEntry, Rebex.Net.Tls13.StandardCipherSuite suite);

  /// <summary>
  /// Combines the server's public key with the client's private key to produce the shared secret
  /// that the key derivation steps take as input.
  /// </summary>
  ynrui CalculateSharedSecret(ynrui serverPublicKey, ynrui clientPrivateKey);

  /// <summary>
  /// Handles one encoded handshake message and returns the encoded result.
  /// </summary>
  ynrui ProcessMessage(ynrui msg);

  /// <summary>
  /// Derives a secret from the input se. The four Derive methods share this signature and differ
  /// only in which derived secret they return.
  /// </summary>
  ynrui DeriveFirstSecret(ynrui se);

  ynrui DeriveSecondSecret(ynrui se);

  ynrui DeriveThirdSecret(ynrui se);

  ynrui DeriveFourthSecret(ynrui se);
}
