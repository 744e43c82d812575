using System;
using System.Runtime.CompilerServices;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace aymjo
{
	/// <summary>
	/// Represents the starting state of a server-side handshake.
	/// </summary>
	internal class mmtky : devum
	{
		/// <summary>
		/// Name reported by bynvz for logging and error messages.
		/// </summary>
		private const string StepName = "ServerHandshakeStart";
		private readonly deypo handshakeSettings;
		/// <summary>
		/// Settings are required. A null value fails here rather than later, at the first
		/// certificate-policy query made through cgozw.
		/// </summary>
		public mmtky(deypo handshakeSettings)
		{
			if (handshakeSettings == null)
			{
				throw new ArgumentNullException("handshakeSettings");
			}
			this.handshakeSettings = handshakeSettings;
		}
		/// <summary>
		/// Gets the handshake settings.
		/// </summary>
		public deypo cgozw
		{
			get
			{
				sjedr();
				return handshakeSettings;
			}
		}
		/// <summary>
		/// Gets the name of this <see cref="T:aymjo.devum" />. Used for logging and error messaging.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String" /> with the <see cref="P:aymjo.devum.bynvz" />.
		/// </returns>
		public override string bynvz()
		{
			sjedr();
			return StepName;
		}
		public override bool ehsep
		{
			get
			{
				sjedr();
				return true;
			}
		}
		/// <summary>
		/// Determines whether the client certificate is requested.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the client cert is requested; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool ebndz()
		{
			sjedr();
			// Both the Allow and the Require policy count as asking for a client certificate. When
			// the settings hold no TLS parameters, the fallback returns false, so no certificate
			// is requested.
			return cgozw.uspsj.rknbu<bool>((TlsParameters parameters) => parameters.CertificatePolicy == TlsCertificatePolicy.AllowClientCertificate || parameters.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate, () => false);
		}
		/// <summary>
		/// Determines whether the client certificate is required.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the client cert is required; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool uridg()
		{
			sjedr();
			// Only the Require policy makes the client certificate mandatory. With Allow, this
			// returns false while ebndz returns true.
			return cgozw.uspsj.rknbu<bool>((TlsParameters parameters) => parameters.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate, () => false);
		}
		protected override int wvpcr()
		{
			// This state writes no message body, so its encoded length is zero.
			return 0;
		}
		/// <summary>
		/// Gets the record format version.
		/// </summary>
		/// <returns>
		/// The <see cref="T:aymjo.lfflc" />.
		/// </returns>
		protected override lfflc wcugm()
		{
			return lfflc.aoqan;
		}
		/// <summary>
		/// Determines the next <see cref="T:aymjo.devum" />.
		/// </summary>
		/// <returns>
		/// A <see cref="T:aymjo.gtekp`1" /> with the next handshake step.
		/// </returns>
		protected override gtekp<jdgku> qnlrq(wlwpi visitor)
		{
			return visitor.tears(this);
		}
		protected override void yexzg(bool disposing)
		{
		}
	}
}
