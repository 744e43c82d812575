/*
 * Secret derivation chain producing igwch values: an early secret from a pre-shared key, handshake
 * and master secrets mixed with key shares and cipher suite, then traffic, exporter and resumption
 * secrets.
 */
using System;

using Rebex.Net.Tls13;
using xaaom;

namespace xaaom
{
	internal interface IKeySchedule : IDisposable
	{
		/// <summary>
		/// context defaults to null, so callers may omit it.
		/// </summary>
		igwch CreateEarlySecret(ConnectionSide side, biswq preSharedKey, IIncrementalHash hash, gexcv context = null);

		igwch DeriveClientEarlySecret(igwch secret, IIncrementalHash hash);

		igwch DeriveEarlyExporterSecret(igwch secret, IIncrementalHash hash);

		igwch DeriveHandshakeSecret(igwch secret, IIncrementalHash hash, dqdmk<ceaty> keyShare, NamedGroup? group, StandardCipherSuite cipherSuite);

		igwch DeriveMasterSecret(igwch secret, IIncrementalHash hash, dqdmk<ceaty> keyShare, NamedGroup? group, StandardCipherSuite cipherSuite);

		igwch Combine(igwch first, igwch second);

		igwch DeriveClientTrafficSecret(igwch secret);

		igwch DeriveServerTrafficSecret(igwch secret);

		igwch DeriveExporterSecret(igwch secret);

		igwch DeriveResumptionSecret(igwch secret);

		/// <summary>
		/// Takes one traffic secret and returns a new one in its place.
		/// </summary>
		igwch UpdateTrafficSecret(igwch secret);
	}
}
