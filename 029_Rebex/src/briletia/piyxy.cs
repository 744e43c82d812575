/*
 * Models one handshake message carrying a protocol version, a 32-byte random, a session
 * identifier, one chosen cipher suite, a compression byte and optional extension bytes held in the
 * base's tzmpn. The byte-array constructor parses a received message. The other constructor builds
 * an outgoing one: it picks the version from the client's offer and the enabled versions, then
 * walks the cipher suites in preference order until one has a usable certificate. Along the way it
 * fills the random and returns the cipher and the certificate through out parameters. jtwam gives
 * the size that iafxr needs in the buffer. The accessors and extension readers read parsed or
 * built values.
 */
using ian;
using System;
using Strings = global::fb;

namespace briletia
{
	internal class piyxy : iggdd
	{
// -------------------------------------------------------------------------------------------------------- 

		private int protocolVersion;
		/// <summary>
		/// Always 32 bytes in both constructors.
		/// </summary>
		private byte[] serverRandom;
		private byte[] sessionIdentifier; // Session ID.

		private int cipherSuite; // Selected cipher suite.
		private byte compressionMethod; // Selected compression (0-no compression)

		/// <summary>
		/// Set only by the building constructor, and only when the chosen suite needed a curve;
		/// otherwise null.
		/// </summary>
		private rjzoy? selectedCurve;

// -------------------------------------------------------------------------------------------------------- 

		public override int jtwam
		{
			get
			{
				// The header, version, random, session ID length and bytes, suite, and compression
				// make 42 + session ID bytes; the extension block adds 2 + its length only when
				// tzmpn is set. With a 32-byte ID and no extensions the total is 74.
				return 4 + 2 + 32 + 1 + sessionIdentifier.Length + 2 + 1 + (tzmpn == null ? 0 : tzmpn.Length + 2);
			}

		} // jtwam - Message length.

// -------------------------------------------------------------------------------------------------------- 

		public int pdgny
		{
			get
			{
				return protocolVersion;
			}

		} // pdgny - Protocol version.

// -------------------------------------------------------------------------------------------------------- 

		public byte[] mazat
		{
			get
			{
				return serverRandom;
			}

		} // mazat - Random.

// -------------------------------------------------------------------------------------------------------- 

		public byte[] pwlwi
		{
			get
			{
				return sessionIdentifier;
			}

		} // pwlwi - Session ID.

// -------------------------------------------------------------------------------------------------------- 

		public int rpxva
		{
			get
			{
				return cipherSuite;
			}

		} // rpxva - Selected cipher suite.

// -------------------------------------------------------------------------------------------------------- 

		public rjzoy? ildxq
		{
			get
			{
				return selectedCurve;
			}

		} // ildxq - Selected curve.

// -------------------------------------------------------------------------------------------------------- 

		public string bhbtx()
		{
			// Reads the kfyny.fljij extension; when data.mtkwa is set, no value is present and
			// null is returned.
			ekhih<byte> data = rtdlo(kfyny.fljij, true);
			if (data.mtkwa)
			{
				return null;
			}

			try
			{
				// A value whose hinpq is false counts as absent; a present value with an empty
				// srjna is an error rather than null.
				bjqeb value = hbidj.ckqna(gkhji.swnag, data, ccgmz.zaiky).xxwrd<bjqeb>();
				if (!value.hinpq)
				{
					return null;
				}

				if (string.IsNullOrEmpty(value.srjna))
				{
					throw new cfdgn(thays.wwyxc, abihk.ncyee(Strings.fq(43050), Array.Empty<object>()));
				}

				return value.srjna;
			}
			catch (Rebex.Net.Tls13.Tls13Exception)
			{
				// Parse failures from the decoder are turned into the message-format error used
				// elsewhere in this class.
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43216)));
			}
		} // bhbtx.

// -------------------------------------------------------------------------------------------------------- 

		public byte[] wvlau()
		{
			ekhih<byte> data = rtdlo(kfyny.imyud, false);
			if (!data.mtkwa)
			{
				return data.qftqv();
			}

			return null;
		} // wvlau.

// -------------------------------------------------------------------------------------------------------- 

		public bool vvcga()
		{
			ekhih<byte> data = rtdlo(kfyny.xqcfq, true);
			// True only when the extension body is exactly two bytes and both are zero; anything
			// else, including a missing extension, gives false.
			if (data.phksg == 2)
			{
				if (data[0] == 0)
				{
					return data[1] == 0;
				}
			}

			return false;
		} // vvcga.

// -------------------------------------------------------------------------------------------------------- 

		public override void iafxr(byte[] buffer, int offset)
		{
			base.iafxr(buffer, offset);

			offset += 4;

			// Version and suite are written as 16-bit big-endian values.
			buffer[offset] = (byte)((protocolVersion >> 8) & 255);
			buffer[offset + 1] = (byte)(protocolVersion & 255);

			offset += 2;

			serverRandom.CopyTo(buffer, offset);
			offset += serverRandom.Length;

			// The session ID length takes a single byte, so an ID is expected to be at most 255
			// bytes; parsing rejects more than 32.
			buffer[offset] = (byte)sessionIdentifier.Length;
			sessionIdentifier.CopyTo(buffer, offset + 1);
			offset += 1 + sessionIdentifier.Length;

			buffer[offset] = (byte)(cipherSuite >> 8);
			buffer[offset + 1] = (byte)(cipherSuite & 255);
			buffer[offset + 2] = compressionMethod;

			offset += 3;

			// Without extensions nothing follows the compression byte, which matches jtwam leaving
			// out the block.
			if (tzmpn != null)
			{
				int extensionsLength = tzmpn.Length;
				buffer[offset] = (byte)(extensionsLength >> 8);
				buffer[offset + 1] = (byte)(extensionsLength & 255);
				offset += 2;

				tzmpn.CopyTo(buffer, offset);
			}
		} // iafxr.

// -------------------------------------------------------------------------------------------------------- 

		public piyxy(byte[] buffer, int offset, int length)
			: base(plpsh.eydey)
		{
			// The fixed part up to the session ID length needs the bytes checked here before any
			// field is read.
			if (length < 37)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43178)));
			}

			// The session ID length byte sits at offset 38 (4 header + 2 version + 32 random). The
			// 42 fixed bytes plus the ID must fit in length, so a 32-byte ID needs length of at
			// least 74.
			if ((buffer[38 + offset] > 32) || (length - buffer[38 + offset] - 42 < 0))
			{
				throw new cfdgn(thays.treaa, Strings.fq(42756));
			}

			int end = offset + length;

			protocolVersion = (buffer[offset + 4] << 8) + (buffer[offset + 5]);

			serverRandom = new byte[32];
			Array.Copy(buffer, offset + 4 + 2, serverRandom, 0, 32);

			// Fields after the session ID move by its length; the suite starts at offset + 39 + ID
			// length.
			int sessionIdLength = buffer[offset + 4 + 2 + 32];
			sessionIdentifier = new byte[sessionIdLength]; // Session ID.
			if (sessionIdLength > 0)
			{
				Array.Copy(buffer, offset + 39 + 0, sessionIdentifier, 0, sessionIdLength);
			}

			cipherSuite = (buffer[offset + sessionIdLength + 39] << 8) + (buffer[offset + sessionIdLength + 40]);
			compressionMethod = buffer[offset + sessionIdLength + 41]; // Selected compression (0-no compression)

			// The offset now points just past the compression byte.
			offset += sessionIdLength + 42;

			// Extensions are optional: they are read only when at least two bytes remain for their
			// length. A shorter tail is ignored and tzmpn stays null.
			if (end >= offset + 2)
			{
				int extLength = (buffer[offset] << 8) + buffer[offset + 1];
				offset += 2;

				// A declared extension length that runs past the end of the message is rejected.
				if (end < offset + extLength)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43178)));
				}

				tzmpn = new byte[extLength];
				Array.Copy(buffer, offset, tzmpn, 0, extLength);
				offset += extLength;
			}
		} // .ctor.

// -------------------------------------------------------------------------------------------------------- 

		public piyxy(ivqfr parameters, yahtb clientHelloInfo, rxucm clientHello, byte[] sessionId, byte[] extensions, out jwdwl cipher, out fewdl selectedCertificate)
			: base(plpsh.eydey)
		{
			// Client versions below 0x300 are refused before any other choice is made.
			if (clientHello.uztxh < 0x300)
			{
				throw new cfdgn(thays.xbpry_, Strings.fq(43166));
			}

			lkwtk enabledVersions = parameters.tcmax();

			if (enabledVersions == 0)
			{
				throw new cfdgn(thays.zzcod, Strings.fq(43349));
			}

			tathe protocol;
			// The branches are tried from the highest version down, and the first whose client
			// threshold and enabled flag both match wins. A client offering 0x303 with only
			// lkwtk.pbmci enabled gets tathe.wzswe.
			if ((clientHello.uztxh > 0x302) && ((enabledVersions & lkwtk.xcifo) != 0))
			{
				protocol = tathe.eepuf;
			}
			else if ((clientHello.uztxh > 0x301) && ((enabledVersions & lkwtk.pbmci) != 0))
			{
				protocol = tathe.wzswe;
			}
			else if ((clientHello.uztxh > 0x300) && ((enabledVersions & lkwtk.euijd) != 0))
			{
				protocol = tathe.eppxz;
			}
			else if ((clientHello.uztxh == 0x300) && ((enabledVersions & lkwtk.oudwt) != 0))
			{
				protocol = tathe.wxihk;
			}
			else
			{
				throw new cfdgn(thays.zzcod, Strings.fq(43349));
			}

			protocolVersion = (int)protocol;

			fewdl rsaCertificate = null; // RSA.
			fewdl ecdsaCertificate = null; // ECDSA.
			fewdl eddsaCertificate = null; // EdDSA.
			fewdl dsaCertificate = null; // DSA.
			int rsaKeySize = 0;
			rjzoy ecdsaCurve = 0;
			// Only the first certificate of each key algorithm is kept, together with its RSA key
			// size or ECDSA curve. Entries with no dyvsm are skipped. Later certificates of the
			// same algorithm are ignored.
			ekhih<fewdl>.hhhuw items = clientHelloInfo.qotwo.wkkqq();
			try
			{
				while (items.MoveNext())
				{
					fewdl item = items.Current;
					wtlvl certificate = item.dyvsm;
					if (certificate == null)
					{
						continue;
					}

					switch (certificate.finru)
					{
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							if (rsaCertificate == null)
							{
								rsaCertificate = item;
								rsaKeySize = certificate.vzbct();
							}
							break;

						case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
							if (ecdsaCertificate == null)
							{
								ecdsaCertificate = item;
								ecdsaCurve = pdpcj.wabfv(certificate);
							}
							break;

						case Rebex.Security.Certificates.KeyAlgorithm.EdDsa:
							if (eddsaCertificate == null)
							{
								eddsaCertificate = item;
							}
							break;

						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							if (dsaCertificate == null)
							{
								dsaCertificate = item;
							}
							break;
					}
				}
			}
			finally
			{
				items.Dispose();
			}

			// Fixed groups of suite bits are removed according to the chosen version before the
			// preference order is applied.
			fvzbg suites = parameters.xetjf();

			if (((int)protocol >= 0x302))
			{
				suites &= ~(fvzbg)0x50000000001319BBL;
			}

			if (((int)protocol < 0x303))
			{
				suites &= ~(fvzbg)0x0C1FFCC33F000000L;
			}

			// The candidates are ordered by jwdwl.mfdua using the configured preferences, and the
			// first suite that passes every check below is taken.
			System.Collections.Generic.ICollection<fvzbg> preferredSuites = parameters.ftcok();
			System.Collections.Generic.ICollection<fvzbg> cipherSuites =
				jwdwl.mfdua(suites, preferredSuites);

			selectedCertificate = null;

			foreach (fvzbg suite in cipherSuites)
			{
				Rebex.Net.TlsCipherSuiteId suiteId = jwdwl.prtsx(suite);
				rjzoy? suiteCurve = null;
				// A suite must be one the client offered.
				if (clientHello.kmibr(suiteId))
				{
					// Suites with these bits pass only when the RSA key size is at most 512, or
					// when wvyhb holds a full private key with a modulus of at most 64 bytes. With
					// no RSA certificate, rsaKeySize stays 0 and this check passes.
					if (((suite & (fvzbg.crvia | fvzbg.kvhgf | fvzbg.okohy | fvzbg.pnfpf)) == 0) ||
					    (rsaKeySize <= 512) ||
					    ((parameters.wvyhb.Modulus != null) && (parameters.wvyhb.Exponent != null) && (parameters.wvyhb.D != null) && (parameters.wvyhb.Modulus.Length <= 64)))
					{
						// The same rule applies with the looser limits of 1024 and a 128-byte
						// modulus for a second group of suites.
						if (((suite & (fvzbg.pcqir | fvzbg.nkypv | fvzbg.zacuc | fvzbg.lapgm)) == 0) ||
						    (rsaKeySize <= 1024) ||
						    ((parameters.wvyhb.Modulus != null) && (parameters.wvyhb.Exponent != null) && (parameters.wvyhb.D != null) && (parameters.wvyhb.Modulus.Length <= 128)))
						{
							// Suites in this group need both bjuaw.epoqf and bjuaw.jqfya to be
							// set.
							if (((suite & (fvzbg.pnfpf | fvzbg.nzpay | fvzbg.pjewt | fvzbg.rmmud | fvzbg.kgomn |
							              fvzbg.zacuc | fvzbg.lapgm | fvzbg.wikol |
							              fvzbg.nenfx | fvzbg.jrrjj | fvzbg.sfqic | fvzbg.owfey | fvzbg.dvrsn | fvzbg.faqoq | fvzbg.wdrez | fvzbg.ozdlm | fvzbg.tcbgo |
							              fvzbg.iufvf | fvzbg.nbeci | fvzbg.wouct | fvzbg.uxhpt | fvzbg.ixgci | fvzbg.mifab | fvzbg.lxxae | fvzbg.rohui | fvzbg.wvxbu | fvzbg.wlgxe | fvzbg.opmee | fvzbg.ztsye)) == 0) ||
							    ((parameters.bjuaw.epoqf != null) &&
							     (parameters.bjuaw.jqfya != null)))
							{
								bool found = false;
								// Curve-based suites ask the client hello for a curve; a result of
								// 0 means none fits, so the suite is skipped.
								if ((suite & (fvzbg.jsmkn | fvzbg.oywyh | fvzbg.bohjh | fvzbg.hvxdm | fvzbg.ltugf | fvzbg.maelm | fvzbg.mdeud |
								            fvzbg.uqrla | fvzbg.rlorm | fvzbg.vlecr | fvzbg.ebjgz | fvzbg.sikwr | fvzbg.txrgc | fvzbg.pwbcp | fvzbg.dangf | fvzbg.xczbq | fvzbg.trtuu | fvzbg.dnkkh)) != 0)
								{
									suiteCurve = clientHello.zzjva(parameters, protocol);
									if (suiteCurve == 0)
									{
										continue;
									}
								}

								// Which certificate a suite needs is chosen by bit group: the RSA
								// group, then the DSA group, then the group served by ECDSA or
								// EdDSA, then eysgy, which needs no certificate.
								if ((suite & (fvzbg.crvia | fvzbg.kyhcc | fvzbg.ilceu | fvzbg.kvhgf | fvzbg.okohy | fvzbg.daabb | fvzbg.wwwkv | fvzbg.pcqir |
								            fvzbg.nkypv | fvzbg.eptfb | fvzbg.rzmwq | fvzbg.nenfx | fvzbg.jrrjj | fvzbg.sfqic | fvzbg.owfey | fvzbg.dvrsn | fvzbg.mtduq | fvzbg.sbghe | fvzbg.wdrez |
								            fvzbg.tcbgo | fvzbg.jsmkn | fvzbg.oywyh | fvzbg.bohjh | fvzbg.hvxdm | fvzbg.ltugf | fvzbg.maelm | fvzbg.pqgxo | fvzbg.nhtlw | fvzbg.iufvf | fvzbg.nbeci | fvzbg.dangf | fvzbg.xczbq | fvzbg.trtuu | fvzbg.ixgci)) != 0)
								{
									if (rsaCertificate != null)
									{
										selectedCertificate = rsaCertificate;
										found = true;
									}
								}
								else if ((suite & (fvzbg.pnfpf | fvzbg.nzpay | fvzbg.pjewt | fvzbg.rmmud | fvzbg.kgomn |
								                 fvzbg.zacuc | fvzbg.lapgm | fvzbg.wikol |
								                 fvzbg.faqoq | fvzbg.ozdlm | fvzbg.wouct | fvzbg.uxhpt)) != 0)
								{
									if (dsaCertificate != null)
									{
										selectedCertificate = dsaCertificate;
										found = true;
									}
								}
								else if ((suite & (fvzbg.mdeud | fvzbg.uqrla | fvzbg.rlorm | fvzbg.vlecr | fvzbg.ebjgz | fvzbg.sikwr | fvzbg.txrgc | fvzbg.pwbcp | fvzbg.dnkkh)) != 0)
								{
									// ECDSA is used only when its curve is known and the client
									// accepts it. Otherwise an EdDSA certificate is allowed, and
									// only at version 0x303 or higher.
									if ((ecdsaCertificate != null) && (ecdsaCurve != 0) && clientHello.gmoxz(ecdsaCurve))
									{
										selectedCertificate = ecdsaCertificate;
										found = true;
									}
									else if ((eddsaCertificate != null) && ((int)protocol >= 0x303))
									{
										selectedCertificate = eddsaCertificate;
										found = true;
									}
								}
								else if ((suite & fvzbg.eysgy) != 0)
								{
									found = true;
								}

								// If no certificate fits, the loop moves to the next suite, and
								// selectedCertificate may keep a value from this failed suite.
								if (found)
								{
									cipherSuite = (int)suiteId;
									selectedCurve = suiteCurve;
									break;
								}
							}
						}
					}
				}
			}

			// cipherSuite is still 0 when no suite matched, so the handshake fails here.
			if (cipherSuite <= 0)
			{
				throw new cfdgn(thays.xbpry_, Strings.fq(43276));
			}

			// The first four random bytes are the current UTC Unix time in seconds, big-endian.
			// The value 0x5F5E1000 gives 5F 5E 10 00.
			TimeSpan sinceEpoch = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
			long seconds = (long)sinceEpoch.TotalSeconds;

			serverRandom = new byte[32];
			serverRandom[0] = (byte)((seconds >> 24) & 255);
			serverRandom[1] = (byte)((seconds >> 16) & 255);
			serverRandom[2] = (byte)((seconds >> 8) & 255);
			serverRandom[3] = (byte)(seconds & 255);

			// The remaining 28 bytes are filled by bfnni.zgiys.
			bfnni.zgiys(serverRandom, 4, serverRandom.Length - 4);

			// When dxhjf is set, the tail of the random, as long as nfaeg.ypooo, is overwritten.
			// nfaeg.ypooo is used for tathe.eepuf and nfaeg.ittoz for every other version.
			if (parameters.dxhjf)
			{
				ekhih<byte> marker = ebgyg.ijgvc(serverRandom, serverRandom.Length - nfaeg.ypooo.phksg);
				if (protocol == tathe.eepuf)
				{
					nfaeg.ypooo.tkiqf(marker);
				}
				else
				{
					nfaeg.ittoz.tkiqf(marker);
				}
			}

			// A null session ID becomes an empty array, so jtwam and iafxr write a zero length
			// byte.
			if (sessionId == null)
			{
				sessionIdentifier = new byte[0]; // Do not send session id.
			}
			else
			{
				sessionIdentifier = sessionId;
			}

			compressionMethod = 0;

			// The cipher is created from the chosen suite and version; if none can be made, the
			// message is not built.
			cipher = jwdwl.szhmb((Rebex.Net.TlsCipherSuiteId)cipherSuite, protocolVersion);

			if (cipher == null)
			{
				throw new cfdgn(thays.xbpry_, Strings.fq(42856));
			}

			// Extensions are attached only at version 0x301 or higher and only when non-empty;
			// otherwise tzmpn stays null and no extension block is sent.
			if ((int)protocol >= 0x301 && extensions != null && extensions.Length > 0)
			{
				tzmpn = extensions;
			}
		} // .ctor.

// -------------------------------------------------------------------------------------------------------- 
	} // piyxy.
} // briletia.
