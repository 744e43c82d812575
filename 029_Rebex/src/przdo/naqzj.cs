/*
 * Builds, parses and serializes the TLS ClientHello message, and checks a peer's chosen version
 * and cipher suite against what this hello offered. One constructor parses received bytes in
 * either the SSL 2 compatible layout or the standard layout, keeping the whole extension block raw
 * in junaf. The other builds a client offer from a version, cipher set, session id, server name
 * and extension bytes. ymbgl gives the unpadded size and annko the padded size, and cqehq writes
 * the fields in the order ymbgl counts them, adding padding to reach minimumLength. Suite and
 * extension lookups share two scanners over two-byte big-endian ids.
 */
using Rebex.Net;
using Rebex.Net.Tls13;
using System;
using System.Collections.Generic;
using System.IO;

namespace przdo
{
	class naqzj : ycqgj
	{
		private const int Tls10Version = 0x0301;
		private const int Tls11Version = 0x0302;
		private const int Tls12Version = 0x0303;

		/// <summary>
		/// gwwny rejects these cipher flags when the chosen version is below 0x0303.
		/// </summary>
		private const hbwcn CiphersRequiringTls12 =
			hbwcn.mwpax | hbwcn.mkacf | hbwcn.vkpso | hbwcn.ycdiu | hbwcn.vfsgl | hbwcn.qyemi |
			hbwcn.zmkxi | hbwcn.djniz | hbwcn.batcj | hbwcn.pjyha | hbwcn.awsbq | hbwcn.alaai |
			hbwcn.osjih | hbwcn.crawt | hbwcn.etztc | hbwcn.iapeq | hbwcn.sooxr | hbwcn.anccl |
			hbwcn.ywnck | hbwcn.zhlwr | hbwcn.tuzib | hbwcn.alctz | hbwcn.uemij;

		/// <summary>
		/// gwwny rejects these cipher flags, and any suite whose gsdsc is set, when the chosen
		/// version is 0x0302 or higher.
		/// </summary>
		private const hbwcn CiphersForbiddenFromTls11 =
			hbwcn.xyzaf | hbwcn.nrgnd | hbwcn.tehse | hbwcn.jbmlu | hbwcn.yzual | hbwcn.vckfw |
			hbwcn.gmwec | hbwcn.xmnze | hbwcn.clhvk | hbwcn.rkohn | hbwcn.luolu | hbwcn.ykkvh |
			hbwcn.vdogb | hbwcn.fxhwf;

		int protocolVersion;
		byte[] random;
		byte[] sessionId;
		byte[] cipherSuiteIds;
		byte[] compressionMethods;
		byte[] serverNameBytes;
		/// <summary>
		/// Null until cuxyq first needs it, then caches whether the offered suites include the
		/// empty-renegotiation signalling id; the building constructor sets it directly when it
		/// appends that id.
		/// </summary>
		bool? renegotiationScsv;

		/// <summary>
		/// Stays -1 unless padding is enabled, and with -1 annko never pads because every length is
		/// at least -1.
		/// </summary>
		readonly int minimumLength;
		public override int annko { get {
			var length = ymbgl;

			if (length >= minimumLength) return length;
			var padded = length + (serverNameBytes == null && junaf == null ? 6 : 4);

			// Padding adds at least four bytes so the padding block has room for its own header,
			// and six when it also brings the 2-byte extensions length; for example ymbgl 500 with
			// minimumLength 512 gives 512, and ymbgl 510 gives 514 (516 with no other extension).
			return Math.Max(minimumLength, padded);
		} }

		/// <summary>
		/// The 42 covers four leading bytes, 2 version bytes, 32 random bytes and the 1-, 2- and
		/// 1-byte length prefixes of session id, suites and compression; the server name adds 9
		/// bytes of framing. Example: empty session id, four suites (8 bytes) and one compression
		/// method give 51.
		/// </summary>
		public int ymbgl { get { return 42 + sessionId.Length + cipherSuiteIds.Length + compressionMethods.Length + (serverNameBytes == null && junaf == null ? 0 : 2) + (serverNameBytes == null ? 0 : serverNameBytes.Length + 9) + (junaf == null ? 0 : junaf.Length); } }
		public int wdybh { get { return protocolVersion; } }
		public byte[] krtyf { get { return random; } }
		public byte[] piqzr { get { return sessionId; } }

		/// <summary>
		/// Returns the suite object for the peer's reply, or throws if the reply's version or
		/// cipher suite is not one this hello could accept.
		/// </summary>
		public thhxc gwwny(cxzgx p0, srecq p1)
		{
			var chosenVersion = (gmdab)p0.oofyx;

			if ((int)chosenVersion != wdybh)
			{
				// A version above the offered one is refused outright; a lower one must be one of
				// four known versions and also enabled in p1.
				if (p0.oofyx > wdybh)
					throw new rgezs((xyjpo)2, (qgxwh)70, gp.he(54040));

				bool allowed;
				switch (chosenVersion)
				{
					case gmdab.lhopm:
						allowed = (p1 & srecq.tnvsb) != 0;
						break;
					case gmdab.zdati:
						allowed = (p1 & srecq.urlqo) != 0;
						break;
					case gmdab.vzybz:
						allowed = (p1 & srecq.brdlu) != 0;
						break;
					case gmdab.ypjjo:
						allowed = (p1 & srecq.qhxom) != 0;
						break;
					default:
						throw new rgezs((xyjpo)2, (qgxwh)70, gp.he(53439));
				}

				if (!allowed)
					throw new rgezs((xyjpo)2, (qgxwh)70, gp.he(53442));
			}

			var suiteId = (TlsCipherSuiteId)p0.dzstb;
			if (suiteId == TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV || (int)suiteId == 0)
				throw new rgezs((qgxwh)40, gp.he(53355));

			// The suite must be one this hello actually offered.
			if (!imxmz(suiteId))
				throw new rgezs((qgxwh)40, gp.he(53325));

			var cipher = thhxc.vjakx(suiteId);
			if (cipher == 0)
				throw new rgezs((qgxwh)40, gp.he(53355));

			var suite = thhxc.pissa(suiteId, (int)chosenVersion);
			if (suite == null)
				throw new rgezs((qgxwh)40, gp.he(53355));

			if ((int)chosenVersion < Tls12Version && (cipher & CiphersRequiringTls12) != 0)
				throw new rgezs((qgxwh)40, gp.he(53325));

			if ((int)chosenVersion >= Tls11Version && ((cipher & CiphersForbiddenFromTls11) != 0 || suite.gsdsc))
				throw new rgezs((qgxwh)40, gp.he(53325));

			return suite;
		}

		public ttpmd rojyc(pkoeo p0, gmdab p1)
		{
			// Returns the first offered value that p0 supports for version p1; because
			// default(ttpmd) marks no match, an offered zero value can never be returned.
			return this.ScanOfferedValues((n) =>
			{
				if (!p0.siyfc(n, p1)) return default(ttpmd);
				return n;
			}, default(ttpmd));
		}

		public bool nfdwk(ttpmd p0)
		{
			return ScanOfferedValues((n) => n == p0, false);
		}

		/// <summary>
		/// Walks the extension's two-byte length prefix and then its two-byte values, returning the
		/// first callback result that differs from p1; short or malformed data yields p1.
		/// </summary>
		T ScanOfferedValues<T>(Func<ttpmd, T> p0, T p1)
		{
			var extension = rhvpl(ixrec.xsavd, false);
			var data = extension.qcvmh();
			if (data.Length < 2) return p1;

			var end = 2 + (data[0] << 8 | data[1]);
			// The list length must be even and must fit in the data. For example, bytes 00 04 00
			// 01 00 02 give end 6 and the values 1 and 2.
			if ((end & 1) != 0 || end > data.Length) return p1;

			for (var offset = 2; offset < end; offset += 2)
			{
				var value = (ttpmd)(data[offset] << 8 | data[offset + 1]);
				var n = p0(value);
				if (!p1.Equals(n)) return n;
			}
			return p1;
		}

		public bool imxmz(TlsCipherSuiteId p0)
		{
			return AnyCipherSuite(n => n == p0);
		}

		public grzng<ushort> dbgfi()
		{
			var list = new List<ushort>();
			// The callback always returns false, so every pair is visited.
			AnyCipherSuite(cs => { list.Add((ushort)cs); return false; });

			return bijxv.jlcli<ushort>(list.ToArray());
		}

		private bool AnyCipherSuite(Func<TlsCipherSuiteId, bool> p0)
		{
			for (int n = 0; n < cipherSuiteIds.Length; n += 2)
			{
				var tcsid = (cipherSuiteIds[n] << 8) + cipherSuiteIds[n + 1];
				var cs = (TlsCipherSuiteId)tcsid;
				if (p0(cs)) return true;
			}
			return false;
		}

		public byte[] cuxyq()
		{
			var extension = rhvpl(ixrec.ysyjl, false);
			// A present extension's bytes win; otherwise the answer falls back on whether the
			// signalling id was offered.
			if (!extension.kmqvk) return extension.qcvmh();
			if (!renegotiationScsv.HasValue) renegotiationScsv = imxmz(TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);
			// A single zero byte stands in for the extension body.
			if (renegotiationScsv.Value) return new byte[] { 0 };
			return null;
		}

		public bool ddqxu()
		{
			var extension = rhvpl(ixrec.ihpql, true);

			// True only when the extension holds exactly two bytes and both are zero.
			if (extension.jccfr == 2 && extension[0] == 0) return extension[1] == 0;
			return false;
		}

		public override void cqehq(byte[] p0, int p1)
		{
			// Example: ymbgl 510, no other extension and minimumLength 512 give annko 516 and np
			// 6, reduced to 4, so exth is 4 and the total is 510 + 2 + 4 = 516.
			int np = this.annko - this.ymbgl;
			// ymbgl does not count the extensions length that padding alone brings.
			if (np > 0 && serverNameBytes == null && junaf == null) np -= 2;

			base.cqehq(p0, p1);

			// The version goes at offset 4, after the four leading bytes counted in ymbgl's 42.
			p0[p1 + 4] = (byte)((protocolVersion >> 8) & 0xff);
			p0[p1 + 5] = (byte)(protocolVersion & 0xff);
			p1 += 6;

			random.CopyTo(p0, p1);
			p1 += random.Length;

			p0[p1] = (byte)sessionId.Length;
			sessionId.CopyTo(p0, p1 + 1);
			p1 += 1 + sessionId.Length;

			p0[p1] = (byte)(cipherSuiteIds.Length >> 8);
			p0[p1 + 1] = (byte)(cipherSuiteIds.Length & 0xff);
			cipherSuiteIds.CopyTo(p0, p1 + 2);
			p1 += 2 + cipherSuiteIds.Length;

			p0[p1] = (byte)compressionMethods.Length;
			compressionMethods.CopyTo(p0, p1 + 1);
			p1 += 1 + compressionMethods.Length;

			if (serverNameBytes != null || junaf != null || np > 0)
			{
				int exth = (serverNameBytes == null ? 0 : serverNameBytes.Length + 9) + (junaf == null ? 0 : junaf.Length) + np;
				p0[p1] = (byte)(exth >> 8);
				p0[p1 + 1] = (byte)(exth & 0xff);
				p1 += 2;
			}

			if (serverNameBytes != null)
			{
				int le = serverNameBytes.Length;
				// The server name extension uses type 0, then its length (le + 5), the list length
				// (le + 3), name type 0 and the name length le.
				p0[p1] = p0[p1 + 1] = 0;
				p0[p1 + 2] = (byte)((le + 5) >> 8);
				p0[p1 + 3] = (byte)((le + 5) & 0xff);
				p0[p1 + 4] = (byte)((le + 3) >> 8);
				p0[p1 + 5] = (byte)((le + 3) & 0xff);
				p0[p1 + 6] = 0;
				p0[p1 + 7] = (byte)(le >> 8);
				p0[p1 + 8] = (byte)(le & 0xff);
				serverNameBytes.CopyTo(p0, p1 + 9);
				p1 += 9 + serverNameBytes.Length;
			}

			if (junaf != null)
			{
				junaf.CopyTo(p0, p1);
				p1 += junaf.Length;
			}

			if (np > 0)
			{
				// The last np bytes, starting at p1, are written by mvicp.czbcw.
				using (var writer = sevtm.gricz.wljrb(bijxv.iosum<byte>(p0, p1)))
				{
					mvicp.czbcw(writer, np);
				}
			}
		}

		void ParseSsl2Hello(byte[] p0, int p1, int p2)
		{
			var ths = this;

			// In the SSL 2 layout, bytes 1–2 hold the version, followed by two-byte lengths for
			// cipher specs, session id and challenge.
			int len = (p0[p1 + 1] << 8) + p0[p1 + 2];
			int cslen = (p0[p1 + 3] << 8) + p0[p1 + 4];
			int seslen = (p0[p1 + 5] << 8) + p0[p1 + 6];
			int complen = (p0[p1 + 7] << 8) + p0[p1 + 8];

			if (cslen % 3 != 0 || 9 + cslen + seslen + complen > p2)
				throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));

			var cipherSuites = new MemoryStream();
			var p1c = p1 + 9;
			// Cipher specs are three bytes each, and only those whose first byte is zero are kept,
			// as their last two bytes.
			for (int i = 0; i < cslen; i += 3)
			{
				if (p0[p1c] == 0)
				{
					cipherSuites.WriteByte(p0[p1c + 1]);
					cipherSuites.WriteByte(p0[p1c + 2]);
				}
				p1c += 3;
			}
			cipherSuiteIds = cipherSuites.ToArray();

			sessionId = new byte[seslen];
			Array.Copy(p0, p1c, sessionId, 0, seslen);
			p1c += seslen;

			random = new byte[32];
			// The challenge is right-aligned into the 32-byte random: a 16-byte challenge leaves
			// 16 leading zeros, and one longer than 32 keeps only its last 32 bytes.
			if (complen > 0)
			{
				if (complen > 32) Array.Copy(p0, p1c + complen - 32, random, 0, 32);
				else Array.Copy(p0, p1c, random, 32 - complen, complen);
			}
			p1c += complen;

			ths.protocolVersion = len;
			this.compressionMethods = new byte[0];
		}

		public naqzj(byte[] p0, int p1, int p2)
			: base(HandshakeType.ClientHello)
		{
			if (p2 < 9) throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));
			// The second byte is the high version byte in the SSL 2 layout but the top length byte
			// in the standard layout, where it stays below 2 for messages under 128 KiB.
			if (p0[p1 + 1] >= 2) ParseSsl2Hello(p0, p1, p2);
			else
			{
				if (p2 < 37) throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));
				// Requires a session id of at most 32 bytes and room for the fixed fields through
				// the compression length byte, which is 42 bytes plus the session id.
				if (p0[38 + p1] < 0 || p0[38 + p1] > 32 || p2 - p0[38 + p1] - 42 < 0) throw new rgezs((qgxwh)50, gp.he(53687));

				int le = p1 + p2;
				protocolVersion = (p0[p1 + 4] << 8) + p0[p1 + 5];
				random = new byte[32];
				Array.Copy(p0, p1 + 6, random, 0, 32);
				p1 += 38;
				int len = p0[p1];
				sessionId = new byte[len];
				p1 += 1;
				if (len > 0)
				{
					Array.Copy(p0, p1, sessionId, 0, len);
					p1 += len;
				}
				len = (p0[p1] << 8) + p0[p1 + 1];
				// The cipher list and the compression length byte after it must both fit.
				if (le < p1 + 2 + len + 1) throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));
				cipherSuiteIds = new byte[len];
				p1 += 2;
				if (len > 0)
				{
					Array.Copy(p0, p1, cipherSuiteIds, 0, len);
					p1 += len;
				}
				len = p0[p1];
				if (le < p1 + 1 + len) throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));
				compressionMethods = new byte[len];
				p1++;
				if (len > 0)
				{
					Array.Copy(p0, p1, compressionMethods, 0, len);
					p1 += len;
				}
				// If at least two bytes remain, the whole extension block is kept raw in junaf
				// without its length prefix; a single trailing byte is ignored.
				if (le >= p1 + 2)
				{
					len = (p0[p1] << 8) + p0[p1 + 1];
					p1 += 2;
					if (le < p1 + len) throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53667)));
					junaf = new byte[len];
					Array.Copy(p0, p1, junaf, 0, len);
					p1 += len;
				}
			}
		}

		public naqzj(gmdab p0, hbwcn p1, bool p2, pkoeo p3, byte[] p4, string p5, byte[] p6, bool p7 = false)
			: base(HandshakeType.ClientHello)
		{
			// Padding is enabled only for version ypjjo, when p7 is false and p3.yfhae lacks
			// tuagy.pyueo; the target size comes from p3.dptqe.
			minimumLength = (p0 == gmdab.ypjjo && !p7 && (p3.yfhae & tuagy.pyueo) == 0) ? p3.dptqe : -1;

			protocolVersion = (int)p0;

			var sinceEpoch = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
			var seconds = (long)sinceEpoch.TotalSeconds;

			// The first four random bytes are overwritten with the low 32 bits of the current Unix
			// time in seconds, big-endian.
			random = nlgdm.gpdqm(32);
			random[0] = (byte)((seconds >> 24) & 0xff);
			random[1] = (byte)((seconds >> 16) & 0xff);
			random[2] = (byte)((seconds >> 8) & 0xff);
			random[3] = (byte)(seconds & 0xff);

			if (p4 == null) sessionId = new byte[0];
			else sessionId = p4;

			var allowed = p3.pfcxw();
			var selected = thhxc.obvur(p1, allowed);

			var suites = new MemoryStream();
			foreach (var cipher in selected)
			{
				var id = (int)thhxc.ajaxl(cipher);
				suites.WriteByte((byte)(id >> 8));
				suites.WriteByte((byte)(id & 0xff));
			}

			// Appends suite id 0x00FF for versions of 0x0301 and up.
			if (p2 && (int)p0 >= Tls10Version)
			{
				var scsv = 0xff;
				suites.WriteByte((byte)(scsv >> 8));
				suites.WriteByte((byte)(scsv & 0xff));

				renegotiationScsv = true;
			}

			this.cipherSuiteIds = suites.ToArray();

			// Offers exactly one compression method, value zero.
			compressionMethods = new byte[1];

			// Below 0x0301 no server name or extensions are sent, so the hello has no extension
			// block.
			if ((int)p0 >= Tls10Version)
			{
				if (!String.IsNullOrEmpty(p5)) serverNameBytes = qhzro.evpra.GetBytes(p5);
				if (p6 != null && p6.Length > 0) junaf = p6;
			}
		}

		public vtjyj<string> tzomx()
		{
			var extension = this.rhvpl(ixrec.jrbgi, true);
			// A missing extension yields an empty list; parse failures surface as rgezs instead of
			// Tls13Exception.
			if (extension.kmqvk) return (vtjyj<string>)grzng<string>.twjjx;

			try
			{
				var reader = uucuq.dhjjc(rwvrz.nelfp, extension, nqscu.gpckf).phfft<docru>();
				if (!reader.nalvp || reader.vimqp.wxjwy)
					throw new rgezs((qgxwh)47, roihn.vqpak(gp.he(53655)));

				return reader.vimqp;
			}
			catch (Tls13Exception) { throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53549))); }
		}

		public string ojzab()
		{
			var extension = this.rhvpl(ixrec.auhxw, true);
			if (extension.kmqvk) return null;

			try
			{
				var serverNames = uucuq.dhjjc(rwvrz.wumht, extension, nqscu.gpckf).phfft<fqmee>();
				// Rejects the list when abxko() holds or bdrqz does not, and otherwise returns the
				// first entry of meiqr.
				if (serverNames.abxko() || !serverNames.bdrqz)
					throw new rgezs((qgxwh)47, roihn.vqpak(gp.he(53527)));

				return (string)serverNames.meiqr[0];
			}
			catch (Tls13Exception) { throw new rgezs((qgxwh)50, roihn.ihwnc(gp.he(53334), gp.he(53572))); }
		}
	}
}
