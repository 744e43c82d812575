/*
 * Key schedule whose steps each take a flitk secret and return a new flitk, so results chain from
 * CreateEarlySecret through the derive, combine and update methods; the traffic and protection
 * methods also read an ITranscriptHash.
 */
using System;
using System.Buffers;

namespace gnyis;

interface IKeySchedule : IDisposable
{
	/// <summary>
	/// context defaults to null, so callers may omit it.
	/// </summary>
	flitk CreateEarlySecret(EndpointRole role, jbnvn input, ITranscriptHash transcript, nzswr context = null);
	flitk DeriveClientTrafficSecret(flitk secret, ITranscriptHash transcript);
	flitk DeriveServerTrafficSecret(flitk secret, ITranscriptHash transcript);
	/// <summary>
	/// hash is nullable, so protection can be created without a dynou value; the server variant
	/// below has the same shape.
	/// </summary>
	flitk CreateClientProtection(flitk secret, ITranscriptHash transcript, shnnd<scsbr> values, dynou? hash, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
	flitk CreateServerProtection(flitk secret, ITranscriptHash transcript, shnnd<scsbr> values, dynou? hash, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
	flitk CombineSecrets(flitk first, flitk second);
	flitk DeriveHandshakeSecret(flitk secret);
	flitk DeriveMasterSecret(flitk secret);
	flitk DeriveResumptionSecret(flitk secret);
	flitk DeriveExporterSecret(flitk secret);
	flitk UpdateTrafficSecret(flitk secret);
}
