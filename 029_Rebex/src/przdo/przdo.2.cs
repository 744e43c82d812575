/*
 * Reads and writes three TLS handshake messages: the server hello (cxzgx), a certificate list
 * (orklf, type 11) and a signature message (dbahw, type 15). Each class either parses a received
 * message from a buffer whose first four bytes are the handshake header, or is built from local
 * settings. To send one, a caller sizes a buffer with annko and then calls cqehq. cqehq calls the
 * base class first, then fills the body from offset plus four in the same layout the parser reads.
 * Building a server hello also negotiates the version and cipher suite and returns the cipher and
 * certificate chain.
 */
using cvyo;
using kob;
using lga;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using rwzzs;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using wegcp;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Server hello message. Its fields are set either by parsing (the binary constructor) or by
	/// negotiation (the settings constructor). Extension bytes live in the base field junaf, which
	/// stays null when the message carries none.
	/// </summary>
	internal class cxzgx : ycqgj
	{
		private int protocolVersion;

		private byte[] serverRandom;

		private byte[] sessionId;

		private int cipherSuite;

		private byte compressionMethod;

		/// <summary>
		/// Set only when the chosen suite belongs to the group that needs a client-offered curve;
		/// it stays null after parsing.
		/// </summary>
		private ttpmd? namedCurve;

		/// <summary>
		/// Null until wgong runs or a derived type sets it through ienzc.
		/// </summary>
		private bool? resumed;

		/// <summary>
		/// The fixed 42 bytes are 4 header, 2 version, 32 random, 1 session id length, 2 cipher
		/// suite and 1 compression byte. The session id is added, and, when extensions exist, their
		/// bytes plus a 2-byte length. For example, a 32-byte session id with 10 bytes of
		/// extensions gives 42 + 32 + 12 = 86.
		/// </summary>
		public override int annko
		{
			get
			{
				return 42 + this.sessionId.Length + ((this.junaf == null) ? 0 : (this.junaf.Length + 2));
			}
		}

		public int oofyx
		{
			get
			{
				return this.protocolVersion;
			}
		}

		public byte[] yxbep
		{
			get
			{
				return this.serverRandom;
			}
		}

		public byte[] xtbkg
		{
			get
			{
				return this.sessionId;
			}
		}

		public int dzstb
		{
			get
			{
				return this.cipherSuite;
			}
		}

		public ttpmd? aarmn
		{
			get
			{
				return this.namedCurve;
			}
		}

		public bool? ienzc
		{
			get
			{
				return this.resumed;
			}
			protected set
			{
				this.resumed = value;
			}
		}

		/// <summary>
		/// Returns true when base.rhvpl yields a non-empty value for ixrec.kogwq, so a present
		/// extension gives true.
		/// </summary>
		public bool yrxie()
		{
			// True only when the extension for this key is absent, since IsEmpty marks an empty
			// lookup.
			return !base.rhvpl(ixrec.kogwq, true).IsEmpty;
		}

		/// <summary>
		/// Returns null when the ixrec.jrbgi extension is absent or its parsed form has eayho
		/// false, and returns rssbc when that is non-empty. A present entry with an empty name
		/// throws with value 47. Any Tls13Exception from parsing is rethrown as an rgezs with value
		/// 50, so callers see a single exception type.
		/// </summary>
		public string gfovd()
		{
			ArrayView<byte> extension = base.rhvpl(ixrec.jrbgi, true);
			if (extension.IsEmpty)
			{
				return null;
			}
			try
			{
				docru serverName = uucuq.dhjjc(rwvrz.nelfp, extension, nqscu.uqiet).phfft<docru>();
				if (!serverName.eayho)
				{
					return null;
				}
				if (!string.IsNullOrEmpty(serverName.rssbc))
				{
					return serverName.rssbc;
				}
				throw new rgezs((qgxwh)47, roihn.vqpak("Missing extension hostname with value \"\". Invalid hostname.", Array.Empty<object>()));
			}
			catch (Tls13Exception)
			{
				throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid extensions.", "Invalid hostname."));
			}
		}

		/// <summary>
		/// Copies the ixrec.ysyjl extension into a new array, or returns null when it is absent or
		/// empty; unlike the other lookups here it passes false to rhvpl.
		/// </summary>
		public byte[] xtecm()
		{
			ArrayView<byte> extension = base.rhvpl(ixrec.ysyjl, false);
			if (!extension.IsEmpty)
			{
				return extension.CoalesceToArray();
			}
			return null;
		}

		/// <summary>
		/// True only for an extension of exactly two zero bytes: {0,0} gives true, while {0,1} or a
		/// missing extension (length 0) gives false.
		/// </summary>
		public bool ulpey()
		{
			ArrayView<byte> extension = base.rhvpl(ixrec.ihpql, true);
			if (extension.Length == 2 && extension[0] == 0)
			{
				return extension[1] == 0;
			}
			return false;
		}

		/// <summary>
		/// The buffer must hold annko bytes from offset. Fields are written big-endian in the order
		/// the parsing constructor reads them, and the session id length is a single byte. The
		/// extension block and its 2-byte length are written only when junaf is non-null, matching
		/// the size annko reports.
		/// </summary>
		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
			buffer[offset + 4] = (byte)(this.protocolVersion >> 8 & 255);
			buffer[offset + 5] = (byte)(this.protocolVersion & 255);
			offset += 6;
			this.serverRandom.CopyTo(buffer, offset);
			offset += this.serverRandom.Length;
			buffer[offset] = (byte)this.sessionId.Length;
			this.sessionId.CopyTo(buffer, offset + 1);
			offset += 1 + this.sessionId.Length;
			buffer[offset] = (byte)(this.cipherSuite >> 8);
			buffer[offset + 1] = (byte)(this.cipherSuite & 255);
			buffer[offset + 2] = this.compressionMethod;
			offset += 3;
			if (this.junaf == null)
			{
				return;
			}
			int length = this.junaf.Length;
			buffer[offset] = (byte)(length >> 8);
			buffer[offset + 1] = (byte)(length & 255);
			offset += 2;
			this.junaf.CopyTo(buffer, offset);
		}

		/// <summary>
		/// Marks the session as resumed when the client sent a non-empty session id and mzwzo.jyfup
		/// reports it equal to this message's id; an empty client id always yields false.
		/// </summary>
		public void wgong(naqzj clientHello)
		{
			this.ienzc = (clientHello.piqzr.Length != 0 && mzwzo.jyfup((ArrayView<byte>)clientHello.piqzr, (ArrayView<byte>)this.xtbkg));
		}

		/// <summary>
		/// Parses a received server hello where length counts from offset and includes the 4-byte
		/// header. Byte offset+38 is the session id length, which must be at most 32 and leave room
		/// for the 42 fixed bytes; with a 32-byte id, length must be at least 74. Extensions are
		/// read only when at least two bytes follow the compression byte, and their declared length
		/// must fit before the end.
		/// </summary>
		public cxzgx(byte[] buffer, int offset, int length)
			: base(HandshakeType.ServerHello)
		{
			if (length < 37)
			{
				throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of SERVER_HELLO handshake message.", "Message too short."));
			}
			if (buffer[38 + offset] <= 32 && length - buffer[38 + offset] - 42 >= 0)
			{
				int end = offset + length;
				this.protocolVersion = (buffer[offset + 4] << 8) + buffer[offset + 5];
				this.serverRandom = new byte[32];
				Array.Copy(buffer, offset + 6, this.serverRandom, 0, 32);
				int sessionIdLength = buffer[offset + 38];
				this.sessionId = new byte[sessionIdLength];
				if (sessionIdLength > 0)
				{
					Array.Copy(buffer, offset + 39, this.sessionId, 0, sessionIdLength);
				}
				// The cipher suite and compression byte follow the session id, so their positions
				// shift by its length; with an empty id the suite sits at offset+39 and offset+40.
				this.cipherSuite = (buffer[offset + sessionIdLength + 39] << 8) + buffer[offset + sessionIdLength + 40];
				this.compressionMethod = buffer[offset + sessionIdLength + 41];
				offset += sessionIdLength + 42;
				if (end >= offset + 2)
				{
					int extensionsLength = (buffer[offset] << 8) + buffer[offset + 1];
					offset += 2;
					if (end < offset + extensionsLength)
					{
						throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of SERVER_HELLO handshake message.", "Message too short."));
					}
					this.junaf = new byte[extensionsLength];
					Array.Copy(buffer, offset, this.junaf, 0, extensionsLength);
					offset += extensionsLength;
				}
				return;
			}
			throw new rgezs((qgxwh)50, "Invalid format of SERVER_HELLO handshake message.");
		}

		/// <summary>
		/// Builds the server's reply to clientHello. It picks a version, then walks candidate
		/// suites in the order thhxc.obvur returns them. It keeps the first suite that the client
		/// offers, that the server's keys can serve and, where needed, that a shared curve
		/// supports. The matching chain is returned in chain (null for uyenz suites) and the cipher
		/// object from thhxc.pissa in cipher. A null sessionId becomes an empty id.
		/// </summary>
		public cxzgx(pkoeo parameters, lqldb credentials, naqzj clientHello, byte[] sessionId, byte[] extensions, out thhxc cipher, out oclel chain)
			: base(HandshakeType.ServerHello)
		{
			// wdybh is the client's version as a number; anything below 768 is refused before the
			// settings are examined.
			if (clientHello.wdybh < 768)
			{
				throw new rgezs((qgxwh)40, "Client's promised version is too low to continue.");
			}
			srecq protocols = parameters.aihnm();
			if ((int)protocols == 0)
			{
				throw new rgezs((qgxwh)70, "Could not negotiate a supported cipher suite.");
			}
			gmdab version;
			// Picks the highest version that both the client value and the enabled srecq flags
			// allow, testing from newest down. For example, client 771 with only srecq.brdlu
			// enabled skips ypjjo and picks vzybz, while client 768 without srecq.tnvsb throws.
			// Any client value above 770 tries ypjjo first.
			if (clientHello.wdybh > 770 && (protocols & srecq.qhxom) != 0)
			{
				version = gmdab.ypjjo;
			}
			else if (clientHello.wdybh > 769 && (protocols & srecq.brdlu) != 0)
			{
				version = gmdab.vzybz;
			}
			else if (clientHello.wdybh > 768 && (protocols & srecq.urlqo) != 0)
			{
				version = gmdab.zdati;
			}
			else if (clientHello.wdybh == 768 && (protocols & srecq.tnvsb) != 0)
			{
				version = gmdab.lhopm;
			}
			else
			{
				throw new rgezs((qgxwh)70, "Could not negotiate a supported cipher suite.");
			}
			this.protocolVersion = (int)version;
			oclel rsaChain = null;
			oclel ecdsaChain = null;
			oclel edChain = null;
			oclel dsaChain = null;
			int rsaKeySize = 0;
			ttpmd curve = (ttpmd)0;
			// Keeps the first chain per key algorithm and skips chains without a key. The
			// (KeyAlgorithm)0 chain's key size and the (KeyAlgorithm)3 chain's curve are saved for
			// the suite checks below.
			using (ArrayView<oclel>.Enumerator chains = credentials.vbbdn.GetEnumerator())
			{
				while (chains.MoveNext())
				{
					oclel current = chains.Current;
					vvfjp key = current.ahoxv;
					if (key == null)
					{
						continue;
					}
					switch (key.voalp)
					{
					case (KeyAlgorithm)0:
						if (rsaChain == null)
						{
							rsaChain = current;
							rsaKeySize = key.gbeoe();
						}
						break;
					case (KeyAlgorithm)3:
						if (ecdsaChain == null)
						{
							ecdsaChain = current;
							curve = yiing.wthxu(key);
						}
						break;
					case (KeyAlgorithm)4:
						if (edChain == null)
						{
							edChain = current;
						}
						break;
					case (KeyAlgorithm)1:
						if (dsaChain == null)
						{
							dsaChain = current;
						}
						break;
					}
				}
			}
			hbwcn suites = parameters.bcsnm();
			// Masks the configured suites by version: at 770 and above only the bits kept by the
			// first constant survive, and below 771 the second constant clears more, so at 770
			// both apply.
			if ((int)version >= 770)
			{
				suites &= unchecked((hbwcn)(-5764607523035486652L));
			}
			if ((int)version < 771)
			{
				suites &= unchecked((hbwcn)(-873694768238952449L));
			}
			ICollection<hbwcn> candidates = thhxc.obvur(suites, parameters.pfcxw());
			// chain is assigned only together with found, just before the loop breaks, so a
			// rejected suite never leaves a chain behind.
			chain = null;
			foreach (hbwcn suite in candidates)
			{
				TlsCipherSuiteId suiteId = thhxc.ajaxl(suite);
				ttpmd? suiteCurve = null;
				if (!clientHello.imxmz(suiteId))
				{
					continue;
				}
				// Skips suites in this group when rsaKeySize exceeds 512 and parameters.wgexs
				// either lacks a modulus, exponent or D, or has a modulus over 64 bytes. With no
				// rsaChain, rsaKeySize stays 0 and the suite passes. The next check repeats this
				// rule with 1024 and 128.
				if ((suite & (hbwcn.xyzaf | hbwcn.tehse | hbwcn.jbmlu | hbwcn.xmnze)) != 0 && rsaKeySize > 512 && (parameters.wgexs.Modulus == null || parameters.wgexs.Exponent == null || parameters.wgexs.D == null || parameters.wgexs.Modulus.Length > 64))
				{
					continue;
				}
				if ((suite & (hbwcn.vckfw | hbwcn.gmwec | hbwcn.rkohn | hbwcn.luolu)) != 0 && rsaKeySize > 1024 && (parameters.wgexs.Modulus == null || parameters.wgexs.Exponent == null || parameters.wgexs.D == null || parameters.wgexs.Modulus.Length > 128))
				{
					continue;
				}
				// Suites in this group are skipped unless both parameters.mitgg.bsits and sgnxr
				// are set.
				if ((suite & (hbwcn.xmnze | hbwcn.clhvk | hbwcn.xjvtz | hbwcn.rnvdh | hbwcn.tadqy | hbwcn.rkohn | hbwcn.luolu | hbwcn.kbarc | hbwcn.zuduu | hbwcn.ykkvh | hbwcn.xtzup | hbwcn.qubsh | hbwcn.locue | hbwcn.vkpso | hbwcn.ycdiu | hbwcn.vfsgl | hbwcn.qyemi | hbwcn.osjih | hbwcn.crawt | hbwcn.etztc | hbwcn.iapeq | hbwcn.uemij | hbwcn.vdogb | hbwcn.uyoto | hbwcn.fxhwf | hbwcn.yachn | hbwcn.rgsco | hbwcn.famig | hbwcn.smjqs)) != 0 && (parameters.mitgg.bsits == null || parameters.mitgg.sgnxr == null))
				{
					continue;
				}
				// For these suites the curve comes from clientHello.rojyc. A zero result means no
				// usable curve, so the suite is skipped; otherwise the curve is kept as suiteCurve
				// for namedCurve.
				if ((suite & (hbwcn.hovtv | hbwcn.yfyan | hbwcn.zmkxi | hbwcn.djniz | hbwcn.swytu | hbwcn.cbdxy | hbwcn.ovqnw | hbwcn.uxeos | hbwcn.batcj | hbwcn.pjyha | hbwcn.fqjma | hbwcn.tknri | hbwcn.sooxr | hbwcn.anccl | hbwcn.ywnck | hbwcn.zhlwr | hbwcn.tuzib | hbwcn.alctz)) != 0)
				{
					suiteCurve = clientHello.rojyc(parameters, version);
					if (suiteCurve == (ttpmd)0)
					{
						continue;
					}
				}
				bool found = false;
				// Tests the key groups in order and takes the chain of the first group the suite
				// belongs to; a suite in no group that is not uyenz is never accepted. In the
				// third group, ecdsaChain is used only if its curve is known and the client
				// accepts it, with edChain as the fallback from version 771 up. uyenz suites need
				// no chain.
				if ((suite & (hbwcn.xyzaf | hbwcn.nrgnd | hbwcn.epfzk | hbwcn.tehse | hbwcn.jbmlu | hbwcn.yzual | hbwcn.yokff | hbwcn.vckfw | hbwcn.gmwec | hbwcn.lnvlv | hbwcn.efuzh | hbwcn.zuduu | hbwcn.ykkvh | hbwcn.xtzup | hbwcn.qubsh | hbwcn.locue | hbwcn.mwpax | hbwcn.mkacf | hbwcn.ycdiu | hbwcn.qyemi | hbwcn.hovtv | hbwcn.yfyan | hbwcn.zmkxi | hbwcn.djniz | hbwcn.swytu | hbwcn.cbdxy | hbwcn.awsbq | hbwcn.alaai | hbwcn.osjih | hbwcn.crawt | hbwcn.ywnck | hbwcn.zhlwr | hbwcn.tuzib | hbwcn.uemij)) != 0)
				{
					if (rsaChain != null)
					{
						chain = rsaChain;
						found = true;
					}
				}
				else if ((suite & (hbwcn.xmnze | hbwcn.clhvk | hbwcn.xjvtz | hbwcn.rnvdh | hbwcn.tadqy | hbwcn.rkohn | hbwcn.luolu | hbwcn.kbarc | hbwcn.vkpso | hbwcn.vfsgl | hbwcn.etztc | hbwcn.iapeq)) != 0)
				{
					if (dsaChain != null)
					{
						chain = dsaChain;
						found = true;
					}
				}
				else if ((suite & (hbwcn.ovqnw | hbwcn.uxeos | hbwcn.batcj | hbwcn.pjyha | hbwcn.fqjma | hbwcn.tknri | hbwcn.sooxr | hbwcn.anccl | hbwcn.alctz)) != 0)
				{
					if (ecdsaChain != null && curve != (ttpmd)0 && clientHello.nfdwk(curve))
					{
						chain = ecdsaChain;
						found = true;
					}
					else if (edChain != null && (int)version >= 771)
					{
						chain = edChain;
						found = true;
					}
				}
				else if ((suite & hbwcn.uyenz) != 0)
				{
					found = true;
				}
				if (found)
				{
					this.cipherSuite = (int)suiteId;
					this.namedCurve = suiteCurve;
					break;
				}
			}
			// cipherSuite is still 0 when no candidate passed, which ends negotiation here.
			if (this.cipherSuite <= 0)
			{
				throw new rgezs((qgxwh)40, "Unable to negotiate a compatible cipher suite.");
			}
			// The first four random bytes carry the current UTC Unix time in seconds, big-endian;
			// 1000000000 seconds gives 3B 9A CA 00, and the other 28 bytes stay random.
			TimeSpan timeSpan = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
			long seconds = (long)timeSpan.TotalSeconds;
			this.serverRandom = nlgdm.gpdqm(32);
			this.serverRandom[0] = (byte)(seconds >> 24 & 255);
			this.serverRandom[1] = (byte)(seconds >> 16 & 255);
			this.serverRandom[2] = (byte)(seconds >> 8 & 255);
			this.serverRandom[3] = (byte)(seconds & 255);
			// When nlfkp is set, the last bytes of the random are replaced by dqxvv.ohcvt for
			// ypjjo and by dqxvv.zxljj for every other version, with ohcvt's length fixing the
			// slice.
			if (parameters.nlfkp)
			{
				ArrayView<byte> tail = ArrayViewArrayExtensions.Slice<byte>(this.serverRandom, this.serverRandom.Length - dqxvv.ohcvt.Length);
				if (version == gmdab.ypjjo)
				{
					dqxvv.ohcvt.CopyTo(tail);
				}
				else
				{
					dqxvv.zxljj.CopyTo(tail);
				}
			}
			if (sessionId == null)
			{
				this.sessionId = new byte[0];
			}
			else
			{
				this.sessionId = sessionId;
			}
			this.compressionMethod = 0;
			// The cipher is looked up by suite and version together, so a suite that passed the
			// loop can still fail here.
			cipher = thhxc.pissa((TlsCipherSuiteId)this.cipherSuite, this.protocolVersion);
			if (cipher == null)
			{
				throw new rgezs((qgxwh)40, "Unable to negotiate the compression method.");
			}
			// Extensions are attached only from version 769 up and only when non-empty; otherwise
			// junaf stays null and cqehq writes no extension block.
			if ((int)version >= 769 && extensions != null && extensions.Length != 0)
			{
				this.junaf = extensions;
			}
		}

		/// <summary>
		/// Leaves every field unset for derived types, which must fill at least serverRandom and
		/// sessionId before annko or cqehq read them.
		/// </summary>
		protected cxzgx()
			: base(HandshakeType.ServerHello)
		{
		}
	}
	/// <summary>
	/// Certificate list message: certificates holds each encoded certificate, and
	/// certificatesLength holds the list length including each 3-byte prefix.
	/// </summary>
	internal class orklf : uzhry
	{
		private List<ArrayView<byte>> certificates;

		private int certificatesLength;

		/// <summary>
		/// Adds 4 header bytes and the 3-byte list length to the list; two certificates of 500 and
		/// 300 bytes give 503 + 303 = 806 and a total of 813.
		/// </summary>
		public override int annko
		{
			get
			{
				return this.certificatesLength + 7;
			}
		}

		/// <summary>
		/// Writes the 3-byte list length, then each certificate with its own 3-byte big-endian
		/// length in list order; the buffer must hold annko bytes.
		/// </summary>
		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
			offset += 4;
			buffer[offset] = (byte)(this.certificatesLength >> 16 & 255);
			buffer[offset + 1] = (byte)(this.certificatesLength >> 8 & 255);
			buffer[offset + 2] = (byte)(this.certificatesLength & 255);
			offset += 3;
			for (int i = 0; i < this.certificates.Count; i++)
			{
				ArrayView<byte> certificate = this.certificates[i];
				buffer[offset] = (byte)(certificate.Length >> 16 & 255);
				buffer[offset + 1] = (byte)(certificate.Length >> 8 & 255);
				buffer[offset + 2] = (byte)(certificate.Length & 255);
				offset += 3;
				certificate.CopyTo(new ArrayView<byte>(buffer, offset));
				offset += certificate.Length;
			}
		}

		/// <summary>
		/// Returns null for an empty list; otherwise wraps each certificate's bytes in a vvfjp and
		/// adds them to a new chain in received order.
		/// </summary>
		public oclel jvhqb()
		{
			if (this.certificates.Count == 0)
			{
				return null;
			}
			oclel chain = new oclel();
			foreach (ArrayView<byte> certificate in this.certificates)
			{
				vvfjp item = new vvfjp(certificate.CoalesceToArray());
				chain.vigdn(item);
			}
			return chain;
		}

		/// <summary>
		/// Reads the 3-byte list length, then reads items until position reaches the declared end.
		/// Each item header and body is checked against offset plus length before being copied into
		/// its own array. certificatesLength keeps the declared list length, so annko reflects what
		/// was received.
		/// </summary>
		public orklf(byte[] buffer, int offset, int length)
			: base((HandshakeType)11)
		{
			int position = offset + 4;
			if (offset + length < position + 3)
			{
				throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Certificate Verify handshake message.", "Message too short."));
			}
			int itemLength = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
			this.certificatesLength = itemLength;
			position += 3;
			int end = position + itemLength;
			this.certificates = new List<ArrayView<byte>>();
			while (position < end)
			{
				if (offset + length < position + 3)
				{
					throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Certificate Verify handshake message.", "Message too short."));
				}
				itemLength = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
				if (offset + length < position + 3 + itemLength)
				{
					throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Certificate Verify handshake message.", "Message too short."));
				}
				byte[] certificate = new byte[itemLength];
				Array.Copy(buffer, position + 3, certificate, 0, itemLength);
				this.certificates.Add(new ArrayView<byte>(certificate));
				position += 3 + itemLength;
			}
		}

		/// <summary>
		/// When chain has a non-null ahoxv, mbzyw.dthge with parameters.bfwbx supplies the
		/// certificates to send. Otherwise the list stays empty, and annko is 7 with a zero list
		/// length.
		/// </summary>
		public orklf(oclel chain, pkoeo parameters)
			: base((HandshakeType)11)
		{
			this.certificates = new List<ArrayView<byte>>();
			if (chain != null && chain.ahoxv != null)
			{
				using (mbzyw builder = new mbzyw())
				{
					using (ArrayView<pxjfb>.Enumerator items = builder.dthge(chain, parameters.bfwbx).GetEnumerator())
					{
						while (items.MoveNext())
						{
							this.certificates.Add(items.Current.qzkgb);
						}
					}
				}
			}
			this.certificatesLength = 0;
			for (int i = 0; i < this.certificates.Count; i++)
			{
				this.certificatesLength += 3 + this.certificates[i].Length;
			}
		}
	}
	/// <summary>
	/// Signature message: an optional hash/key algorithm pair, then a 2-byte length and the
	/// signature. The pair is present only when both hashAlgorithm and keyAlgorithm have values.
	/// </summary>
	internal class dbahw : uzhry
	{
		private SignatureHashAlgorithm? hashAlgorithm;

		private KeyAlgorithm? keyAlgorithm;

		private byte[] signature;

		private inpam signatureParameters;

		/// <summary>
		/// Counts 4 header bytes and 2 length bytes plus the signature, with 2 more for the
		/// algorithm pair; a 256-byte signature with the pair gives 264.
		/// </summary>
		public override int annko
		{
			get
			{
				int result = this.signature.Length + 6;
				if (this.hashAlgorithm.HasValue && this.keyAlgorithm.HasValue)
				{
					result += 2;
				}
				return result;
			}
		}

		public byte[] lsgac
		{
			get
			{
				return this.signature;
			}
		}

		/// <summary>
		/// uzhry.xakpy writes the pair and advances offset, so the length and signature land after
		/// the pair, or directly after the header when no pair is set.
		/// </summary>
		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
			offset += 4;
			if (this.hashAlgorithm.HasValue && this.keyAlgorithm.HasValue)
			{
				uzhry.xakpy(this.hashAlgorithm.Value, this.keyAlgorithm.Value, buffer, ref offset);
			}
			buffer[offset] = (byte)(this.signature.Length >> 8 & 255);
			buffer[offset + 1] = (byte)(this.signature.Length & 255);
			this.signature.CopyTo(buffer, offset + 2);
		}

		/// <summary>
		/// Chooses the hash for checking the signature with a key of the given algorithm. For
		/// (KeyAlgorithm)1 the received hash must be missing or (SignatureHashAlgorithm)1,
		/// otherwise it throws. Any other key uses the received hash, or (SignatureHashAlgorithm)2
		/// when none was sent, mapped through jhege.lvamg.
		/// </summary>
		public void iksab(KeyAlgorithm algorithm, out HashingAlgorithmId hashingAlgorithm, out SignatureHashAlgorithm signatureHashAlgorithm)
		{
			if (algorithm == (KeyAlgorithm)1)
			{
				if (this.hashAlgorithm.GetValueOrDefault((SignatureHashAlgorithm)1) == (SignatureHashAlgorithm)1)
				{
					hashingAlgorithm = (HashingAlgorithmId)1;
					signatureHashAlgorithm = (SignatureHashAlgorithm)1;
					return;
				}
				throw new rgezs((qgxwh)40, "The signature hash algorithm doesn't match the key algorithm selected by the server.");
			}
			signatureHashAlgorithm = this.hashAlgorithm.GetValueOrDefault((SignatureHashAlgorithm)2);
			hashingAlgorithm = jhege.lvamg(signatureHashAlgorithm);
		}

		/// <summary>
		/// From version 771 the pair is stored, and hashes 0 and 7 are refused. Below 771 the pair
		/// is not stored, so it is not written, and only fixed pairs pass: key (KeyAlgorithm)1
		/// needs hash 1 and every other key needs hash 2.
		/// </summary>
		public dbahw(SignatureHashAlgorithm hashAlgorithm, KeyAlgorithm keyAlgorithm, byte[] signature, gmdab version)
			: base((HandshakeType)15)
		{
			if ((int)version >= 771)
			{
				if (hashAlgorithm == (SignatureHashAlgorithm)0 || hashAlgorithm == (SignatureHashAlgorithm)7)
				{
					throw new rgezs((qgxwh)40, "Unsupported signature hash algorithm.");
				}
				this.hashAlgorithm = hashAlgorithm;
				this.keyAlgorithm = keyAlgorithm;
			}
			else if ((hashAlgorithm != (SignatureHashAlgorithm)2 && keyAlgorithm != (KeyAlgorithm)1) || (hashAlgorithm != (SignatureHashAlgorithm)1 && keyAlgorithm == (KeyAlgorithm)1))
			{
				throw new rgezs((qgxwh)40, "Unsupported signature hash algorithm.");
			}
			this.signature = signature;
		}

		/// <summary>
		/// From version 771 the algorithm pair is read first by uzhry.rfqhy, which advances
		/// position. A (KeyAlgorithm)0 key whose signatureParameters has a padding scheme other
		/// than (SignaturePaddingScheme)1 is refused. Then the 2-byte length and the signature are
		/// bounds-checked against offset plus length and copied.
		/// </summary>
		public dbahw(byte[] buffer, int offset, int length, gmdab version)
			: base((HandshakeType)15)
		{
			int position = offset + 4;
			if ((int)version >= 771)
			{
				if (offset + length < position + 2)
				{
					throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Server Key Exchange handshake message.", "Message too short."));
				}
				uzhry.rfqhy(buffer, ref position, out this.hashAlgorithm, out this.keyAlgorithm, out this.signatureParameters);
				if (this.keyAlgorithm == (KeyAlgorithm)0 && this.signatureParameters != null && this.signatureParameters.tcgug != (SignaturePaddingScheme)1)
				{
					throw new rgezs((qgxwh)40, "RSA-PSS signatures not allowed in ServerKeyExchange.");
				}
			}
			if (offset + length < position + 2)
			{
				throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Server Key Exchange handshake message.", "Message too short."));
			}
			int signatureLength = buffer[position] * 256 + buffer[position + 1];
			position += 2;
			if (offset + length < position + signatureLength)
			{
				throw new rgezs((qgxwh)50, roihn.ihwnc("Invalid format of Server Key Exchange handshake message.", "Message too short."));
			}
			this.signature = new byte[signatureLength];
			Array.Copy(buffer, position, this.signature, 0, signatureLength);
		}
	}
}
