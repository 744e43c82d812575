/*
 * Builds, reads, validates and queries X.509 certificate revocation lists. A new list is assembled
 * from revoked entries or certificates, encoded and signed. An existing one is read from DER or
 * PEM bytes. Each type implements xhzls: rledk supplies the object for each child element by
 * index, qqtyr checks and finishes what was read, and xshbp writes the parts back.
 * CertificateRevocationList keeps the signed TBS bytes raw in tbsData and decodes them into a
 * TbsCertList only after all three outer parts are present. Hashing and signature checks run over
 * those stored bytes. Validation ORs problem flags into one status value.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using CertificateRevocationListStatus = Rebex.Security.Cryptography.Pkcs.CertificateRevocationListStatus;
using LogLevel = Rebex.LogLevel;
using ILog = Rebex.ILog;
using RevocationReason = Rebex.Security.Cryptography.Pkcs.RevocationReason;
using RevocationCheckStatus = Rebex.Security.Cryptography.Pkcs.RevocationCheckStatus;
using ReasonFlags = Rebex.Security.Cryptography.Pkcs.ReasonFlags;

namespace przdo
{
	/// <summary>
	/// The signed list holds three outer parts (TBS bytes, signature algorithm, signature value)
	/// plus the decoded TbsCertList. The TbsCertList serves every property and lookup.
	/// </summary>
	public class CertificateRevocationList : ckohx, xhzls
	{
		/// <summary>
		/// Exact encoded bytes the signature covers. They are kept as read or as signed, so hashing
		/// and verification never re-encode tbsCertList.
		/// </summary>
		[NonSerialized] private mklxp tbsData;
		[NonSerialized] private ltose signatureAlgorithm;
		[NonSerialized] private zvujo signature;
		[NonSerialized] private TbsCertList tbsCertList;
		private const string IssuingDistributionPointOid = "2.5.29.28";
		/// <summary>
		/// The cached CRL number; crlNumberLoaded tells "not read yet" apart from a cached null,
		/// which means the extension is absent.
		/// </summary>
		[NonSerialized] private int? crlNumber;
		[NonSerialized] private bool crlNumberLoaded;
		/// <summary>
		/// Signs a new list. Items in revokedItems may be RevokedCertificate entries or vvfjp
		/// certificates. Any other object throws and stops construction. The TBS structure is
		/// encoded once, and those bytes are both signed and stored. Editing tbsCertList afterwards
		/// would not change the signature.
		/// </summary>
		internal CertificateRevocationList(nkvkv signer, vvfjp issuer, DateTime thisUpdate, DateTime nextUpdate, IEnumerable revokedItems)
		{
			this.signatureAlgorithm = signer.uuzei;
			this.tbsCertList = new TbsCertList(issuer, signatureAlgorithm, thisUpdate, nextUpdate);
			byte[] keyId = issuer.ubwhb();
			// The key-identifier extension is added only when the issuer returns a non-empty
			// identifier. GetAuthorityKeyIdentifier reads it back under the same key, and
			// ValidateIssuer then matches by key rather than by name.
			if ((keyId != null) && (keyId.Length > 0))
				this.tbsCertList.Extensions.Add(new dllyv(new dyuiq(bg.ck(29180)), false, qiytt.dznqq(new wsvbi(keyId))));
			DateTime now = DateTime.Now;
			// Drops seconds and fractions, so 14:37:52.413 becomes 14:37:00. The rebuilt DateTime
			// has Kind Unspecified, whatever Kind DateTime.Now had.
			now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			foreach (object item in revokedItems) {
				RevokedCertificate entry = item as RevokedCertificate;
				if (entry != null)
					this.tbsCertList.RevokedCertificates.Add(entry);
				else {
					vvfjp certificate = item as vvfjp;
					if (certificate != null) {
						// A certificate given directly becomes an entry with its serial number,
						// the truncated current time and reason Unspecified.
						entry = new RevokedCertificate(certificate.szodr(), now, RevocationReason.Unspecified);
						this.tbsCertList.RevokedCertificates.Add(entry);
					} else
						throw new CryptographicException(bg.ck(9105));
				}
			}
			tbsCertList.RevokedCertificates.chehy();
			// The writer's output bytes are used twice: signed by signer.kneuw and kept as
			// tbsData. The signature therefore matches exactly what Encode later writes.
			using (MemoryStream output = new MemoryStream()) {
				qiytt writer = new qiytt(output);
				writer.dkvkm();
				writer.gwvif(this.tbsCertList);
				writer.rntko();
				writer.gwniw();
				byte[] encoded = output.ToArray();
				byte[] signatureValue = signer.kneuw(encoded);
				this.tbsData = new mklxp(encoded);
				this.signature = new zvujo(signatureValue, 0);
			}
		}
		internal CertificateRevocationList() { }
		/// <summary>
		/// Parses DER bytes into this instance; a null array throws before any parsing.
		/// </summary>
		public CertificateRevocationList(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException(bg.ck(31756));
			fcgca parser = new fcgca(this);
			parser.qzlps = true;
			parser.Write(data, 0, data.Length);
			parser.Close();
		}
		/// <summary>
		/// Accepts DER or PEM. A first byte of 0x30 (the DER SEQUENCE tag) means DER. A negative
		/// first byte means the stream was empty, which throws. Any other first byte makes the
		/// whole stream be read as PEM text. The input stream is closed on every successful path.
		/// </summary>
		public static CertificateRevocationList Load(Stream input)
		{
			if (input == null)
				throw new ArgumentNullException(bg.ck(23852));
			int first = input.ReadByte();
			if (first != 0x30) {
				if (first < 0)
					throw new CryptographicException(bg.ck(9124));
				// The already-consumed first byte is written back first, so the PEM decoder sees
				// the full text. GetBuffer can be longer than the data, so the real length is
				// passed.
				using (MemoryStream buffer = new MemoryStream()) {
					buffer.WriteByte((byte)first);
					input.CopyTo(buffer);
					input.Close();
					byte[] decoded;
					string label;
					try {
						decoded = PemFormat.Decode(buffer.GetBuffer(), (int)buffer.Length, out label);
					} catch (FormatException ex) {
						throw new CryptographicException(ex.Message, ex);
					}
					// A PEM block whose label differs from the expected one is rejected, and the
					// label is quoted in the message.
					if (label != bg.ck(8278))
						throw new CryptographicException(bg.ck(31951) + label + bg.ck(31974));
					input = new MemoryStream(decoded, false);
					first = input.ReadByte();
				}
				// The decoded PEM payload must itself start with the DER SEQUENCE byte.
				if (first != 0x30)
					throw new CryptographicException(bg.ck(8287));
			}
			CertificateRevocationList crl = new CertificateRevocationList();
			using (fcgca parser = new fcgca(crl)) {
				parser.qzlps = true;
				// The first byte was already read from the stream, so it is fed to the parser
				// before the rest is copied.
				parser.WriteByte((byte)first);
				input.CopyTo(parser);
				input.Close();
			}
			return crl;
		}
		public byte[] Encode()
		{
			return qiytt.dznqq(this);
		}
		public DistinguishedName Issuer {
			get { return this.tbsCertList.Issuer; }
		}
		public DateTime ThisUpdate {
			get { return this.tbsCertList.ThisUpdate; }
		}
		public DateTime NextUpdate {
			get { return this.tbsCertList.NextUpdate; }
		}
		/// <summary>
		/// Reads the CRL number extension on first access and caches the result, including a null
		/// for a missing extension.
		/// </summary>
		public int? CrlNumber {
			get {
				if (!crlNumberLoaded) {
					dllyv extension = this.tbsCertList.Extensions[bg.ck(8311)];
					if (extension != null)
						crlNumber = new int?(henaf.skbjn(extension.pncij).xdkqd());
					else
						crlNumber = null;
					crlNumberLoaded = true;
				}
				return crlNumber;
			}
		}
		public ueepd Extensions {
			get { return this.tbsCertList.Extensions; }
		}
		public RevokedCertificateCollection RevokedCertificates {
			get { return this.tbsCertList.RevokedCertificates; }
		}
		public KeyAlgorithm KeyAlgorithm {
			get { return this.signatureAlgorithm.igluu(); }
		}
		public SignatureHashAlgorithm SignatureHashAlgorithm {
			get { return this.signatureAlgorithm.cghwe(); }
		}
		/// <summary>
		/// Hashes the stored TBS bytes with the hash named by the signature algorithm, the same
		/// input VerifySignature checks.
		/// </summary>
		public byte[] ComputeTbsHash()
		{
			return kudfu.avtsp(this.signatureAlgorithm.qltju(true), this.tbsData.jkawh);
		}
		/// <summary>
		/// Returns a copy, so callers cannot alter the stored signature value.
		/// </summary>
		public byte[] GetSignature()
		{
			return (byte[])this.signature.qgelj.Clone();
		}
		internal bool VerifySignature(vvfjp issuer)
		{
			SignatureParameters parameters = new SignatureParameters() { Format = SignatureFormat.Pkcs, HashAlgorithm = this.signatureAlgorithm.qltju(true) };
			return issuer.snsho(this.tbsData.jkawh, this.signature.qgelj, parameters);
		}
		/// <summary>
		/// Returns null when the list has no such extension. Otherwise it decodes the extension
		/// value into a fresh IssuingDistributionPoint on every call.
		/// </summary>
		internal IssuingDistributionPoint GetIssuingDistributionPoint()
		{
			dllyv extension = this.Extensions[bg.ck(8317)];
			if (extension == null)
				return null;
			IssuingDistributionPoint point = new IssuingDistributionPoint();
			fcgca.bktbh(point, extension.pncij);
			return point;
		}
		public string GetDistributionPoint()
		{
			IssuingDistributionPoint point = GetIssuingDistributionPoint();
			if (point != null && point.DistributionPoint != null)
				return point.DistributionPoint.jziam;
			return null;
		}
		internal byte[] GetAuthorityKeyIdentifier()
		{
			dllyv extension = this.Extensions[bg.ck(29180)];
			if (extension == null)
				return null;
			wsvbi keyId = new wsvbi();
			fcgca.bktbh(keyId, extension.pncij);
			return keyId.osbsw;
		}
		/// <summary>
		/// Rejects a validationTime of Kind Unspecified with ArgumentException. A null time skips
		/// both date checks. Example: with checkThisUpdate false, a time before ThisUpdate passes,
		/// but a time after NextUpdate still sets TimeNotValid. Issuer checks are always added
		/// afterwards.
		/// </summary>
		internal CertificateRevocationListStatus Validate(vvfjp issuer, DateTime? validationTime, bool checkThisUpdate, ILog logger)
		{
			if (validationTime.HasValue) {
				switch (validationTime.Value.Kind) {
				case DateTimeKind.Utc:
				case DateTimeKind.Local:
					break;
				default:
					throw new ArgumentException(bg.ck(8299), bg.ck(8207));
				}
			}
			CertificateRevocationListStatus result = CertificateRevocationListStatus.Valid;
			if (validationTime.HasValue) {
				// Both sides go through xrpcj.knyod before comparing, so Utc and Local inputs are
				// compared on the same basis.
				DateTime time = xrpcj.knyod(validationTime.Value);
				if (checkThisUpdate && time < xrpcj.knyod(ThisUpdate))
					result |= CertificateRevocationListStatus.TimeNotValid;
				if (xrpcj.knyod(NextUpdate) < time)
					result |= CertificateRevocationListStatus.TimeNotValid;
			}
			result |= this.ValidateIssuer(issuer, logger);
			return result;
		}
		/// <summary>
		/// Collects every issuer-related problem as flags rather than stopping at the first. The
		/// signature is checked even when the issuer already mismatches.
		/// </summary>
		internal CertificateRevocationListStatus ValidateIssuer(vvfjp issuer, ILog logger)
		{
			CertificateRevocationListStatus result = 0;
			byte[] authorityKeyId = GetAuthorityKeyIdentifier();
			byte[] issuerKeyId = issuer.ubwhb();
			// When the list carries a key identifier, only the key is compared. The issuer name is
			// compared only when no identifier exists.
			if (authorityKeyId != null) {
				if (!henaf.ydvld(authorityKeyId, issuerKeyId))
					result |= CertificateRevocationListStatus.IssuerMismatch;
			} else if (this.Issuer != null && !this.Issuer.Equals(issuer.yxket()))
					result |= CertificateRevocationListStatus.IssuerMismatch;
			// Any critical extension counts as unknown except the issuing distribution point
			// extension, which GetIssuingDistributionPoint reads under the same key.
			using (IEnumerator<dllyv> extensions = this.Extensions.ngktd()) {
				while (extensions.MoveNext()) {
					dllyv extension = extensions.Current;
					if (extension.kdwyw && extension.sozax != bg.ck(8317))
						result |= CertificateRevocationListStatus.UnknownCriticalExtension;
				}
			}
			// ThisUpdate must lie between the dates returned by the issuer's omyjr and qyktv; both
			// bounds are inclusive.
			if (xrpcj.knyod(this.ThisUpdate) < xrpcj.knyod(issuer.omyjr()) || xrpcj.knyod(this.ThisUpdate) > xrpcj.knyod(issuer.qyktv()))
				result |= CertificateRevocationListStatus.WrongCrlUpdateTime;
			// The issuer must allow KeyUses.CrlSign; otherwise the flag is set, but the signature
			// is still checked.
			if ((issuer.ccogw() & KeyUses.CrlSign) == 0)
				result |= CertificateRevocationListStatus.WrongIssuerUsage;
			if (logger != null)
				logger.Write(LogLevel.Debug, bg.ck(8254), bg.ck(8226));
			if (this.VerifySignature(issuer)) {
				if (logger != null)
					logger.Write(LogLevel.Debug, bg.ck(8254), bg.ck(8411));
			} else {
				result |= CertificateRevocationListStatus.SignatureNotValid;
				if (logger != null)
					logger.Write(LogLevel.Error, bg.ck(8254), bg.ck(8435));
			}
			IssuingDistributionPoint point = GetIssuingDistributionPoint();
			if (point != null) {
				// More than one "only contains" flag set is malformed. So is the
				// attribute-certificate flag on its own. Example: user plus CA gives a count of 2,
				// which is malformed, while user alone passes.
				int flagCount = 0;
				if (point.OnlyContainsUserCertificates)
					flagCount++;
				if (point.OnlyContainsCACertificates)
					flagCount++;
				if (point.OnlyContainsAttributeCertificates)
					flagCount++;
				if (flagCount > 1)
					result |= CertificateRevocationListStatus.Malformed;
				else if (point.OnlyContainsAttributeCertificates)
					result |= CertificateRevocationListStatus.Malformed;
			}
			return result;
		}
		/// <summary>
		/// Without a distribution point every certificate is in scope. A certificate without basic
		/// constraints counts as an end-entity certificate.
		/// </summary>
		internal bool IsInScope(vvfjp certificate)
		{
			IssuingDistributionPoint point = GetIssuingDistributionPoint();
			if (point != null) {
				bool critical;
				BasicConstraints constraints = certificate.eibdr(out critical);
				if (point.OnlyContainsUserCertificates && constraints != null && constraints.IsAuthority)
					return false;
				// A CA-only list requires basic constraints to be present and marked as an
				// authority. Missing constraints are out of scope.
				if (point.OnlyContainsCACertificates) {
					if (constraints == null)
						return false;
					if (! constraints.IsAuthority)
						return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Linear scan that returns the first entry whose serial matches under henaf.ydvld, or
		/// null.
		/// </summary>
		internal RevokedCertificate FindRevokedCertificate(vvfjp certificate)
		{
			using (IEnumerator<RevokedCertificate> entries = this.RevokedCertificates.ngktd()) {
				while (entries.MoveNext()) {
					RevokedCertificate entry = entries.Current;
					if (henaf.ydvld(entry.GetSerialNumber(), certificate.szodr()))
						return entry;
				}
			}
			return null;
		}
		/// <summary>
		/// The order is issuer name, then scope, then serial lookup. A certificate from another
		/// issuer returns IssuerMismatch even if its serial is listed.
		/// </summary>
		public RevocationCheckResult GetRevocationStatus(vvfjp certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(bg.ck(8431));
			if ((this.Issuer != null) && !this.Issuer.Equals(certificate.nmoql()))
				return new RevocationCheckResult(RevocationCheckStatus.IssuerMismatch);
			if (!this.IsInScope(certificate)) return new RevocationCheckResult(RevocationCheckStatus.NotSuitable);
			RevokedCertificate entry = this.FindRevokedCertificate(certificate);
			if (entry == null)
				return new RevocationCheckResult(RevocationCheckStatus.NotRevoked);
			return new RevocationCheckResult(entry);
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		/// <summary>
		/// Children 0, 1 and 2 are the TBS bytes, the signature algorithm and the signature value.
		/// Extra children get null.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index) {
			case 0:
				this.tbsData = new mklxp();
				return this.tbsData;
			case 1:
				this.signatureAlgorithm = new ltose();
				return this.signatureAlgorithm;
			case 2:
				this.signature = new zvujo();
				return this.signature;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) { }
		/// <summary>
		/// Runs once all parts are in. It throws if any of the three is missing, then decodes the
		/// TBS bytes into a fresh TbsCertList.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (this.tbsData == null)
				throw new CryptographicException(bg.ck(8343));
			if (this.signatureAlgorithm == null)
				throw new CryptographicException(bg.ck(9281));
			if (this.signature == null)
				throw new CryptographicException(bg.ck(9235));
			this.tbsCertList = new TbsCertList();
			fcgca.bktbh(this.tbsCertList, this.tbsData.jkawh);
			this.tbsCertList.Extensions.chehy();
			this.tbsCertList.RevokedCertificates.chehy();
			// The outer algorithm and the one inside the TBS data must encode to identical bytes,
			// or the list is rejected.
			byte[] outerAlgorithm = qiytt.dznqq(this.signatureAlgorithm);
			byte[] innerAlgorithm = qiytt.dznqq(this.tbsCertList.SignatureAlgorithm);
			if (!henaf.ydvld(outerAlgorithm, innerAlgorithm))
				throw new CryptographicException(bg.ck(9271));
		}
		/// <summary>
		/// Writes the three parts in the same order rledk assigns them.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[] { this.tbsData, this.signatureAlgorithm, this.signature });
		}
		/// <summary>
		/// Repeats on both collections the chehy calls that qqtyr makes after decoding.
		/// </summary>
		internal void PrepareCollections()
		{
			this.tbsCertList.Extensions.chehy();
			this.tbsCertList.RevokedCertificates.chehy();
		}
	}
	/// <summary>
	/// The to-be-signed body. Version and nextUpdate are optional, so indexOffset shifts later
	/// child indexes when they appear.
	/// </summary>
	internal class TbsCertList : xhzls
	{
		private henaf version;
		private ltose signatureAlgorithm;
		private eofjd issuer;
		private lwaal thisUpdate;
		private lwaal nextUpdate;
		/// <summary>
		/// Number of optional elements seen so far, subtracted from each child index to find its
		/// logical position.
		/// </summary>
		private int indexOffset;
		private RevokedCertificateCollection revokedCertificates = new RevokedCertificateCollection();
		private ueepd extensions = new ueepd();
		/// <summary>
		/// New lists always carry version value 1 and both update times.
		/// </summary>
		internal TbsCertList(vvfjp issuerCertificate, ltose algorithm, DateTime thisUpdate, DateTime nextUpdate)
		{
			this.version = new henaf(1);
			this.signatureAlgorithm = algorithm;
			this.issuer = new eofjd(issuerCertificate.yxket());
			this.thisUpdate = new lwaal(thisUpdate);
			this.nextUpdate = new lwaal(nextUpdate);
		}
		internal TbsCertList() { }
		public ltose SignatureAlgorithm {
			get { return this.signatureAlgorithm; }
		}
		public DistinguishedName Issuer {
			get { return this.issuer.lurus; }
		}
		public DateTime ThisUpdate {
			get { return this.thisUpdate.wcfpd(); }
		}
		/// <summary>
		/// A list without nextUpdate is treated as expiring one day after ThisUpdate.
		/// </summary>
		public DateTime NextUpdate {
			get {
				if (this.nextUpdate == null)
					return this.thisUpdate.wcfpd().AddDays(1.0);
				return this.nextUpdate.wcfpd();
			}
		}
		public RevokedCertificateCollection RevokedCertificates {
			get { return this.revokedCertificates; }
		}
		public ueepd Extensions {
			get { return this.extensions; }
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
			// Reset, so a new parse does not inherit the shift from an earlier one.
			this.indexOffset = 0;
		}
		/// <summary>
		/// Trace with version and nextUpdate present: index 0 is version (offset becomes 1), 1 is
		/// the algorithm, 2 issuer, 3 thisUpdate, 4 nextUpdate (offset becomes 2), and 5 maps to
		/// position 3 again and is read as the revoked list. Index 0x10000 is the extensions
		/// wrapper.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			if (index == 0x10000)
				return new wvjhr(this.extensions, 0);
			int position = index - this.indexOffset;
			switch (position) {
			case 0:
				if ((this.indexOffset == 0) && (tag == ydwri.pmeqv)) {
					this.version = new henaf();
					this.indexOffset = 1;
					return version;
				} else {
					this.signatureAlgorithm = new ltose();
					return signatureAlgorithm;
				}
			case 1:
				this.issuer = new eofjd();
				return this.issuer;
			case 2:
				this.thisUpdate = new lwaal();
				return this.thisUpdate;
			case 3:
				// At position 3 the first time-tagged element is nextUpdate, provided none has
				// been read yet. The offset bump makes the next element land on position 3 as
				// well.
				if (((tag == ydwri.dxjpw) || (tag == ydwri.zthhr)) && (this.nextUpdate == null)) {
					this.nextUpdate = new lwaal();
					this.indexOffset++;
					return this.nextUpdate;
				}
				if (tag == ydwri.ghauf) {
					this.revokedCertificates = new RevokedCertificateCollection();
					return this.revokedCertificates;
				}
				return null;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) { }
		/// <summary>
		/// Version, nextUpdate, revoked entries and extensions may be absent; the algorithm, issuer
		/// and thisUpdate may not.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (this.signatureAlgorithm == null)
				throw new CryptographicException(bg.ck(9235));
			if (this.issuer == null)
				throw new CryptographicException(bg.ck(9442));
			if (this.thisUpdate == null)
				throw new CryptographicException(bg.ck(8377));
		}
		/// <summary>
		/// Omits null version and nextUpdate as well as empty revoked and extension collections.
		/// This mirrors the optional elements rledk accepts.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			ArrayList items = new ArrayList();
			if (this.version != null)
				items.Add(this.version);
			items.Add(this.signatureAlgorithm);
			items.Add(this.issuer);
			items.Add(this.thisUpdate);
			if (this.nextUpdate != null)
				items.Add(this.nextUpdate);
			if (this.revokedCertificates.Count > 0)
				items.Add(this.revokedCertificates);
			if (this.extensions.Count > 0)
				items.Add(new wvjhr(this.extensions, 0));
			writer.zdqgz(ydwri.ghauf, items);
		}
	}
	/// <summary>
	/// Each child element read adds a new RevokedCertificate to chbin and is returned to be filled.
	/// </summary>
	public class RevokedCertificateCollection : uoenu<RevokedCertificate>, xhzls
	{
		public RevokedCertificateCollection() : base(ydwri.ghauf) { }
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			RevokedCertificate entry = new RevokedCertificate();
			this.chbin.Add(entry);
			return entry;
		}
	}
	/// <summary>
	/// One revoked serial with its date. A non-critical reason code that is the only extension is
	/// held in reason rather than in extensions until Extensions is read.
	/// </summary>
	public class RevokedCertificate : xhzls
	{
		private henaf serialNumber;
		private lwaal revocationDate;
		private ueepd extensions;
		private RevocationReason? reason;
		private const string ReasonCodeOid = "2.5.29.21";
		internal RevokedCertificate() { }
		/// <summary>
		/// Stores the reason as a non-critical extension right away, so reason stays null for
		/// entries built here.
		/// </summary>
		public RevokedCertificate(byte[] serial, DateTime date, RevocationReason reasonCode)
		{
			this.serialNumber = new henaf(serial);
			this.revocationDate = new lwaal(date);
			this.extensions = new ueepd();
			this.extensions.Add(new dllyv(new dyuiq(bg.ck(8515)), false, new okmzr(new byte[] { (byte)reasonCode }).nrozr()));
		}
		/// <summary>
		/// Converts the integer serial to bytes through henaf and then behaves like the byte-array
		/// constructor.
		/// </summary>
		public RevokedCertificate(int serial, DateTime date, RevocationReason reasonCode) : this(new henaf(serial).ihtaf, date, reasonCode) { }
		public byte[] GetSerialNumber()
		{
			return this.serialNumber.ihtaf;
		}
		public DateTime RevocationDate {
			get { return this.revocationDate.wcfpd(); }
		}
		/// <summary>
		/// Rebuilds the reason extension from reason when extensions was dropped in qqtyr, then
		/// clears reason. From then on GetReason reads the extension. The bytes 0x0A, 0x01 are the
		/// DER ENUMERATED tag and length 1.
		/// </summary>
		public ueepd Extensions {
			get {
				if (this.extensions == null) {
					this.extensions = new ueepd();
					if (this.reason.HasValue) {
						byte[] value = new byte[] { 0x0A, 0x01, (byte)this.reason.Value };
						dllyv extension = new dllyv(bg.ck(8515), false, value);
						this.extensions.Add(extension);
						this.reason = null;
					}
				}
				return this.extensions;
			}
		}
		/// <summary>
		/// Falls back to Unspecified when no readable reason exists.
		/// </summary>
		public RevocationReason GetReason()
		{
			if (this.reason.HasValue)
				return this.reason.Value;
			bool critical;
			return ReadReason(out critical) ?? RevocationReason.Unspecified;
		}
		private RevocationReason? ReadReason(out bool critical)
		{
			critical = false;
			if (this.extensions == null)
				return null;
			dllyv extension = this.extensions[bg.ck(8515)];
			if (extension == null)
				return null;
			byte[] value = extension.pncij;
			critical = extension.kdwyw;
			// Only a three-byte ENUMERATED with one content byte is accepted. Anything else
			// returns null and reports not critical. Example: 0A 01 01 gives reason value 1.
			if (value == null || value.Length != 3 || value[0] != 0x0A || value[1] != 0x01) {
				critical = false;
				return null;
			}
			return (RevocationReason)value[2];
		}
		/// <summary>
		/// Clears the parsed fields so optional extensions from a previous parse cannot linger.
		/// </summary>
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
			this.serialNumber = null;
			this.revocationDate = null;
			this.extensions = null;
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index) {
			case 0:
				this.serialNumber = new henaf();
				return this.serialNumber;
			case 1:
				this.revocationDate = new lwaal();
				return this.revocationDate;
			case 2:
				this.extensions = new ueepd();
				return this.extensions;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) { }
		/// <summary>
		/// Serial and date are required. A single non-critical reason extension is folded into
		/// reason and extensions set to null. A critical one, or more than one extension, stays as
		/// read.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (this.serialNumber == null)
				throw new CryptographicException(bg.ck(8521));
			if (this.revocationDate == null)
				throw new CryptographicException(bg.ck(8473));
			if (this.extensions != null && this.extensions.Count == 1) {
				bool critical;
				this.reason = ReadReason(out critical);
				if (this.reason.HasValue && !critical)
					this.extensions = null;
			}
		}
		/// <summary>
		/// Reads through Extensions, so a folded reason is rebuilt and written. The extensions
		/// element is left out when empty.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			ueepd entryExtensions = this.Extensions;
			if (entryExtensions.Count == 0)
				writer.upmga(new xhzls[] { this.serialNumber, this.revocationDate });
			else
				writer.upmga(new xhzls[] { this.serialNumber, this.revocationDate, entryExtensions });
		}
	}
	/// <summary>
	/// Status is Revoked only when built from an entry. RevocationDate and Reason are null for
	/// every other status.
	/// </summary>
	public class RevocationCheckResult
	{
		private RevokedCertificate revokedCertificate;
		private RevocationCheckStatus status;
		public RevocationCheckStatus Status {
			get { return this.status; }
			private set { this.status = value; }
		}
		public DateTime? RevocationDate {
			get { return revokedCertificate != null ? new DateTime?(revokedCertificate.RevocationDate) : null; }
		}
		public RevocationReason? Reason {
			get { return revokedCertificate != null ? new RevocationReason?(revokedCertificate.GetReason()) : null; }
		}
		internal RevocationCheckResult(RevocationCheckStatus value)
		{
			this.Status = value;
		}
		internal RevocationCheckResult(RevokedCertificate entry)
		{
			this.Status = RevocationCheckStatus.Revoked;
			this.revokedCertificate = entry;
		}
	}
	/// <summary>
	/// Each child element read becomes a new empty CertificateRevocationList that is added and
	/// returned to be filled.
	/// </summary>
	public class CertificateRevocationListCollection : uoenu<CertificateRevocationList>, xhzls
	{
		internal CertificateRevocationListCollection() : base(ydwri.pundl) { }
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			CertificateRevocationList crl = new CertificateRevocationList();
			this.chbin.Add(crl);
			return crl;
		}
		/// <summary>
		/// Shallow copy: the new collection holds the same list instances, not copies of them.
		/// </summary>
		internal CertificateRevocationListCollection Clone()
		{
			CertificateRevocationListCollection copy = new CertificateRevocationListCollection();
			using (IEnumerator<CertificateRevocationList> items = this.ngktd()) {
				while (items.MoveNext())
					copy.Add(items.Current);
			}
			return copy;
		}
		/// <summary>
		/// Runs PrepareCollections on every list after the collection has been read.
		/// </summary>
		void xhzls.qqtyr()
		{
			for (int i = 0; i < this.Count; i++)
				this[i].PrepareCollections();
		}
	}
	/// <summary>
	/// Decoded issuing distribution point extension. Each field is read through the context-tagged
	/// wrapper matching its tag number 0 to 5, and absent fields stay null.
	/// </summary>
	internal class IssuingDistributionPoint : xhzls
	{
		private xgush distributionPoint;
		private fwwts onlyContainsUserCerts, onlyContainsCACerts;
		private zvujo onlySomeReasons;
		private fwwts indirectCrl, onlyContainsAttributeCerts;
		public xgush DistributionPoint {
			get { return distributionPoint; }
		}
		public bool OnlyContainsUserCertificates {
			get { return onlyContainsUserCerts != null && onlyContainsUserCerts.ybvfu(); }
		}
		public bool OnlyContainsCACertificates {
			get { return onlyContainsCACerts != null && onlyContainsCACerts.ybvfu(); }
		}
		public bool IndirectCrl {
			get { return indirectCrl != null && indirectCrl.ybvfu(); }
		}
		public bool OnlyContainsAttributeCertificates {
			get { return onlyContainsAttributeCerts != null && onlyContainsAttributeCerts.ybvfu(); }
		}
		/// <summary>
		/// An absent field yields the default, an empty flag set; otherwise the bits of
		/// onlySomeReasons are cast to ReasonFlags.
		/// </summary>
		public ReasonFlags OnlySomeReasons {
			get { return onlySomeReasons == null ? default(ReasonFlags) : (ReasonFlags)onlySomeReasons.rdiin(); }
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		/// <summary>
		/// Index 0x10000 plus n stands for tag n. Tag 0 uses the wvjhr wrapper, tags 1 to 5 use
		/// bzeyc, and any other tag is ignored by returning null.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index) {
			case 0x10000:
				distributionPoint = new xgush();
				return new wvjhr(distributionPoint, 0);
			case 0x10001:
				onlyContainsUserCerts = new fwwts();
				return new bzeyc(onlyContainsUserCerts, 1);
			case 0x10002:
				onlyContainsCACerts = new fwwts();
				return new bzeyc(onlyContainsCACerts, 2);
			case 0x10003:
				onlySomeReasons = new zvujo();
				return new bzeyc(onlySomeReasons, 3);
			case 0x10004:
				indirectCrl = new fwwts();
				return new bzeyc(indirectCrl, 4);
			case 0x10005:
				onlyContainsAttributeCerts = new fwwts();
				return new bzeyc(onlyContainsAttributeCerts, 5);
			default:
				return null;
			}
		}
		void xhzls.qqtyr() { }
		void xhzls.vszwr(byte[] buffer, int offset, int count) { }
		/// <summary>
		/// Writes only the fields that were set, each under the same tag number rledk reads it
		/// from.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			if (this.distributionPoint != null)
				writer.zuqnq(0, distributionPoint);
			if (this.onlyContainsUserCerts != null)
				writer.zuqnq(1, onlyContainsUserCerts);
			if (this.onlyContainsCACerts != null)
				writer.zuqnq(2, onlyContainsCACerts);
			if (this.onlySomeReasons != null)
				writer.zuqnq(3, onlySomeReasons);
			if (this.indirectCrl != null)
				writer.zuqnq(4, indirectCrl);
			if (this.onlyContainsAttributeCerts != null)
				writer.zuqnq(5, onlyContainsAttributeCerts);
		}
		public IssuingDistributionPoint() { }
	}
}
