namespace ipksn
{
	/// <summary>
	/// Type of TLS extension.
	/// </summary>
	internal enum enlkc
	{
		/// <summary>
		/// Members are declared out of numeric order; stbbm takes the implicit value 11 because it
		/// follows sbuqq (10).
		/// </summary>
		sbuqq = 10,
		/// <summary>
		/// SupportedPointFormatExtension.
		/// </summary>
		stbbm,
		/// <summary>
		/// SignatureAlgorithmsExtension.
		/// </summary>
		crcnn = 13,
		/// <summary>
		/// RenegotiationInfoExtension.
		/// </summary>
		wlpsf = 65281,
		/// <summary>
		/// ApplicationLayerProtocolNegotiationExtension.
		/// </summary>
		eqboq = 16,
		hgbtw = 23,
		/// <summary>
		/// ServerNameIndicationExtension.
		/// </summary>
		alqug = 0,
		/// <summary>
		/// The status_request extension.
		/// </summary>
		nxjbw = 5,
		/// <summary>
		/// SupportedVersionsExtension
		/// </summary>
		vlxyq = 43
	}
}
