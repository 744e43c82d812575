using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace aymjo
{
	/// <summary>
	/// Represents the server negotiated params TLS server message.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Server encrypted extensions message <see cref="P:aymjo.eqkby.bynvz" />.
	/// </para>
	/// </remarks>
	internal class eqkby : devum
	{
		public const string cclfb = "ServerNegotiatedParams";

		private readonly beivb responseExtensions;
		private readonly HashingAlgorithmId hashingAlgorithm;

		private readonly mmtky handshakeStart;

		private ttjij<hgmmz> certificateRequest;

		private lpinh<CertificateChain> certificateChain;

		private readonly string applicationProtocol;
		private readonly hfgcr cipherSuite;

		private readonly StandardCipherSuite standardCipherSuite;
		private ttjij<bdqyp> keyShare;

		private ttjij<nxksg> preSharedKey;

		private lpinh<hrpzp> clientEarlyTrafficSecret;

		private lpinh<hrpzp> earlyNextData;

		/// <summary>
		/// No argument is checked here. Only applicationProtocol is normalized; every other value
		/// is stored as given.
		/// </summary>
		public eqkby(hfgcr cipherSuite, StandardCipherSuite standardCipherSuite, HashingAlgorithmId hashingAlgorithm, ttjij<bdqyp> keyShare, ttjij<nxksg> preSharedKey, lpinh<hrpzp> clientEarlyTrafficSecret, lpinh<hrpzp> earlyNextData, mmtky handshakeStart, ttjij<hgmmz> certificateRequest, lpinh<CertificateChain> certificateChain, string applicationProtocol)
		{
			this.cipherSuite = cipherSuite;
			this.standardCipherSuite = standardCipherSuite;
			this.keyShare = keyShare;
			this.preSharedKey = preSharedKey;
			this.clientEarlyTrafficSecret = clientEarlyTrafficSecret;
			this.earlyNextData = earlyNextData;
			// The response extension list always starts empty and belongs to this message.
			// Disposing the message clears it through obnxs.
			responseExtensions = new beivb();
			this.hashingAlgorithm = hashingAlgorithm;
			this.handshakeStart = handshakeStart;
			this.certificateRequest = certificateRequest;
			this.certificateChain = certificateChain;
			string protocol = applicationProtocol;
			// A null protocol becomes the empty string, so qbuct never returns null. Callers test
			// for an empty string, not for null.
			if (protocol == null)
			{
				protocol = string.Empty;
			}
			this.applicationProtocol = protocol;
		}

		/// <summary>
		/// Gets the cipher suite selected by the server.
		/// </summary>
		/// <value>
		/// The cipher suite selected by the server.
		/// </value>
		public hfgcr jpdhe
		{
			get
			{
				sjedr();
				return cipherSuite;
			}
		}

		public StandardCipherSuite cwesr
		{
			get
			{
				sjedr();
				return standardCipherSuite;
			}
		}

		/// <summary>
		/// Gets the selected key share.
		/// </summary>
		public ttjij<bdqyp> qzlhm
		{
			get
			{
				sjedr();
				return keyShare;
			}
		}

		/// <summary>
		/// Gets the named group that was negotiated with the client.
		/// </summary>
		public qkbtv wirtj
		{
			get
			{
				sjedr();
				// When no key share was selected, the group falls back to qkbtv.rkzmn instead of
				// failing.
				return qzlhm.rknbu<qkbtv>((bdqyp share) => share.urbto, () => qkbtv.rkzmn);
			}
		}

		/// <summary>
		/// Gets the selected psk.
		/// </summary>
		public ttjij<nxksg> nqfsv
		{
			get
			{
				sjedr();
				return preSharedKey;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a pre-shared key was accepted by the server.
		/// </summary>
		/// <value>
		///   <c>true</c> if a pre-shared key was accepted by the server; otherwise, <c>false</c>.
		/// </value>
		public bool klqnx
		{
			get
			{
				sjedr();
				// True exactly when the pre-shared key option holds a value.
				return nqfsv.ezhvx;
			}
		}

		/// <summary>
		/// Gets the client early traffic secret.
		/// </summary>
		public lpinh<hrpzp> qlwac
		{
			get
			{
				sjedr();
				return clientEarlyTrafficSecret;
			}
		}

		/// <summary>
		/// Gets the early next application data.
		/// </summary>
		public lpinh<hrpzp> edueu
		{
			get
			{
				sjedr();
				return earlyNextData;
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
			return cclfb;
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
		/// Gets an enumerable of the server response extensions.
		/// </summary>
		/// <value>The list of the server response extensions.</value>
		public IEnumerable<rubue> dfggv
		{
			get
			{
				sjedr();
				return responseExtensions.gphcg;
			}
		}

		/// <summary>
		/// Gets the hashing algorithm selected by the server.
		/// </summary>
		/// <value>
		/// The hashing algorithm.
		/// </value>
		public HashingAlgorithmId wvsmp
		{
			get
			{
				sjedr();
				return hashingAlgorithm;
			}
		}

		/// <summary>
		/// Gets the handshake start state.
		/// </summary>
		public mmtky pwxbi
		{
			get
			{
				sjedr();
				return handshakeStart;
			}
		}

		/// <summary>
		/// Gets the certficiate request extension.
		/// </summary>
		public ttjij<hgmmz> ufoki
		{
			get
			{
				sjedr();
				return certificateRequest;
			}
		}

		/// <summary>
		/// Gets the certificate sent in the compare cert verify record.
		/// </summary>
		public lpinh<CertificateChain> ejpay
		{
			get
			{
				sjedr();
				return certificateChain;
			}
		}

		/// <summary>
		/// Gets the selected application protocol.
		/// </summary>
		public string qbuct
		{
			get
			{
				sjedr();
				return applicationProtocol;
			}
		}

		/// <summary>
		/// Determines whether the server requested a client certificate and the tls settings actually support sending one.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the certificate should be sent (the server requeted a cert); otherwise, <c>false</c>.
		/// </returns>
		public virtual bool yelan()
		{
			sjedr();
			// A client certificate is asked for only when no pre-shared key was accepted and the
			// policy allows or requires one. A handshake that accepted a pre-shared key never
			// requests it.
			return !klqnx && pwxbi.ebndz();
		}

		/// <summary>
		/// Determines whether the client certificate is required.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the client cert is required; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool gbruw()
		{
			sjedr();
			// Unlike yelan, this ignores whether a pre-shared key was accepted and reflects only
			// the configured policy.
			return pwxbi.uridg();
		}

		/// <summary>
		/// Adds a tls v1.3 server response extension to the list of server response extensions.
		/// </summary>
		/// <param name="extension">The extension.</param>
		public void fbyrx(rubue extension)
		{
			sjedr();
			// Extensions are kept in the order they are added.
			responseExtensions.vinum(extension);
		}

		/// <summary>
		/// Gets a single extension based on the given <see cref="T:aymjo.qkbtv" />.
		/// </summary>
		/// <param name="extensionType">The type of extension.</param>
		/// <returns>
		/// The tls v1.3 extension if the given type matches, <c>null</c> otherwise.
		/// </returns>
		public rubue ehfrx(qkbtv extensionType)
		{
			sjedr();
			// Returns null when no response extension of that type is present.
			return responseExtensions.hijtm(extensionType);
		}

		/// <summary>
		/// Determines whether a tls v1.3 response extension of the given <see cref="T:aymjo.qkbtv" /> is present.
		/// </summary>
		/// <param name="extensionType">The tls v1.3 extension type.</param>
		/// <returns>
		///   <c>true</c> if such an extension is present; otherwise, <c>false</c>.
		/// </returns>
		public bool dwqsp(qkbtv extensionType)
		{
			sjedr();
			return responseExtensions.yijwa(extensionType);
		}

		/// <summary>
		/// Clears the list of the server extensions.
		/// </summary>
		public void obnxs()
		{
			sjedr();
			responseExtensions.gsxnh();
		}

		protected override int wvpcr()
		{
			// This message contributes no body bytes to the encoded length.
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
			return lfflc.yeozf;
		}

		/// <summary>
		/// Determines the next <see cref="T:aymjo.devum" />.
		/// </summary>
		/// <returns>
		/// A <see cref="T:aymjo.gtekp`1" /> with the server negotiated extensions.
		/// </returns>
		protected override gtekp<jdgku> qnlrq(wlwpi visitor)
		{
			return visitor.qriyq(this);
		}

		protected override void yexzg(bool disposing)
		{
			// Extensions are cleared only on explicit disposal, not from a finalizer path.
			if (disposing)
			{
				obnxs();
			}
		}
	}
}
