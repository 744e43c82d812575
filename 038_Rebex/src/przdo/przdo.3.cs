/*
 * Defines the PKCS-side value types that read and write a nested, tagged element encoding: an
 * owner-tracking item list, a key kept as two equal halves, a signature validation result,
 * algorithm identifiers and their list, typed name entries and their list, and several forms of
 * signer identifier. Most types implement xhzls. A reader calls egoam first to check the element's
 * type and, for choice types, pick the concrete form. It then calls rledk to get the child object
 * for each nested tag, vszwr for raw content, and qqtyr to check that required children arrived.
 * xshbp writes the children back in a fixed order. ovqij ties the identifier forms together and
 * resolves them to a certificate chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;
using CertificateChain = Rebex.Security.Certificates.CertificateChain;
using SignatureValidationStatus = Rebex.Security.Cryptography.Pkcs.SignatureValidationStatus;
using SubjectIdentifierType = Rebex.Security.Cryptography.Pkcs.SubjectIdentifierType;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;

namespace przdo {
	/// <summary>
	/// Keeps each ognws item's lkmzy in step with membership: an item may enter only while lkmzy is
	/// null, is then stamped with this list's owner through kyube, and is unstamped with
	/// kyube(null) when it leaves.
	/// </summary>
	public class nhazb: uoenu<ognws>, xhzls {
		private readonly mshsv owner;
		/// <summary>
		/// The public constructor leaves owner null, so items added through it are stamped with
		/// null and stay unowned.
		/// </summary>
		public nhazb()
			: base(ydwri.pundl) {
			chehy();
		}
		internal nhazb(mshsv owner)
			: base(ydwri.pundl) {
			this.owner = owner;
		}
		/// <summary>
		/// Items created while decoding go straight into chbin, so they skip the null and ownership
		/// checks and no kyube call is made for them.
		/// </summary>
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			ognws item = new ognws();
			chbin.Add(item);
			return item;
		}
		internal override void jejje(ognws item) {
			if (item == null) {
				throw new ArgumentNullException(bg.ck(50684));
			}
			// Rejecting an item whose lkmzy is already set keeps it from being listed under a
			// second owner while it still belongs to the first.
			if (item.lkmzy != null) {
				throw new CryptographicException(bg.ck(55737));
			}
			base.jejje(item);
			// The owner is stamped only after the base add returns, so an add that throws leaves
			// the item unowned.
			item.kyube(owner);
		}
		internal override void winoz(int index, ognws item) {
			if (item == null) {
				throw new ArgumentNullException(bg.ck(50684));
			}
			if (item.lkmzy != null) {
				throw new CryptographicException(bg.ck(55737));
			}
			base.winoz(index, item);
			item.kyube(owner);
		}
		internal override bool wsksu(ognws item) {
			if (item == null) {
				throw new ArgumentNullException(bg.ck(50684));
			}
			mshsv current = item.lkmzy;
			mshsv expected = owner;
			// References are compared, not values. An item owned elsewhere makes removal throw
			// rather than return false. With a null owner, only unowned items pass this check.
			if ((object)current != (object)expected) {
				throw new CryptographicException(bg.ck(50667));
			}
			// When the base list doesn't hold the item, false is returned and the item's owner is
			// left as it was.
			if (!base.wsksu(item)) {
				return false;
			}
			item.kyube(null);
			return true;
		}
		internal override void tldee(int index) {
			// The item is read before the base removal because afterwards the index no longer
			// points to it.
			ognws item = this[index];
			base.tldee(index);
			item.kyube(null);
		}
		internal override void jvdrg() {
			// The items are copied into a pooled list first because the base clear empties chbin,
			// and each former member still has to be unstamped afterwards.
			Rebex.Utils.LightList<ognws, Rebex.Utils.ArrayPoolSharedStorageAllocator<ognws>> items = Rebex.Utils.LightListFactory.CreateLegacyLightList<ognws>(chbin.Count);
			items.AddRange(chbin);
			base.jvdrg();
			using (Rebex.Utils.LightList<ognws, Rebex.Utils.ArrayPoolSharedStorageAllocator<ognws>>.LightListEnumerator e = items.GetEnumerator()) {
				while (e.MoveNext()) {
					e.Current.kyube(null);
				}
			}
			// The pooled storage is handed back only after the enumeration above has finished with
			// it.
			items.TryReleaseInnerSpan();
		}
		internal override void jwozn(int index, ognws item) {
			ognws previous = this[index];
			// Putting the same instance back returns early. Without this, the owned-item check
			// below would throw for an item that is already in this slot.
			if ((object)previous == (object)item) {
				return;
			}
			if (item == null) {
				throw new ArgumentNullException(bg.ck(50684));
			}
			if (item.lkmzy != null) {
				throw new CryptographicException(bg.ck(55737));
			}
			this[index] = item;
			// The replacement is stored after the same ownership checks made on add and insert.
			previous.kyube(null);
			item.kyube(owner);
		}
	}
	/// <summary>
	/// Holds a key as two equal-length parts, firstPart and secondPart, and encodes them as a
	/// two-child element in that order.
	/// </summary>
	internal class ejxpk: xhzls {
		private henaf firstPart;
		private henaf secondPart;
		/// <summary>
		/// Both part getters pass the stored bytes through mzwzo.riqoi rather than returning the
		/// field itself.
		/// </summary>
		public byte[] lklei() {
			return mzwzo.riqoi(firstPart.ihtaf);
		}
		public byte[] tzvim() {
			return mzwzo.riqoi(secondPart.ihtaf);
		}
		public ejxpk() {
		}
		public ejxpk(byte[] key) {
			if (key == null) {
				throw new ArgumentNullException(bg.ck(32405));
			}
			int length = key.Length;
			// Only a non-empty, even-length key can be halved. A 7-byte key fails the (length & 1)
			// test, and an empty key fails the zero test.
			if (length == 0 || (length & 1) == 1) {
				throw new ArgumentException(bg.ck(50623), bg.ck(32405));
			}
			// For example, a 32-byte key gives halves of 16 bytes: bytes 0 to 15 go to first and
			// bytes 16 to 31 go to second.
			length = length >> 1;
			byte[] first = new byte[length];
			byte[] second = new byte[length];
			Array.Copy(key, 0, first, 0, length);
			Array.Copy(key, length, second, 0, length);
			firstPart = new henaf(first, false);
			secondPart = new henaf(second, false);
		}
		/// <summary>
		/// Unlike the single-key constructor, this one does not check that the two parts have the
		/// same length.
		/// </summary>
		public ejxpk(byte[] first, byte[] second) {
			if (first == null) {
				throw new ArgumentNullException(bg.ck(49746));
			}
			if (second == null) {
				throw new ArgumentNullException(bg.ck(49746));
			}
			firstPart = new henaf(first, false);
			secondPart = new henaf(second, false);
		}
		/// <summary>
		/// Builds a key of the requested total length from the two parts. length must be non-zero
		/// and even. For 32, each part goes through henaf.vbslb with 16 and 16, and the results
		/// fill bytes 0 to 15 and 16 to 31.
		/// </summary>
		public byte[] hfxrf(int length) {
			if (length == 0) {
				throw new ArgumentException(bg.ck(50623), bg.ck(32405));
			}
			int odd = length & 1;
			if (odd == 1) {
				throw new ArgumentException(bg.ck(50623), bg.ck(32405));
			}
			byte[] result = new byte[length];
			length = length >> 1;
			byte[] first = henaf.vbslb(firstPart.ihtaf, length, length);
			byte[] second = henaf.vbslb(secondPart.ihtaf, length, length);
			Array.Copy(first, 0, result, 0, length);
			Array.Copy(second, 0, result, length, length);
			return result;
		}
		/// <summary>
		/// The element must be of type ghauf, checked by fcgca.jkthr.
		/// </summary>
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}
		/// <summary>
		/// Child tag 0 fills firstPart and tag 1 fills secondPart. Any other tag gets null.
		/// </summary>
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			switch (tag) {
			case 0:
				firstPart = new henaf();
				return firstPart;
			case 1:
				secondPart = new henaf();
				return secondPart;
			default:
				break;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
		}
		/// <summary>
		/// Runs after decoding. Both parts must have been supplied by their child tags, or a
		/// CryptographicException is thrown.
		/// </summary>
		void xhzls.qqtyr() {
			if (firstPart == null) {
				throw new CryptographicException(bg.ck(49744));
			}
			if (secondPart == null) {
				throw new CryptographicException(bg.ck(49780));
			}
		}
		void xhzls.xshbp(qiytt writer) {
			writer.upmga(new xhzls[]
				{ this.firstPart, this.secondPart });
		}
		/// <summary>
		/// Decodes encoded into a fresh instance through fcgca.bktbh, then rebuilds a key of the
		/// given length. hfxrf checks that length is even and non-zero.
		/// </summary>
		public static byte[] mpqgf(byte[] encoded, int length) {
			if (encoded == null) {
				throw new ArgumentNullException(bg.ck(32405));
			}
			ejxpk se = new ejxpk();
			fcgca.bktbh(se, encoded);
			return se.hfxrf(length);
		}
		/// <summary>
		/// The key's length must equal the stated length. The key is then halved and encoded
		/// through qiytt.dznqq, so mpqgf can reverse the result given the same length.
		/// </summary>
		public static byte[] bwbum(byte[] key, int length) {
			if (key == null) {
				throw new ArgumentNullException(bg.ck(32405));
			}
			if (key.Length != length) {
				throw new ArgumentException(bg.ck(50623), bg.ck(32405));
			}
			ejxpk se = new ejxpk(key);
			return qiytt.dznqq(se);
		}
	}
	/// <summary>
	/// Collects signature and certificate problems as flags. Every method only ORs flags in and
	/// none clears them, so once a problem is recorded it stays.
	/// </summary>
	public class yeubt {
		private SignatureValidationStatus status;
		private Rebex.Security.Certificates.ValidationStatus validationStatus;
		public SignatureValidationStatus gxjmh {
			get {
				return status;
			}
		}
		public Rebex.Security.Certificates.ValidationStatus lratt {
			get {
				return validationStatus;
			}
		}
		/// <summary>
		/// True only while no signature flag has been set at all.
		/// </summary>
		public bool xbdge {
			get {
				return status == default(SignatureValidationStatus);
			}
		}
		internal void ihnjl(SignatureValidationStatus flags) {
			status = status | flags;
		}
		/// <summary>
		/// Any non-zero certificate status also sets CertificateNotValid, so xbdge turns false. A
		/// zero value changes nothing.
		/// </summary>
		internal void lwhhi(Rebex.Security.Certificates.ValidationStatus value) {
			validationStatus |= value;
			if (value != 0) {
				status |= SignatureValidationStatus.CertificateNotValid;
			}
		}
		/// <summary>
		/// Merges another result into this one by ORing both flag sets.
		/// </summary>
		internal void sfwzz(yeubt other) {
			status |= other.status;
			validationStatus |= other.validationStatus;
		}
		/// <summary>
		/// ORs in the chain's status, and marks the certificate invalid when ybbbl is false, even
		/// if dbeca added no flags.
		/// </summary>
		internal void jhjvp(zledm result) {
			validationStatus |= result.dbeca;
			if (result.ybbbl == false) {
				status |= SignatureValidationStatus.CertificateNotValid;
			}
		}
		internal yeubt(SignatureValidationStatus status = default(SignatureValidationStatus)) {
			this.status = status;
		}
	}
	/// <summary>
	/// An algorithm identifier: a required object identifier plus optional parameters. A null
	/// parameters field means the parameters are absent rather than empty.
	/// </summary>
	public class fakfj: xhzls {
		private gqlkt identifier;
		private mklxp parameters;
		internal fakfj() {
		}
		public fakfj(dyuiq oid)
			: this(oid, null) {
		}
		public fakfj(dyuiq oid, byte[] encodedParameters) {
			identifier = new gqlkt(oid);
			// Passing null leaves parameters absent. Otherwise the bytes are decoded at once
			// through fcgca.bktbh, so malformed input fails in the constructor.
			if (encodedParameters != null) {
				mklxp value = new mklxp();
				fcgca.bktbh(value, encodedParameters);
				parameters = value;
			}
		}
		public dyuiq thyrj {
			get {
				return identifier.exzla;
			}
		}
		public byte[] pghcj {
			get {
				if (parameters == null) {
					return null;
				}
				return parameters.jkawh;
			}
		}
		/// <summary>
		/// The copy shares the same identifier object, while parameters, when present, go through
		/// nfbit.
		/// </summary>
		internal fakfj ichmy() {
			fakfj copy = new fakfj();
			copy.identifier = identifier;
			if (parameters != null) {
				copy.parameters = parameters.nfbit();
			}
			return copy;
		}
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			switch (tag) {
			case 0:
				identifier = new gqlkt();
				return identifier;
			case 1:
				parameters = new mklxp();
				return parameters;
			default:
				break;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
		}
		void xhzls.qqtyr() {
			if (identifier == null) {
				throw new CryptographicException(bg.ck(49688));
			}
		}
		/// <summary>
		/// Absent parameters are left out of the output entirely, so only the identifier is
		/// written.
		/// </summary>
		void xhzls.xshbp(qiytt writer) {
			if (parameters == null) {
				writer.upmga(new xhzls[]
					{ this.identifier });
			} else {
				writer.upmga(new xhzls[]
					{ this.identifier, this.parameters });
			}
		}
	}
	/// <summary>
	/// A list of algorithm identifiers. Decoded children are added straight to chbin.
	/// </summary>
	public class caflf: uoenu<fakfj>, xhzls {
		internal caflf()
			: base(ydwri.ghauf) {
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			fakfj item = new fakfj();
			chbin.Add(item);
			return item;
		}
		public fakfj this[int index] {
			get {
				return base[index];
			}
			set {
				if (value == null) {
					throw new ArgumentNullException(bg.ck(22062));
				}
				base[index] = value;
			}
		}
		/// <summary>
		/// Linear search comparing thyrj.coxkm with the given string. The first match wins, and
		/// null is returned when nothing matches. A null oid throws.
		/// </summary>
		public fakfj this[string oid] {
			get {
				if (oid == null) {
					throw new ArgumentNullException(bg.ck(31416));
				}
				using (IEnumerator<fakfj> e = ngktd()) {
					while (e.MoveNext()) {
						fakfj item = e.Current;
						if (item.thyrj.coxkm == oid) {
							return item;
						}
					}
				}
				return null;
			}
		}
	}
	/// <summary>
	/// A list of ptsgi name entries, with helpers that add entries by form and read back the values
	/// of one kind.
	/// </summary>
	internal class ghion: uoenu<ptsgi>, xhzls {
		internal ghion()
			: base(ydwri.ghauf) {
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			ptsgi gen = new ptsgi();
			chbin.Add(gen);
			return gen;
		}
		public void kpdqs(dyuiq typeId, xhzls value) {
			Add(new ptsgi(typeId, value));
		}
		public void uoexp(string name, wdxqu kind) {
			Add(new ptsgi(name, kind));
		}
		public void eqvaq(IPAddress address) {
			Add(new ptsgi(address));
		}
		/// <summary>
		/// Collects the string value of every entry of the given kind, in list order, by casting
		/// its data to pkoif.
		/// </summary>
		public string[] vjkyh(wdxqu kind) {
			List<string> list = new List<string>();
			using (IEnumerator<ptsgi> e = ngktd()) {
				while (e.MoveNext()) {
					ptsgi item = e.Current;
					if (item.fahsh == kind) {
						list.Add(((pkoif)item.qqsmv).kmozv);
					}
				}
			}
			return list.ToArray();
		}
		public DistinguishedName[] bfbls() {
			List<DistinguishedName> list = new List<DistinguishedName>();
			using (IEnumerator<ptsgi> e = ngktd()) {
				while (e.MoveNext()) {
					ptsgi item = e.Current;
					if (item.fahsh == wdxqu.wjqsh) {
						list.Add(((eofjd)item.qqsmv).lurus);
					}
				}
			}
			return list.ToArray();
		}
		public IPAddress[] qvrbn() {
			List<IPAddress> list = new List<IPAddress>();
			using (IEnumerator<ptsgi> e = ngktd()) {
				while (e.MoveNext()) {
					ptsgi item = e.Current;
					switch (item.fahsh) {
					case wdxqu.zlxnq:
						byte[] address = ((iwlcz)item.qqsmv).ihtaf;
						// IPAddress accepts only 4-byte (IPv4) or 16-byte (IPv6) arrays, so
						// entries of any other length are skipped rather than added.
						if (address.Length == 4 || address.Length == 16) {
							list.Add(new IPAddress(address));
						}
						break;
					}
				}
			}
			return list.ToArray();
		}
	}
	/// <summary>
	/// One name entry: kind selects the form and data holds its value object. Encoding and decoding
	/// are forwarded to data.
	/// </summary>
	internal class ptsgi: xhzls {
		private wdxqu kind;
		private xhzls data;
		internal xhzls qqsmv {
			get {
				return data;
			}
		}
		public wdxqu fahsh {
			get {
				return kind;
			}
		}
		public ptsgi() {
		}
		public ptsgi(dyuiq typeId, xhzls value) {
			kind = wdxqu.wkmbz;
			data = new fbqwk(typeId, value);
		}
		public ptsgi(string name, wdxqu kind) {
			this.kind = kind;
			data = new pkoif(ydwri.qlwdv, qhzro.evpra, name);
		}
		public ptsgi(DistinguishedName name) {
			kind = wdxqu.wjqsh;
			data = new eofjd(name);
		}
		public ptsgi(IPAddress address) {
			kind = wdxqu.zlxnq;
			data = new iwlcz(address.GetAddressBytes());
		}
		/// <summary>
		/// Returns null for every kind other than wjqsh, and the IP getter below does the same for
		/// kinds other than zlxnq.
		/// </summary>
		public DistinguishedName uzumx() {
			if (kind != wdxqu.wjqsh) {
				return null;
			}
			return ((eofjd)data).lurus;
		}
		public IPAddress zvqyj() {
			if (kind != wdxqu.zlxnq) {
				return null;
			}
			return new IPAddress(((iwlcz)data).ihtaf);
		}
		/// <summary>
		/// Gives a text form for the three string kinds, distinguished names and IP addresses.
		/// wkmbz and unknown kinds yield null.
		/// </summary>
		public string pwyjr() {
			switch (kind) {
			case wdxqu.kqjpg:
			case wdxqu.wzgdv:
			case wdxqu.javzg:
				return ((pkoif)data).kmozv;
			case wdxqu.wjqsh:
				return ((eofjd)data).lurus.ToString();
			case wdxqu.zlxnq:
				return new IPAddress(((iwlcz)data).ihtaf).ToString();
			default:
				break;
			}
			return null;
		}
		public void egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.jauzs, type, constructed);
			// The kind is the tag minus 65536. For example, tag 65538 gives kind value 2.
			kind = (wdxqu)(tag - 65536);
			switch (kind) {
			case wdxqu.wkmbz:
				data = new fbqwk();
				// type is reassigned to the form's own element type, so the data object is checked
				// against that type rather than the type that was read.
				type = ydwri.ghauf;
				break;
			case wdxqu.kqjpg:
			case wdxqu.wzgdv:
			case wdxqu.javzg:
				data = new pkoif();
				type = ydwri.qlwdv;
				break;
			case wdxqu.wjqsh:
				data = new eofjd();
				type = ydwri.ghauf;
				break;
			case wdxqu.zlxnq:
				data = new iwlcz();
				type = ydwri.nkxnm;
				break;
			default:
				// Unknown kinds are kept as raw mklxp content and given type lwkfa.
				data = new mklxp();
				type = ydwri.lwkfa;
				break;
			}
			// The lwkfa marker skips the inner egoam call, so raw content for unknown kinds is not
			// type-checked.
			if (type != ydwri.lwkfa) {
				data.egoam(type, constructed, tag);
			}
		}
		public xhzls rledk(ydwri type, bool constructed, int tag) {
			return data.rledk(type, constructed, tag);
		}
		public void vszwr(byte[] buffer, int offset, int count) {
			data.vszwr(buffer, offset, count);
		}
		public void qqtyr() {
			data.qqtyr();
		}
		/// <summary>
		/// The kind value is written as the tag. Distinguished-name entries are written with zuqnq
		/// and every other kind with oztwd.
		/// </summary>
		void xhzls.xshbp(qiytt writer) {
			if (kind == wdxqu.wjqsh) {
				writer.zuqnq((int)kind, this.data);
			} else {
				writer.oztwd((int)kind, this.data);
			}
		}
	}
	/// <summary>
	/// A type identifier paired with content. The typed constructor encodes the value at once into
	/// the content bytes.
	/// </summary>
	internal class fbqwk: xhzls {
		private readonly gqlkt typeId;
		private readonly mklxp content;
		public fbqwk() {
			typeId = new gqlkt();
			content = new mklxp();
		}
		public fbqwk(dyuiq typeId, xhzls value) {
			this.typeId = new gqlkt(typeId);
			content = new mklxp(qiytt.dznqq(value));
		}
		public dyuiq xtttk {
			get {
				return typeId.exzla;
			}
		}
		public byte[] emisi {
			get {
				if (content == null) {
					return null;
				}
				return content.jkawh;
			}
		}
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}
		/// <summary>
		/// Child tag 0 is the type identifier. Tag 65536 is the content, read through a wvjhr
		/// wrapper with tag 0. Other tags get null.
		/// </summary>
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			if (tag != 0) {
				if (tag == 65536) {
					return new wvjhr(content, 0);
				}
			} else {
				return typeId;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
		}
		void xhzls.qqtyr() {
		}
		/// <summary>
		/// Writes the type identifier, then the content wrapped with tag 0, the same wrapping that
		/// decoding expects.
		/// </summary>
		void xhzls.xshbp(qiytt writer) {
			writer.upmga(new xhzls[]
				{ this.typeId, new wvjhr(content, 0) });
		}
	}
	/// <summary>
	/// Identifies a certificate in one of three forms chosen by kind. Only the field for that form
	/// is set, and the getters for the other forms return null.
	/// </summary>
	public class ovqij: ckohx {
		[NonSerialized]
		private SubjectIdentifierType kind;
		[NonSerialized]
		private yrrok issuerSerial;
		[NonSerialized]
		private iwlcz keyId;
		[NonSerialized]
		private qimsy otherIdentifier;
		[NonSerialized]
		private byte[] serialNumberCache;
		[NonSerialized]
		private byte[] keyIdCache;
		/// <summary>
		/// Creates an empty holder for the chosen form, to be filled by decoding. Any kind outside
		/// the three forms throws ArgumentException.
		/// </summary>
		internal ovqij(SubjectIdentifierType kind) {
			this.kind = kind;
			switch (this.kind) {
			case SubjectIdentifierType.IssuerAndSerialNumber:
				issuerSerial = new yrrok();
				break;
			case SubjectIdentifierType.SubjectKeyIdentifier:
				keyId = new iwlcz();
				break;
			case SubjectIdentifierType.PublicKey:
				otherIdentifier = new qimsy();
				break;
			default:
				throw new ArgumentException(bg.ck(57120), bg.ck(21592));
			}
		}
		/// <summary>
		/// Identifier of a certificate in the given form; a public-key form can't be taken from
		/// a certificate. The kind is set only once the identifier is built.
		/// </summary>
		internal ovqij(vvfjp certificate, SubjectIdentifierType kind) {
			switch (kind) {
			case SubjectIdentifierType.IssuerAndSerialNumber:
				issuerSerial = new yrrok(certificate.nmoql(), certificate.szodr());
				break;
			case SubjectIdentifierType.SubjectKeyIdentifier:
				keyId = new iwlcz(certificate.ubwhb(), false);
				break;
			case SubjectIdentifierType.PublicKey:
				throw new NotSupportedException("A public-key identifier can't be taken from a certificate.");
			default:
				throw new ArgumentException(bg.ck(57120), bg.ck(21592));
			}
			this.kind = kind;
		}
		internal ovqij(yrrok issuerSerial) {
			this.issuerSerial = issuerSerial;
			kind = SubjectIdentifierType.IssuerAndSerialNumber;
		}
		internal ovqij(iwlcz keyId) {
			this.keyId = keyId;
			kind = SubjectIdentifierType.SubjectKeyIdentifier;
		}
		internal ovqij(qimsy otherIdentifier) {
			this.otherIdentifier = otherIdentifier;
			kind = SubjectIdentifierType.PublicKey;
		}
		/// <summary>
		/// Builds the element to encode. Issuer-and-serial is written as is, the key identifier is
		/// wrapped with tag 0, and the public-key form with tag 1.
		/// </summary>
		internal xhzls jjobp() {
			switch (kind) {
			case SubjectIdentifierType.IssuerAndSerialNumber:
				return issuerSerial;
			case SubjectIdentifierType.SubjectKeyIdentifier:
				return new hvhvh(keyId, 0, ydwri.nkxnm);
			case SubjectIdentifierType.PublicKey:
				return new hvhvh(otherIdentifier, 1, ydwri.ghauf);
			default:
				break;
			}
			return null;
		}
		/// <summary>
		/// Only the issuer-and-serial and key-identifier forms can be turned into an ewzha. The
		/// public-key form returns null.
		/// </summary>
		internal ewzha bczmt() {
			switch (kind) {
			case SubjectIdentifierType.IssuerAndSerialNumber:
				return new ewzha(issuerSerial);
			case SubjectIdentifierType.SubjectKeyIdentifier:
				return new ewzha(keyId);
			}
			return null;
		}
		public SubjectIdentifierType rpuhe {
			get {
				return kind;
			}
		}
		public DistinguishedName woxfz {
			get {
				if (issuerSerial == null) {
					return null;
				}
				return issuerSerial.hksgs;
			}
		}
		/// <summary>
		/// The serial number is cloned on the first read and the same clone is returned on later
		/// reads, so a caller who changes it changes what later callers see. ofjdb caches the key
		/// identifier the same way.
		/// </summary>
		public byte[] inrsu {
			get {
				if (issuerSerial == null) {
					return null;
				}
				if (serialNumberCache == null) {
					serialNumberCache = (byte[])issuerSerial.zyalg.Clone();
				}
				return serialNumberCache;
			}
		}
		public byte[] ofjdb {
			get {
				if (keyId == null) {
					return null;
				}
				if (keyIdCache == null) {
					keyIdCache = (byte[])keyId.ihtaf.Clone();
				}
				return keyIdCache;
			}
		}
		public ltose mnctb {
			get {
				if (otherIdentifier == null) {
					return null;
				}
				return otherIdentifier.shvaw;
			}
		}
		public byte[] bnrjp {
			get {
				if (otherIdentifier == null) {
					return null;
				}
				return otherIdentifier.ykvmp;
			}
		}
		/// <summary>
		/// Tries the given resolver first and falls back to unhqm.uojco. A null or empty chain
		/// counts as not found, so the result is either a non-empty chain or null.
		/// </summary>
		internal CertificateChain iqnar(nlulb context, ICertificateFinder resolver) {
			CertificateChain result = null;
			if (resolver != null) {
				result = resolver.Find(this, context);
			}
			if (result == null || result.Count == 0) {
				result = unhqm.uojco.Find(this, context);
			}
			if (result == null || result.Count == 0) {
				return null;
			}
			return result;
		}
	}
	/// <summary>
	/// Issuer name plus serial number. Both are required after decoding and are written in that
	/// order as a ghauf element.
	/// </summary>
	internal class yrrok: xhzls {
		private eofjd issuer;
		private henaf serialNumber;
		public yrrok() {
		}
		public yrrok(DistinguishedName issuer, byte[] serialNumber) {
			this.issuer = new eofjd(issuer);
			this.serialNumber = new henaf(serialNumber);
		}
		public DistinguishedName hksgs {
			get {
				return issuer.lurus;
			}
		}
		public byte[] zyalg {
			get {
				return serialNumber.ihtaf;
			}
		}
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			switch (tag) {
			case 0:
				issuer = new eofjd();
				return issuer;
			case 1:
				serialNumber = new henaf();
				return serialNumber;
			default:
				break;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
		}
		void xhzls.qqtyr() {
			if (issuer == null) {
				throw new CryptographicException(bg.ck(50001));
			}
			if (serialNumber == null) {
				throw new CryptographicException(bg.ck(50016));
			}
		}
		void xhzls.xshbp(qiytt writer) {
			writer.zdqgz(ydwri.ghauf, new xhzls[]
				{ this.issuer, this.serialNumber });
		}
	}
	/// <summary>
	/// A ltose identifier plus data, both required after decoding.
	/// </summary>
	internal class qimsy: xhzls {
		private ltose identifier;
		private mklxp data;
		public ltose shvaw {
			get {
				return identifier;
			}
		}
		public byte[] ykvmp {
			get {
				return data.jkawh;
			}
		}
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.ghauf, type, constructed);
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			switch (tag) {
			case 0:
				identifier = new ltose();
				return identifier;
			case 1:
				data = new mklxp();
				return data;
			default:
				break;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
		}
		void xhzls.qqtyr() {
			if (identifier == null) {
				throw new CryptographicException(bg.ck(49973));
			}
			if (data == null) {
				throw new CryptographicException(bg.ck(50126));
			}
		}
		void xhzls.xshbp(qiytt writer) {
			writer.zdqgz(ydwri.ghauf, new xhzls[]
				{ this.identifier, this.data });
		}
	}
	/// <summary>
	/// Holds an issuer-and-serial or a key identifier, together with the wrapped element used to
	/// encode it: tag 0 for issuer-and-serial, tag 2 for the key identifier.
	/// </summary>
	internal class ewzha {
		private yrrok issuerSerial;
		private iwlcz keyId;
		private xhzls element;
		public ewzha(yrrok issuerSerial) {
			this.issuerSerial = issuerSerial;
			element = new hvhvh(this.issuerSerial, 0, ydwri.ghauf);
		}
		public ewzha(iwlcz keyId) {
			this.keyId = keyId;
			element = new hvhvh(this.keyId, 2, ydwri.nkxnm);
		}
		public ovqij evnpy() {
			if (issuerSerial != null) {
				return new ovqij(issuerSerial);
			}
			if (keyId != null) {
				return new ovqij(keyId);
			}
			return null;
		}
		/// <summary>
		/// Picks the form from a tag read during decoding: 65536 maps to wrapper tag 0 and 65538 to
		/// wrapper tag 2. Any other tag gets lfmmb.arvjd and leaves both forms null, so evnpy
		/// returns null.
		/// </summary>
		public ewzha(int tag) {
			switch (tag) {
			case 65536:
				issuerSerial = new yrrok();
				element = new hvhvh(issuerSerial, 0, ydwri.ghauf);
				break;
			case 65538:
				keyId = new iwlcz();
				element = new hvhvh(keyId, 2, ydwri.nkxnm);
				break;
			default:
				element = lfmmb.arvjd;
				break;
			}
		}
		public xhzls toicn() {
			return element;
		}
	}
	/// <summary>
	/// A choice between the three identifier forms, resolved only when decoding starts. element is
	/// assigned only in egoam, so xshbp relies on egoam having run first.
	/// </summary>
	internal class igfsw: xhzls {
		private yrrok issuerSerial;
		private iwlcz keyId;
		private qimsy otherIdentifier;
		private xhzls element;
		public ovqij luhxn() {
			if (issuerSerial != null) {
				return new ovqij(issuerSerial);
			}
			if (keyId != null) {
				return new ovqij(keyId);
			}
			if (otherIdentifier != null) {
				return new ovqij(otherIdentifier);
			}
			return null;
		}
		public igfsw() {
		}
		/// <summary>
		/// Tag 0 reads a bare issuer-and-serial element. Tag 65536 reads a key identifier under
		/// wrapper tag 0, and tag 65537 reads the public-key form under wrapper tag 1.
		/// </summary>
		void xhzls.egoam(ydwri type, bool constructed, int tag) {
			fcgca.jkthr(ydwri.jauzs, type, constructed);
			switch (tag) {
			case 0:
				element = issuerSerial = new yrrok();
				break;
			case 65536:
				keyId = new iwlcz();
				element = new hvhvh(keyId, 0, ydwri.nkxnm);
				break;
			case 65537:
				otherIdentifier = new qimsy();
				element = new hvhvh(otherIdentifier, 1, ydwri.ghauf);
				break;
			default:
				element = lfmmb.arvjd;
				break;
			}
			// The begin call is passed on to the chosen element, so that element checks its own
			// type and tag.
			element.egoam(type, constructed, tag);
		}
		xhzls xhzls.rledk(ydwri type, bool constructed, int tag) {
			if (element != null) {
				return element.rledk(type, constructed, tag);
			}
			return null;
		}
		/// <summary>
		/// These forwarding members do nothing while no form has been chosen.
		/// </summary>
		void xhzls.vszwr(byte[] buffer, int offset, int count) {
			if (element != null) {
				element.vszwr(buffer, offset, count);
			}
		}
		void xhzls.qqtyr() {
			if (element != null) {
				element.qqtyr();
			}
		}
		void xhzls.xshbp(qiytt writer) {
			element.xshbp(writer);
		}
	}
}
