/*
 * Key-schedule stages written as udyca derivations: an early secret from a pre-shared key and
 * transcript, then binder, handshake, master, application, exporter and resumption secrets, with
 * UpdateTrafficSecret producing the next traffic secret.
 */
using System;
using Rebex.Security.Cryptography;

namespace tomjb;

internal interface IKeySchedule : IDisposable
{
    udyca CreateEarlySecret(EndpointRole role, rawjb preSharedKey, ITranscriptHash transcript, eixyl context = null);
    udyca DeriveClientEarlySecret(udyca secret, ITranscriptHash transcript);
    udyca DeriveBinderKey(udyca secret, ITranscriptHash transcript);
    /// <summary>
    /// The group is nullable, so a handshake derivation may pass the key-share list without a
    /// selected group.
    /// </summary>
    udyca DeriveHandshakeSecret(udyca secret, ITranscriptHash transcript, tewvh<wrejp> keyShares, syely? group, Rebex.Net.Tls13.StandardCipherSuite suite);
    udyca DeriveAlternateHandshakeSecret(udyca secret, ITranscriptHash transcript, tewvh<wrejp> keyShares, syely? group, Rebex.Net.Tls13.StandardCipherSuite suite);
    udyca DeriveMasterSecret(udyca handshakeSecret, udyca trafficSecret);
    udyca DeriveClientApplicationSecret(udyca secret);
    udyca DeriveServerApplicationSecret(udyca secret);
    udyca DeriveExporterSecret(udyca secret);
    udyca DeriveResumptionSecret(udyca secret);
    udyca UpdateTrafficSecret(udyca secret);
}
