namespace ipksn
{
	/// <summary>
	/// SSL or TLS session, regardless of underlying transport protocol.
	/// </summary>
	internal interface duuwt
	{
		bool dbfep { get; }
		void fxuyk(Rebex.Net.SslCertificateValidationEventArgs p0);
		Rebex.Net.SslSettings thfiv { get; }
	}
}
