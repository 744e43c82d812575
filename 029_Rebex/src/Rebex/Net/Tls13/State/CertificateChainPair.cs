namespace Rebex.Net.Tls13.State
{
	/// <summary>
	/// Holds a pair of optional certificate chains.
	/// </summary>
	internal class CertificateChainPair
	{
		private Option<TlsCertificateChain> localChain;
		private Option<TlsCertificateChain> remoteChain;

		public CertificateChainPair(Option<TlsCertificateChain> localChain, Option<TlsCertificateChain> remoteChain)
		{
			LocalChain = localChain;
			RemoteChain = remoteChain;
		}

		public Option<TlsCertificateChain> LocalChain
		{
			get { return localChain; }
			private set { localChain = value; }
		}

		public Option<TlsCertificateChain> RemoteChain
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

		private static readonly CertificateChainPair empty = new CertificateChainPair(Option<TlsCertificateChain>.None, Option<TlsCertificateChain>.None);
	}
}
