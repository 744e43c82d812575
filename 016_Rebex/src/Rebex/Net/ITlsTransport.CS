namespace Rebex.Net {
	internal interface ITlsTransport {
		// Returns true when value of Settings property is already set.
		bool HasSettings { get; }

		// Initializes transport layer.
		void Initialize(SslCertificateValidationEventArgs args);

		// Gets data about TLS connection.
		SslSettings Settings { get; }

	}
}
