/*
 * Builds, parses, encodes and checks a signed revocation list laid out as an ASN.1 SEQUENCE of
 * three parts: the to-be-signed body, the signature algorithm and the signature value. The signing
 * constructor fills a wurwl body, encodes it with nvmad and signs those bytes. The parsing paths
 * feed bytes to an rjmgp parser, which calls back into the goynb members ridkb, xgafp and mxzlq.
 * mxzlq then decodes the kept body bytes into wurwl. The check methods OR euxfh flags together,
 * and wkgqq reports one certificate's status as a knlpj.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace mytju {

	public class cxukj :qnipx,goynb {
		/// <summary>
		/// Holds the exact body bytes that were signed or parsed, so mhgla and yliab work on the
		/// original encoding rather than on a re-encoding of tbsCertList.
		/// </summary>
		[NonSerialized]	private ydkdc tbsData;
		[NonSerialized]	private pjwbd signatureAlgorithm;
		[NonSerialized]	private unnqx signatureValue;
		[NonSerialized]	private wurwl tbsCertList;
		private const string IssuingDistributionPointOid = "2.5.29.28";
		/// <summary>
		/// whvip fills this on first read; crlNumberParsed tells "not looked up yet" apart from
		/// "looked up and absent", which is stored as null.
		/// </summary>
		[NonSerialized]	private int? crlNumber;
		[NonSerialized]	private bool crlNumberParsed;
		internal cxukj(ncsrq signer, qprct authority, DateTime thisUpdate, DateTime nextUpdate, IEnumerable revokedCertificates) {
			this.signatureAlgorithm=signer.grzbj;
			this.tbsCertList=new wurwl(authority,this.signatureAlgorithm,thisUpdate,nextUpdate);
			// Adds a non-critical extension carrying the issuer's mrcno() bytes only when they are
			// non-empty; fhfos reads the same extension back, and ienpx compares it against the
			// issuer certificate's mrcno().
			byte[] authorityKeyId=authority.mrcno();
			if (authorityKeyId!=null)
			{
				if (authorityKeyId.Length>0)
				{
					this.tbsCertList.wxqxt.Add(new zqjwh(new gloji(az.br(20469)),false,nvmad.mdocq(new lxbam(authorityKeyId))));
				}
			}
			// Entries built from certificates share one revocation time: the current local time
			// cut to whole minutes, so 10:42:37.5 becomes 10:42:00.
			DateTime now=DateTime.Now;
			now=new DateTime(now.Year,now.Month,now.Day,now.Hour,now.Minute,0);
			// Each item must be an nbazf, added as is, or a qprct, turned into an entry from its
			// miqun() serial with reason cxpox.bjyqb; anything else, null included, throws
			// CryptographicException.
			foreach (object o in revokedCertificates)
			{
				nbazf certInfo=o as nbazf;
				if (certInfo!=null)
				{
					this.tbsCertList.kmstu.Add(certInfo);
				}
				else
				{
					qprct cert=o as qprct;
					if (cert!=null)
					{
						certInfo=new nbazf(cert.miqun(),now,cxpox.bjyqb);
						this.tbsCertList.kmstu.Add(certInfo);
					}
					else
					{
						throw new CryptographicException(az.br(1992));
					}
				}
			}
			// The same fgfqp step runs on parsed lists in mxzlq and kgybq, so built and parsed
			// lists both pass through it.
			this.tbsCertList.kmstu.fgfqp();
			using (MemoryStream ms=new MemoryStream())
			{
				nvmad asnWriter=new nvmad(ms);
				asnWriter.xpckl();
				asnWriter.jcnmz(this.tbsCertList);
				asnWriter.mjlka();
				asnWriter.jonkq();
				// The signature covers exactly these bytes, and zdgsp later writes tbsData itself,
				// so the output matches what was signed.
				byte[] tbsBytes=ms.ToArray();
				byte[] sig=signer.jvser(tbsBytes);
				this.tbsData=new ydkdc(tbsBytes);
				this.signatureValue=new unnqx(sig,0);
			}
		}
		
		/// <summary>
		/// Used by nbdik and xpvmr, which fill the fields through the goynb callbacks.
		/// </summary>
		internal cxukj() {}
		
		/// <summary>
		/// Parses binary bytes only; for input that may be textual, use nbdik.
		/// </summary>
		public cxukj(byte[] crl) {
			if (crl==null)
				throw new ArgumentNullException("crl");
			
			rjmgp asnParser=new rjmgp(this);
			asnParser.vtuxg=true;
			asnParser.Write(crl,0,crl.Length);
			asnParser.Close();
		}

		/// <summary>
		/// Reads a list from a stream and closes it on the success paths; an empty stream throws. A
		/// first byte of 48 (0x30, the SEQUENCE tag) means binary input; any other first byte means
		/// the textual form.
		/// </summary>
		public static cxukj nbdik(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

			int firstByte = stream.ReadByte();
			switch (firstByte)
			{
				// ASN.1 SEQUENCE, no need to do anything else
				case 48:
					break;

				// EOF
				case -1:
					throw new CryptographicException(az.br(21));
				
				// not an ASN.1 SEQUENCE, decode the textual form
				default:
					// The whole rest of the stream is buffered, because tjvhi.oqlct needs the
					// complete text.
					using (MemoryStream mem = new MemoryStream())
					{
						// copy the stream to memory
						mem.WriteByte((byte)firstByte);
						stream.CopyTo(mem);
						stream.Close();

						byte[] decryptedBytes;
						string label;
						try
						{
							// GetBuffer can return an array longer than the data, so the real
							// length is passed with it.
							decryptedBytes = tjvhi.oqlct(mem.GetBuffer(), (int)mem.Length, out label);
						}
						catch (FormatException fe)
						{
							throw new CryptographicException(fe.Message, fe);
						}
						// The decoded block must carry the label az.br(11); any other label
						// throws, with the found label in the message.
						if (label != az.br(11))
							throw new CryptographicException(az.br(19082) + label + az.br(19187));

						// The decoded bytes replace the input stream, and their first byte must
						// again be the SEQUENCE tag.
						stream = new MemoryStream(decryptedBytes, false);
						firstByte = stream.ReadByte();
					}

					// check the SEQUENCE tag
					if (firstByte != 48)
						throw new CryptographicException(az.br(2));
					break;
			}
			cxukj crl = new cxukj();
			using (rjmgp asnParser = new rjmgp(crl))
			{
				asnParser.vtuxg = true;
				// The first byte has already been read from the stream, so it is given to the
				// parser before the rest is copied.
				asnParser.WriteByte((byte)firstByte);
				stream.CopyTo(asnParser);
				stream.Close();
			}
			return crl;
		}

		public byte[] ewyzw() {
			return nvmad.mdocq(this);
		}
		

		public bkwyg pnkbg { get { return this.tbsCertList.usyqg; } }
		public DateTime cmdya { get { return this.tbsCertList.ihtin; } }
		/// <summary>
		/// When the list has no nextUpdate, wurwl.jltxl returns thisUpdate plus one day.
		/// </summary>
		public DateTime ihufr { get { return this.tbsCertList.jltxl; } }
		public int?   whvip {
			get {
				if (!this.crlNumberParsed)
				{
					// Reads the az.br(106) extension and decodes its value with jwqot.jhqjm; the
					// result is cached even when it is null.
					zqjwh en=this.tbsCertList.wxqxt[az.br(106)];
					if (en==null)
						this.crlNumber=null;
					else
						this.crlNumber=jwqot.jhqjm(en.wikff).kbdyr();
					this.crlNumberParsed=true;
				}
				return this.crlNumber;
			}
		}

		public eivko lrsqs { get { return this.tbsCertList.wxqxt; } }

		public sokih qlgef { get { return this.tbsCertList.kmstu; } }
		
		public Rebex.Security.Certificates.KeyAlgorithm yjpvd { get { return this.signatureAlgorithm.cscja(); } }
		public Rebex.Security.Certificates.SignatureHashAlgorithm qyogs { get { return this.signatureAlgorithm.kahcw(); } }

		/// <summary>
		/// Applies kxxyo.nfaiy to the stored body bytes, with the identifier that zbnmm(true)
		/// returns.
		/// </summary>
		public byte[] yliab() {
			return kxxyo.nfaiy(this.signatureAlgorithm.zbnmm(true),this.tbsData.yxpow);
		}

		public byte[] mahpv() {
			// Returns a copy, so callers cannot change the stored signature bytes.
			return (byte[])this.signatureValue.gwgmo.Clone();
		}

		/// <summary>
		/// Checks the signature with the issuer certificate's sglml over the original body bytes,
		/// in Pkcs format.
		/// </summary>
		internal bool mhgla(qprct issuerCertificate) {
			rtmty sp=new rtmty() {
				qtbaj=this.signatureAlgorithm.zbnmm(true),
				xmwaf=Rebex.Security.Cryptography.SignatureFormat.Pkcs,
			};
			return issuerCertificate.sglml(this.tbsData.yxpow,this.signatureValue.gwgmo,sp);
		}

		/// <summary>
		/// Returns null when the az.br(92) extension is absent; otherwise decodes its value into a
		/// new rolxe. rrujz, ienpx, rpgqx and wkgqq all use this.
		/// </summary>
		internal rolxe qcewt() {
			zqjwh crdpEx=this.lrsqs[az.br(92)];
			if (crdpEx==null)
				return null;
			rolxe r=new rolxe();
			rjmgp.dxdcz(r,crdpEx.wikff);
			return r;
		}

		/// <summary>
		/// Returns null when either the extension or its distribution point is missing.
		/// </summary>
		public string rrujz() {
			rolxe crdp=this.qcewt();
			if (crdp!=null && crdp.ywelr!=null)
				return crdp.ywelr.hlsrf;
			return null;
		}
		
		/// <summary>
		/// Reads back the extension that the signing constructor adds, and returns null when it is
		/// absent.
		/// </summary>
		internal byte[] fhfos() {
			zqjwh en=this.lrsqs[az.br(20469)];
			if (en==null)
				return null;
			lxbam keyId=new lxbam();
			rjmgp.dxdcz(keyId,en.wikff);
			return keyId.ogwwi;
		}

		/// <summary>
		/// With at = null the time checks are skipped. Otherwise, with thisUpdate at day 1 and
		/// nextUpdate at day 8, checking at day 10 sets hkxjf whatever isCurrent is, while checking
		/// at day 0 sets it only when isCurrent is true.
		/// </summary>
		internal euxfh nbcws(qprct issuerCertificate, DateTime? at, bool isCurrent, qbtxe vm) {
			euxfh result=euxfh.tdmep;
			if (at!=null)
			{
				switch (at.Value.Kind)
				{
					// at must be Utc or Local; Unspecified throws ArgumentException, because it
					// cannot be normalized with uxknt.ruevq.
					case DateTimeKind.Unspecified:
						throw new ArgumentException(az.br(86),az.br(178));
					default:
						DateTime checkAt=uxknt.ruevq(at.Value);

						if (isCurrent && checkAt<uxknt.ruevq(this.cmdya))
							result|=euxfh.hkxjf;

						if (uxknt.ruevq(this.ihufr)<checkAt)
							result|=euxfh.hkxjf;

						break;
				}
			}

			result|=ienpx(issuerCertificate,vm);

			return result;
		}

		/// <summary>
		/// Runs every check even after one has failed, and ORs a flag into the result for each
		/// failure, so the caller sees all the problems at once.
		/// </summary>
		internal euxfh ienpx(qprct issuerCertificate, qbtxe vm) {
			euxfh result=euxfh.tdmep;

			byte[] skiBytes=this.fhfos();
			// When the key-id extension is present, the name comparison is skipped. When neither
			// the key id nor an issuer name exists, the issuer is not checked.
			if (skiBytes!=null)
			{
				byte[] ski2=issuerCertificate.mrcno();
				if (!jwqot.fbgen(skiBytes,ski2))
					result|=euxfh.tzrej;
			}
			else if (pnkbg!=null && !pnkbg.Equals(issuerCertificate.qrsmr()))
				result|=euxfh.tzrej;

			using (IEnumerator<zqjwh> extensions=this.lrsqs.dcfnz())
			{
				while (extensions.MoveNext())
				{
					zqjwh en=extensions.Current;
					// Any critical extension other than az.br(92) sets ypvvb.
					if (en.ezxqe)
					{
						if (en.kaexb!=az.br(92))
						{
							result|=euxfh.ypvvb;
						}
					}
				}
			}

			// thisUpdate must fall within the issuer certificate's range from swvzm() to egstu(),
			// both ends inclusive.
			if (uxknt.ruevq(this.cmdya)<uxknt.ruevq(issuerCertificate.swvzm()) || uxknt.ruevq(this.cmdya)>uxknt.ruevq(issuerCertificate.egstu()))
				result|=euxfh.ambfa;

			// The issuer's qvzgq() flags must include yvsti.
			if ((issuerCertificate.qvzgq()&qwdgu.yvsti)==0)
				result|=euxfh.gxmvp;

			if (vm!=null)
				vm.yvtjl(alrkb.motus,az.br(163),az.br(159));

			// vm logs before the signature check and again after it, with a different entry for
			// success and for failure.
			if (mhgla(issuerCertificate))
			{
				if (vm!=null)
					vm.yvtjl(alrkb.motus,az.br(163),az.br(134));
			}
			else
			{
				result|=euxfh.rkscg;
				if (vm!=null)
					vm.yvtjl(alrkb.zohky,az.br(163),az.br(238));
			}

			rolxe crdp=this.qcewt();
			if (crdp!=null)
			{
				// Counts how many scope flags are set: cyakq and rudch both true gives cdn 2 and
				// sets zxuro. yslcg on its own also sets zxuro.
				int cdn=0;
				if (crdp.cyakq)
					cdn++;
				if (crdp.rudch)
					cdn++;
				if (crdp.yslcg)
					cdn++;

				if (cdn>1)
					result|=euxfh.zxuro;

				if (crdp.yslcg)
					result|=euxfh.zxuro;
			}

			return result;
		}

		/// <summary>
		/// Returns true when the list has no az.br(92) extension. With cyakq set, a certificate
		/// whose zpvvc is true is out of scope; with rudch set, one whose zpvvc is false is. With
		/// both set, no certificate is in scope.
		/// </summary>
		internal bool rpgqx(qprct certificate) {
			rolxe crdp=this.qcewt();
			if (crdp!=null)
			{
				spbde ki=certificate.ojesx();
				if (crdp.cyakq)
				{
					if (ki.zpvvc)
						return false;
				}
				
				if (crdp.rudch)
				{
					if (!ki.zpvvc)
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Linear search comparing each entry's serial bytes with certificate.miqun(); returns the
		/// first match, or null when there is none.
		/// </summary>
		internal nbazf axqic(qprct certificate) {
			using (IEnumerator<nbazf> revoked=this.qlgef.dcfnz())
			{
				while (revoked.MoveNext())
				{
					nbazf r=revoked.Current;
					if (jwqot.fbgen(r.pyyym(),certificate.miqun()))
						return r;
				}
			}
			return null;
		}

		/// <summary>
		/// Tests in order: an issuer-name mismatch gives exzst, which is skipped when the list has
		/// no issuer name; out of scope gives shyeh; a matching entry gives a knlpj holding that
		/// entry; otherwise ejzxf.
		/// </summary>
		public knlpj wkgqq(qprct certificate) {
			if (certificate==null)
				throw new ArgumentNullException(az.br(210));

			if (this.pnkbg!=null)
			{
				if (!this.pnkbg.Equals(certificate.haoff()))
					return new knlpj(vjyjj.exzst);
			}

			rolxe crev=this.qcewt();
			if (!this.rpgqx(certificate))
				return new knlpj(vjyjj.shyeh);

			nbazf cri=this.axqic(certificate);
			if (cri!=null)
				return new knlpj(cri);
			return new knlpj(vjyjj.ejzxf);
		}

		void goynb.ridkb(lhmpd tag, bool constructed, int count) {
			rjmgp.thzth(lhmpd.pqmhn,tag,constructed);
		}

		/// <summary>
		/// Children are taken by position: 0 is the raw body, 1 the algorithm, 2 the signature
		/// value; any further child gets null.
		/// </summary>
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			switch (index)
			{
				case 0:{this.tbsData=new ydkdc();return this.tbsData;}
				case 1:{this.signatureAlgorithm=new pjwbd();return this.signatureAlgorithm;}
				case 2:{this.signatureValue=new unnqx();return this.signatureValue;}
				default:return null;
			}
		}

		void goynb.kzaxb(byte[] buffer, int offset, int count) {}

		/// <summary>
		/// All three parts are required. The body is decoded only after parsing, and the outer
		/// algorithm's encoding must equal the one inside the body byte for byte.
		/// </summary>
		void goynb.mxzlq() {
			if (this.tbsData==null)
				throw new CryptographicException(az.br(202));
			if (this.signatureAlgorithm==null)
				throw new CryptographicException(az.br(1126));
			if (this.signatureValue==null)
				throw new CryptographicException(az.br(1204));
			this.tbsCertList=new wurwl();
			rjmgp.dxdcz(this.tbsCertList,this.tbsData.yxpow);
			this.tbsCertList.wxqxt.fgfqp();
			this.tbsCertList.kmstu.fgfqp();
			byte[] algID1=nvmad.mdocq(this.signatureAlgorithm);
			byte[] algID2=nvmad.mdocq(this.tbsCertList.yakrn);
			if (!jwqot.fbgen(algID1,algID2))
				throw new CryptographicException(az.br(1168));
		}
		
		void goynb.zdgsp(nvmad writer) {
			writer.hzmll(new goynb[]{this.tbsData,this.signatureAlgorithm,this.signatureValue});
		}

		/// <summary>
		/// Called by xpvmr.mxzlq for each list in the collection.
		/// </summary>
		internal void kgybq() {
			this.tbsCertList.wxqxt.fgfqp();
			this.tbsCertList.kmstu.fgfqp();
		}
	}

	/// <summary>
	/// The decoded or built body of the list. indexShift moves child positions past the optional
	/// version and nextUpdate, so the same case numbers fit both layouts.
	/// </summary>
	internal class wurwl :goynb {
		private jwqot version;
		private pjwbd signatureAlgorithm;
		private qeidf issuer;
		private qaklg thisUpdate;
		private qaklg nextUpdate;
		private int indexShift;
		private sokih revokedCertificates=new sokih();
		private eivko extensions=new eivko();

		internal wurwl(qprct authority, pjwbd signatureAlgorithm, DateTime thisUpdate, DateTime nextUpdate) {
			// Built lists always carry version value 1.
			this.version=new jwqot(1);
			this.signatureAlgorithm=signatureAlgorithm;
			this.issuer=new qeidf(authority.qrsmr());
			this.thisUpdate=new qaklg(thisUpdate);
			this.nextUpdate=new qaklg(nextUpdate);
		}

		internal wurwl() {}

		public pjwbd yakrn { get { return this.signatureAlgorithm; } }
		public bkwyg usyqg { get { return this.issuer.hkoma; } }
		public DateTime ihtin { get { return this.thisUpdate.scjdm(); } }
		public DateTime jltxl { get { return this.nextUpdate!=null?this.nextUpdate.scjdm():this.thisUpdate.scjdm().AddDays(1.0); } }
		public sokih kmstu { get { return this.revokedCertificates; } }
		public eivko wxqxt { get { return this.extensions; } }
		
		void goynb.ridkb(lhmpd tag, bool constructed, int count) {
			rjmgp.thzth(lhmpd.pqmhn,tag,constructed);
			// Reset here so that a fresh parse does not inherit the shift from an earlier one.
			this.indexShift=0;
		}
		
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			// Extensions arrive under this index and are wrapped in zdikc with 0, the same wrapper
			// zdgsp writes; the index shift does not apply to them.
			if (index==65536)
				return new zdikc(this.extensions,0);

			// With a version present: index 0 (tag gjyvv) sets shift 1, indexes 1 to 3 map to
			// algorithm, issuer and thisUpdate, a time-tagged index 4 maps to case 3 and sets
			// shift 2, and a pqmhn at index 5 then also reaches case 3 as the revoked list.
			switch (index-this.indexShift)
			{
				case 0:
				{
					if (this.indexShift==0 && tag==lhmpd.gjyvv)
					{
						this.version=new jwqot();
						this.indexShift=1;
						return this.version;
					}
					this.signatureAlgorithm=new pjwbd();
					return this.signatureAlgorithm;
				}
				case 1:{this.issuer=new qeidf();return this.issuer;}
				case 2:{this.thisUpdate=new qaklg();return this.thisUpdate;}
				case 3:
					if (tag==lhmpd.ldkso || tag==lhmpd.oyyew)
					{
						// nextUpdate is taken only once; any other element at this position gets
						// null unless it has the pqmhn tag.
						if (this.nextUpdate==null)
						{
							this.nextUpdate=new qaklg();
							this.indexShift++;
							return this.nextUpdate;
						}
					}
					if (tag==lhmpd.pqmhn)
					{
						this.revokedCertificates=new sokih();
						return this.revokedCertificates;
					}
					return null;
				default:return null;
			}
		}

		void goynb.kzaxb(byte[] buffer, int offset, int count) {}
		/// <summary>
		/// version, nextUpdate, revoked entries and extensions are optional; the other three parts
		/// are required.
		/// </summary>
		void goynb.mxzlq() {
			if (this.signatureAlgorithm==null)
				throw new CryptographicException(az.br(1204));
			if (this.issuer==null)
				throw new CryptographicException(az.br(1221));
			if (this.thisUpdate==null)
				throw new CryptographicException(az.br(288));
		}
		
		/// <summary>
		/// Writes in field order and leaves out a null version or nextUpdate and any empty revoked
		/// list or extension set.
		/// </summary>
		void goynb.zdgsp(nvmad writer) {
			System.Collections.ArrayList contents=new System.Collections.ArrayList();
			if (this.version!=null)
				contents.Add(this.version);
			contents.Add(this.signatureAlgorithm);
			contents.Add(this.issuer);
			contents.Add(this.thisUpdate);
			if (this.nextUpdate!=null)
				contents.Add(this.nextUpdate);
			if (this.revokedCertificates.Count>0)
				contents.Add(this.revokedCertificates);
			if (this.extensions.Count>0)
				contents.Add(new zdikc(this.extensions,0));
			writer.zheyy(lhmpd.pqmhn,contents);
		}
	}
	
	public class sokih :algxo<nbazf>,goynb {
		public sokih() : base(lhmpd.pqmhn) {}
		/// <summary>
		/// Every child becomes a new entry added to kleds, whatever its tag.
		/// </summary>
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			nbazf cc=new nbazf();
			this.kleds.Add(cc);
			return cc;
		}
	}

	/// <summary>
	/// One revoked entry. After parsing, a lone non-critical reason extension is kept only as
	/// reasonCode; ebqvo rebuilds the extension from it when needed.
	/// </summary>
	public class nbazf :goynb {
		private jwqot serialNumber;
		private qaklg revocationDate;
		private eivko extensions;
		private cxpox? reasonCode;
		private const string ReasonCodeOid="2.5.29.21";

		internal nbazf() {}

		/// <summary>
		/// The reason is always stored as a non-critical az.br(382) extension.
		/// </summary>
		public nbazf(byte[] serialNumber, DateTime revocationDate, cxpox reason) {
			this.serialNumber=new jwqot(serialNumber);
			this.revocationDate=new qaklg(revocationDate);
			this.extensions=new eivko();
			this.extensions.Add(new zqjwh(new gloji(az.br(382)),false,new fkqpf(new byte[]{(byte)reason}).jyeke()));
		}

		public nbazf(int serialNumber, DateTime revocationDate, cxpox reason) : this(new jwqot(serialNumber).qoscn, revocationDate,reason) {}

		public byte[] pyyym() { return this.serialNumber.qoscn; }
		public DateTime lavsd { get { return this.revocationDate.scjdm(); } }
		/// <summary>
		/// The rebuilt value is the ENUMERATED encoding 0x0A 0x01 reason. reasonCode is cleared
		/// afterwards, so bwppm then reads the reason from the extension. An entry with neither
		/// gets an empty set.
		/// </summary>
		public eivko ebqvo { get { if (this.extensions==null) { this.extensions=new eivko();  if (this.reasonCode.HasValue) { byte[] reasonBytes={0x0A,0x01,(byte)this.reasonCode.Value};  zqjwh en=new zqjwh(az.br(382),false,reasonBytes);   this.extensions.Add(en);    this.reasonCode=null; }} return this.extensions; } } 
        
		/// <summary>
		/// Returns cxpox.bjyqb when the reason is absent or malformed.
		/// </summary>
		public cxpox bwppm() {
			if (this.reasonCode.HasValue)
				return this.reasonCode.Value;
			bool crime;
			cxpox? reason=this.ReadReasonCode(out crime);
			return reason.GetValueOrDefault(cxpox.bjyqb);
		}
		
		/// <summary>
		/// Accepts only exactly three bytes, 0x0A, 0x01 and a value; for example, {0x0A,0x01,0x01}
		/// gives (cxpox)1. Malformed bytes reset critical to false.
		/// </summary>
		private cxpox? ReadReasonCode(out bool critical) {
			critical=false;
			if (this.extensions==null)
				return null;
			zqjwh en=this.extensions[az.br(382)];
			if (en==null)
				return null;
			byte[] reasonBytes=en.wikff;
			critical=en.ezxqe;
			if (reasonBytes!=null && reasonBytes.Length==3 && reasonBytes[0]==0x0A && reasonBytes[1]==0x01)
				return (cxpox)reasonBytes[2];
			critical=false;
			return null;
		}
		
		/// <summary>
		/// Clears the fields so that values from an earlier use cannot survive into this parse.
		/// </summary>
		void goynb.ridkb(lhmpd tag, bool constructed, int count) {
			const lhmpd li=lhmpd.pqmhn;
			rjmgp.thzth(li,tag,constructed);
			this.serialNumber=null;
			this.revocationDate=null;
			this.extensions=null;
		}
		
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			switch (index)
			{
				case 0:{this.serialNumber=new jwqot();return this.serialNumber;}
				case 1:{this.revocationDate=new qaklg();return this.revocationDate;}
				case 2:{this.extensions=new eivko();return this.extensions;}
				default:return null;
			}
		}

		void goynb.kzaxb(byte[] buffer, int offset, int count) {}

		void goynb.mxzlq() {
			if (this.serialNumber==null)
				throw new CryptographicException(az.br(368));
			if (this.revocationDate==null)
				throw new CryptographicException(az.br(320));
			// Drops the extension set only when its single extension is a readable, non-critical
			// reason; critical or extra extensions keep the full set.
			if (this.extensions!=null)
			{
				if (this.extensions.Count==1)
				{
					bool crime;
					this.reasonCode=this.ReadReasonCode(out crime);
					if (this.reasonCode!=null && !crime)
						this.extensions=null;
				}
			}
		}

        void goynb.zdgsp(nvmad writer) {
			// Goes through ebqvo, so a reason held only in reasonCode is written back as an
			// extension; the extension set is left out when it is empty.
			eivko en=this.ebqvo;
			if (en==null || en.Count==0)
				writer.hzmll(new goynb[]{this.serialNumber,this.revocationDate});
			else
				writer.hzmll(new goynb[]{this.serialNumber,this.revocationDate,en});
		}
	}

	/// <summary>
	/// Result of wkgqq. When built from an entry, the status is iosuc and the date and reason come
	/// from that entry; when built from a status alone, both read null.
	/// </summary>
	public class knlpj {
		private nbazf jpjaq;
		private vjyjj mahyg;
		
		public vjyjj xawjt {
			get { return this.mahyg; }
			private set { this.mahyg=value; }
		}
		public DateTime? jbmos {
			get { return this.jpjaq!=null?new DateTime?(this.jpjaq.lavsd):null; }
		}
		public cxpox? tmvsp {
			get { return this.jpjaq!=null?new cxpox?(this.jpjaq.bwppm()):null; }
		}
		
		internal knlpj(vjyjj status) { this.xawjt=status; }
		internal knlpj(nbazf info) { this.xawjt=vjyjj.iosuc; this.jpjaq=info; }
	}

	public class xpvmr :algxo<cxukj>,goynb {
		internal xpvmr() : base(lhmpd.htsrp) {}
		/// <summary>
		/// Every child is parsed as a new list and appended.
		/// </summary>
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			cxukj cl=new cxukj();
			this.kleds.Add(cl);
			return cl;
		}

		/// <summary>
		/// Returns a new collection that holds the same list objects, not copies of them.
		/// </summary>
		internal xpvmr ceotl() {
			xpvmr crlc=new xpvmr();
			using (IEnumerator<cxukj> crls=this.dcfnz())
			{
				while (crls.MoveNext())
					crlc.Add(crls.Current);
			}
			return crlc;
		}

		void goynb.mxzlq() {
			for (int i=0,cnt=this.Count;i<cnt;i++)
				this[i].kgybq();
		}
	}
}
