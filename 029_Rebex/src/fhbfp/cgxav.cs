namespace fhbfp
{
	using System.Diagnostics.CodeAnalysis;
	using System.Security.Cryptography.X509Certificates;
	using qralb;
	using tottr;
	using Rebex.Net;
	using Rebex;

	/// <summary>
	/// Represents second TLS 1.3 handshake state
	/// </summary>
	internal class cgxav : wlsfq
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="cgxav"/> class.
		/// </summary>
		public cgxav(qcbiy handshakeConnectionStateFactory, wlsfq previousState, ivomw handshakeSerializer)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.zthpp)
		{
		}
	}
}
