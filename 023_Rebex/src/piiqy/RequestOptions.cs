/*
 * Holds per-request settings as plain fields behind get/set properties, with a constructor that
 * enables TLS and chunked encoding and sets two TLS version values.
 */
namespace piiqy {
	internal class RequestOptions {
		private bool followRedirects;
		private bool tlsEnabled;
		private bool useChunkedEncoding;
		private bool gracefulClose;
		private avgdq tlsVersions;
		private avgdq fallbackTlsVersions;
		private bool internalOption;

		public bool FollowRedirects {
			get { return followRedirects; }
			set { followRedirects = value; }
		}
		public bool TlsEnabled {
			get { return tlsEnabled; }
			set { tlsEnabled = value; }
		}
		public bool UseChunkedEncoding {
			get { return useChunkedEncoding; }
			set { useChunkedEncoding = value; }
		}
		public bool GracefulClose {
			get { return gracefulClose; }
			set { gracefulClose = value; }
		}
		public avgdq TlsVersions {
			get { return tlsVersions; }
			set { tlsVersions = value; }
		}
		/// <summary>
		/// Stored separately from TlsVersions, and nothing here checks that the two values agree.
		/// </summary>
		public avgdq FallbackTlsVersions {
			get { return fallbackTlsVersions; }
			set { fallbackTlsVersions = value; }
		}
		internal bool InternalOption {
			get { return internalOption; }
			set { internalOption = value; }
		}

		/// <summary>
		/// FollowRedirects, GracefulClose and InternalOption are not set here, so they start at the
		/// bool default of false.
		/// </summary>
		internal RequestOptions() {
			TlsEnabled = true;
			UseChunkedEncoding = true;
			TlsVersions = avgdq.plntt;
			FallbackTlsVersions = avgdq.hxxyl;
		}
	}
}
