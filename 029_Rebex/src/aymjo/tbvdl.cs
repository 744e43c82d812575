using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Security.Cryptography;

namespace aymjo
{
	/// <summary>
	/// Represents the server hello TLS server message
	/// </summary>
	/// <remarks>
	/// Server hello message <see cref="P:aymjo.tbvdl.bynvz" />:
	/// <code>
	/// struct {
	///     ProtocolVersion server_version;
	///     Random random;
	///     SessionID session_id;
	///     CipherSuite cipher_suite;
	///     CompressionMethod compression_method;
	///     Extension extensions&lt;0..2^16-1&gt;;
	/// } ServerHello;
	/// </code>
	/// </remarks>
	internal class tbvdl : devum, jlcqf, IDisposable
	{
		/// <summary>
		/// The server hello message name.
		/// </summary>
		public const string wlpci = "ServerHello";

		/// <summary>
		/// The hello retry request message name.
		/// </summary>
		public const string tuooj = "HelloRetryRequest";

		private readonly bool hasDowngradeMarker;
		private lpinh<byte> sessionId;

		private readonly hfgcr cipherSuite;
		private lpinh<byte> random;

		private readonly ushort version;

		private readonly byte compressionMethod;

		private readonly bool isHelloRetryRequest;

		private readonly bool hasTrackedExtension;

		private jlcqf extensions;

		/// <summary>
		/// The server hello constructor. Used for the deserialization of the <see cref="P:aymjo.tbvdl.bynvz" />.
		/// </summary>
		public tbvdl(wxlnz header, hfgcr cipherSuite, lpinh<byte> random, lpinh<byte> sessionId, byte compressionMethod, ushort version, jlcqf extensions)
			: base(header)
		{
			if (extensions == null)
			{
				throw new ArgumentNullException("extensions");
			}
			// A header, when given, must carry the eqfyq format, the same format wcugm reports for
			// this message.
			if (header != null && header.fdapw != lfflc.eqfyq)
			{
				throw new ArgumentException("header");
			}
			// The random must be non-empty, because the retry check and both suffix checks below
			// read it.
			if (random.swjme)
			{
				throw new ArgumentException("random");
			}
			this.cipherSuite = cipherSuite;
			this.random = random;
			this.sessionId = sessionId;
			this.compressionMethod = compressionMethod;
			this.version = version;
			this.extensions = extensions;
			// Computed once, here, by comparing the whole random with a fixed value in kkzdn.
			// Replacing the random later would not update bizok.
			isHelloRetryRequest = zkque.pprhr(wvagd.cokdh(), kkzdn.oscff);
			// Either suffix match sets the marker. Like the flag above, it is fixed at
			// construction.
			hasDowngradeMarker = jhjit() || dkici();
			// Cached at construction, so extensions added through dxkfr or removed through babvp
			// do not change dvatr.
			hasTrackedExtension = this.extensions.yenhu(xblaa.krfnc);
		}

		/// <summary>
		/// Creates a server hello message.
		/// </summary>
		public tbvdl(hfgcr cipherSuite, lpinh<byte> random, lpinh<byte> sessionId, ushort version, byte compressionMethod, jlcqf extensions)
			: this((wxlnz)null, cipherSuite, random, sessionId, compressionMethod, version, extensions)
		{
		}

		/// <summary>
		/// Gets the cipher suite selected by the server.
		/// </summary>
		public hfgcr tbvit
		{
			get
			{
				sjedr();
				return cipherSuite;
			}
		}

		/// <summary>
		/// Gets the server random.
		/// </summary>
		/// <value>
		/// The server random.
		/// </value>
		public lpinh<byte> wvagd
		{
			get
			{
				sjedr();
				return random;
			}
		}

		/// <summary>
		/// Gets the session identifier.
		/// </summary>
		public lpinh<byte> azqhp
		{
			get
			{
				sjedr();
				return sessionId;
			}
		}

		/// <summary>
		/// Gets the tls version.
		/// </summary>
		public ushort epkcj
		{
			get
			{
				sjedr();
				return version;
			}
		}

		/// <summary>
		/// Gets the compression method.
		/// </summary>
		/// <value>
		/// The compression method.
		/// </value>
		public byte buhym
		{
			get
			{
				sjedr();
				return compressionMethod;
			}
		}

		/// <summary>
		/// Gets an enumerable of the server hello extensions.
		/// </summary>
		public IEnumerable<ohzsi> rspba
		{
			get
			{
				sjedr();
				return extensions.rspba;
			}
		}

		/// <summary>
		/// If not empty, gets a copy of the current list of the extensions. If empty, returns <c>null</c>.
		/// </summary>
		public ttjij<ohzsi> otbqq
		{
			get
			{
				sjedr();
				return extensions.otbqq;
			}
		}

		/// <summary>
		/// Gets a count of the extensions.
		/// </summary>
		/// <value>
		/// The count.
		/// </value>
		public int vkqvd
		{
			get
			{
				sjedr();
				return extensions.vkqvd;
			}
		}

		/// <summary>
		/// An extensions getter that, when the extension set is empty, returns null instead of an empty list.
		/// </summary>
		/// <param name="extensionType">The extension type.</param>
		/// <returns>
		/// The list of extensions of the given <see cref="T:aymjo.xblaa" />. If empty, <c>null</c> is returned.
		/// </returns>
		public ttjij<ohzsi> sykbg(xblaa extensionType)
		{
			sjedr();
			return extensions.sykbg(extensionType);
		}

		/// <summary>
		/// Gets a number of extensions included.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.Int32" /> number of extensions.
		/// </returns>
		public int fiekb()
		{
			sjedr();
			return extensions.fiekb();
		}

		/// <summary>
		/// Determines whether the hello message has any extensions.
		/// </summary>
		/// <param name="extensionType">The given extension type.</param>
		/// <returns>
		///   <c>True</c> if at least one extension of <see cref="T:aymjo.xblaa" /> type is present; otherwise, <c>false</c>.
		/// </returns>
		public bool yenhu(xblaa extensionType)
		{
			sjedr();
			return extensions.yenhu(extensionType);
		}

		/// <summary>
		/// Adds an extension to the current message.
		/// </summary>
		/// <param name="extension">The extension to add.</param>
		public void dxkfr(ohzsi extension)
		{
			sjedr();
			extensions.dxkfr(extension);
		}

		/// <summary>
		/// Clears the set of extensions.
		/// </summary>
		public void babvp()
		{
			sjedr();
			extensions.babvp();
		}

		public virtual bool bizok
		{
			get
			{
				sjedr();
				return isHelloRetryRequest;
			}
		}

		public bool dvatr
		{
			get
			{
				sjedr();
				return hasTrackedExtension;
			}
		}

		public virtual bool wmyhf()
		{
			sjedr();
			return hasDowngradeMarker;
		}

		public bool jhjit()
		{
			sjedr();
			return RandomEndsWith((lpinh<byte>)kkzdn.lwcrr);
		}

		public bool dkici()
		{
			sjedr();
			return RandomEndsWith((lpinh<byte>)kkzdn.xlnwv);
		}

		public override ttjij<hfgcr> ngkoa()
		{
			sjedr();
			// Returns the empty option for a hello retry request, for a random that carries a
			// marker, or when a qsnre extension is present. Otherwise it wraps the selected cipher
			// suite.
			return (bizok || wmyhf() || yenhu(xblaa.qsnre)) ? ttjij<hfgcr>.easth : idmmd.vhcea<hfgcr>(tbvit);
		}

		public override string bynvz()
		{
			sjedr();
			return (!bizok) ? "ServerHello" : "HelloRetryRequest";
		}

		public override string ToString()
		{
			sjedr();
			return ccugp.mlppa(this, new yfrbi()).ToString();
		}

		protected override gtekp<jdgku> qnlrq(wlwpi visitor)
		{
			return visitor.jbdks(this);
		}

		protected override int wvpcr()
		{
			// Body size: 2 version bytes, the random, a 1-byte session id length plus the id, 2
			// cipher suite bytes, 1 compression byte, a 2-byte extensions length, and the
			// extension bytes. Example: a 32-byte random, a 32-byte id and no extension bytes give
			// 2+32+1+32+2+1+2+0 = 72.
			return 2 + wvagd.tcgck + 1 + azqhp.tcgck + 2 + 1 + 2 + fiekb();
		}

		protected override lfflc wcugm()
		{
			return lfflc.eqfyq;
		}

		protected override void yexzg(bool disposing)
		{
			// The extensions field is read once into a local before the null check and Dispose.
			jlcqf current = extensions;
			if (disposing && current != null)
			{
				current.Dispose();
			}
			base.yexzg(disposing);
		}

		private bool RandomEndsWith(lpinh<byte> suffix)
		{
			int suffixLength = suffix.tcgck;
			lpinh<byte> serverRandom = wvagd;
			// Compares the last suffixLength bytes of the random with the suffix. Example: a
			// 32-byte random and an 8-byte suffix compare bytes 24 to 31.
			return zkque.ipfnp(serverRandom.cokdh(), serverRandom.tcgck - suffixLength, suffix.cokdh(), 0, suffixLength);
		}
	}
}
