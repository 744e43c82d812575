/*
 * Holds the local and remote certificate chains, either of which may be None; both are set in the
 * constructor and cannot change afterwards.
 */
namespace Rebex.Net.Tls13.State
{
	/// <summary>
	/// Holds a pair of optional certificate chains.
	/// </summary>
	internal class CertificateChainPair
	{
		private Optional<TlsCertificateChain> localChain;
		private Optional<TlsCertificateChain> remoteChain;

		public CertificateChainPair(Optional<TlsCertificateChain> localChain, Optional<TlsCertificateChain> remoteChain)
		{
			LocalChain = localChain;
			RemoteChain = remoteChain;
		}

		public Optional<TlsCertificateChain> LocalChain
		{
			get { return localChain; }
			private set { localChain = value; }
		}

		public Optional<TlsCertificateChain> RemoteChain
		{
			get { return remoteChain; }
			private set { remoteChain = value; }
		}

		/// <summary>
		/// Pair with neither chain set.
		/// </summary>
		public static CertificateChainPair Empty
		{
			get { return empty; }
		}

		/// <summary>
		/// One shared instance that Empty returns; the private setters keep it from changing.
		/// </summary>
		private static readonly CertificateChainPair empty = new CertificateChainPair(Optional<TlsCertificateChain>.None, Optional<TlsCertificateChain>.None);
	}
}
