using System;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Net;
using System.Net.Sockets;
namespace ipksn {
/// <summary>
/// TLS 1.3 style key schedule; each call takes a state value and returns the next one.
/// </summary>
internal interface IKeySchedule : IDisposable {
    /// <summary>
    /// If preSharedKey is null, the schedule starts without a PSK.
    /// </summary>
    innde Create(qdjac context, gesnr provider, seidm hashAlgorithmId, helbs preSharedKey = null);
    /// <summary>
    /// Derive the early secret before the binder key, because the binder key builds on it.
    /// </summary>
    innde DeriveEarlySecret(innde keyScheduleState, seidm hashAlgorithmId);
    innde DeriveBinderKey(innde keyScheduleState, seidm hashAlgorithmId);
    /// <summary>
    /// Completes the handshake hash calculation.
    /// </summary>
    /// <param name="keyScheduleState">Key schedule to use.</param>
    /// <param name="hashAlgorithmId">Hash algorithm to use.</param>
    /// <param name="earlySecret">Early secret (if zeroed, 0 is assumed).</param>
    /// <param name="keyExchange">Key exchange method shared secret bytes (if null, 0 is assumed).</param>
    /// <param name="cipherSuite">Cipher suite to initialize.</param>
    /// <returns>Updated key schedule.</returns>
    innde CompleteEndpointHandshake(innde keyScheduleState, seidm hashAlgorithmId, amlje<knrtv> earlySecret, System.Nullable<emnrh> keyExchange, StandardCipherSuite cipherSuite);
    /// <summary>
    /// Completes the handshake hash calculation.
    /// </summary>
    /// <param name="keyScheduleState">Key schedule to use.</param>
    /// <param name="hashAlgorithmId">Hash algorithm to use.</param>
    /// <param name="earlySecret">Early secret (if zeroed, 0 is assumed).</param>
    /// <param name="keyExchange">Key exchange method shared secret bytes (if null, 0 is assumed).</param>
    /// <param name="cipherSuite">Cipher suite to initialize.</param>
    /// <returns>Updated key schedule.</returns>
    innde CompleteCipherStateHandshake(innde keyScheduleState, seidm hashAlgorithmId, amlje<knrtv> earlySecret, System.Nullable<emnrh> keyExchange, StandardCipherSuite cipherSuite);
    /// <summary>
    /// Merges two schedule states into one.
    /// </summary>
    innde Combine(innde current, innde other);
    /// <summary>
    /// Must run after the handshake is completed and before DeriveMasterSecret.
    /// </summary>
    innde DeriveHandshakeTrafficSecrets(innde keySchedule);
    /// <summary>
    /// Calculates the next key schedule state.
    /// </summary>
    /// <param name="keySchedule">Key schedule to use.</param>
    /// <returns>Updated key schedule.</returns>
    innde DeriveMasterSecret(innde keySchedule);
    /// <summary>
    /// Calculates the next key schedule state.
    /// </summary>
    /// <param name="keySchedule">Key schedule to use.</param>
    /// <returns>Updated key schedule.</returns>
    innde DeriveApplicationSecrets(innde keySchedule);
    /// <summary>
    /// Calculates the next key schedule state.
    /// </summary>
    /// <param name="keySchedule">Key schedule to use.</param>
    /// <returns>Updated key schedule.</returns>
    innde DeriveResumptionSecret(innde keySchedule);
    /// <summary>
    /// Moves the traffic secret to its next generation, which key updates require; earlier secrets
    /// are not restored.
    /// </summary>
    innde UpdateTrafficSecret(innde keySchedule);
}
}
