/*
 * Models ASN.1-style structures for key material: typed item lists, digest info, DSA domain
 * parameters and private keys, password-encrypted private keys with their PBE and PBES2
 * parameters, and a probe that guesses a key blob's format. Each type implements xhzls. In that
 * interface, egoam checks the outer tag, rledk returns the object that takes the element at a
 * given index (or null), qqtyr checks that required elements arrived, and xshbp writes the object
 * through a qiytt writer. fcgca.bktbh and fcgca.qjbrq fill these objects from encoded bytes, and
 * qiytt.dznqq encodes them. EncryptedPrivateKeyInfo combines the others: it decodes PbeParameters
 * and Pbes2Parameters to derive a key and decrypt, or builds them when encrypting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using StringOrByteArray = Rebex.Utils.StringOrByteArray;
using PBKDF1 = Rebex.Security.Cryptography.PBKDF1;

namespace przdo
{
	/// <summary>
	/// Typed list over the same List&lt;T&gt; the base class holds, so Count, enumeration and
	/// writing in AsnListBase see every change made here. Each public mutator forwards to an
	/// internal virtual method that derived lists can override. Those methods reject a null item
	/// where one is passed, and then refuse any change once MakeReadOnly has been called.
	/// </summary>
	public abstract class AsnList<T> : AsnListBase, System.Collections.Generic.IList<T>, System.Collections.Generic.ICollection<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The same instance as InnerList, cast back to its concrete type in the constructor.
		/// </summary>
		private readonly System.Collections.Generic.List<T> list;
		/// <summary>
		/// Starts false and only MakeReadOnly sets it. No member of this class clears it, so a
		/// frozen list stays frozen.
		/// </summary>
		private bool isReadOnly;
		internal AsnList(ydwri tag) : base(tag, new System.Collections.Generic.List<T>())
		{
			// The cast succeeds because this constructor itself passed a List<T> to the base.
			this.list = (System.Collections.Generic.List<T>)this.InnerList;
		}
		internal System.Collections.Generic.IList<T> Items
		{
			get
			{
				return this.list;
			}
		}
		/// <summary>
		/// One-way switch: afterwards every add, insert, set, remove and clear throws from
		/// EnsureWritable, while reads still work.
		/// </summary>
		internal void MakeReadOnly()
		{
			this.isReadOnly = true;
		}
		internal void EnsureWritable()
		{
			if (this.isReadOnly)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(16265));
			}
		}
		/// <summary>
		/// For a value-type T the null test is false for every item, so nothing is rejected here;
		/// overrides can add further checks.
		/// </summary>
		internal virtual void ValidateItem(T item, string paramName)
		{
			if (item == null)
			{
				throw new System.ArgumentNullException(paramName);
			}
		}
		public bool IsReadOnly
		{
			get
			{
				return this.isReadOnly;
			}
		}
		public void Add(T item)
		{
			this.AddItem(item);
		}
		internal virtual void AddItem(T item)
		{
			// Validation runs before the writable check, so a null item on a read-only list raises
			// ArgumentNullException rather than CryptographicException.
			this.ValidateItem(item, bg.ck(16294));
			this.EnsureWritable();
			this.list.Add(item);
		}
		public void Clear()
		{
			this.ClearItems();
		}
		internal virtual void ClearItems()
		{
			this.EnsureWritable();
			this.list.Clear();
		}
		public bool Contains(T item)
		{
			// Lookups skip EnsureWritable and work on read-only lists too.
			return this.list.Contains(item);
		}
		public int IndexOf(T item)
		{
			return this.list.IndexOf(item);
		}
		public void CopyTo(T[] array, int index)
		{
			this.list.CopyTo(array, index);
		}
		public bool Remove(T item)
		{
			return this.RemoveItem(item);
		}
		/// <summary>
		/// An absent item returns false from List&lt;T&gt;.Remove, but a read-only list throws
		/// first even when the item is not present.
		/// </summary>
		internal virtual bool RemoveItem(T item)
		{
			this.EnsureWritable();
			return this.list.Remove(item);
		}
		public void RemoveAt(int index)
		{
			this.RemoveItemAt(index);
		}
		internal virtual void RemoveItemAt(int index)
		{
			this.EnsureWritable();
			this.list.RemoveAt(index);
		}
		public void Insert(int index, T item)
		{
			this.InsertItem(index, item);
		}
		/// <summary>
		/// Index bounds are left to List&lt;T&gt;.Insert, which accepts index == Count and appends
		/// in that case.
		/// </summary>
		internal virtual void InsertItem(int index, T item)
		{
			this.ValidateItem(item, bg.ck(16294));
			this.EnsureWritable();
			this.list.Insert(index, item);
		}
		public T this[int index]
		{
			get
			{
				return this.list[index];
			}
			set
			{
				this.SetItem(index, value);
			}
		}
		/// <summary>
		/// Reports a different parameter name for the null check than Add and Insert do.
		/// </summary>
		internal virtual void SetItem(int index, T item)
		{
			this.ValidateItem(item, bg.ck(22062));
			this.EnsureWritable();
			this.list[index] = item;
		}
		/// <summary>
		/// Also backs the explicit IEnumerable&lt;T&gt; implementation below; the non-generic
		/// enumerator comes from AsnListBase over the same list.
		/// </summary>
		public System.Collections.Generic.IEnumerator<T> GetItemEnumerator()
		{
			return this.list.GetEnumerator();
		}
		System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
		{
			return this.GetItemEnumerator();
		}
	}
	/// <summary>
	/// Holds a tag and an untyped list and writes them together through qiytt.zdqgz. When decoding,
	/// it only checks that the incoming tag matches the stored one. Nested elements are refused
	/// with NotSupportedException, and content bytes and the final step are ignored.
	/// </summary>
	public abstract class AsnListBase : xhzls, System.Collections.IEnumerable, System.Collections.ICollection
	{
		private readonly ydwri tag;
		private readonly System.Collections.IList items;
		internal AsnListBase(ydwri tag, System.Collections.IList items)
		{
			this.tag = tag;
			this.items = items;
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			// fcgca.jkthr gets the expected tag, the actual tag and the constructed flag. The
			// expected tag here is the one given at construction, not a fixed tag as in the other
			// types below.
			fcgca.jkthr(this.tag, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			throw new System.NotSupportedException(bg.ck(16299));
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
		}
		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}
		/// <summary>
		/// The list handed in at construction, for derived lists that fill it while decoding.
		/// </summary>
		internal System.Collections.IList Items
		{
			get
			{
				return this.items;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
		void xhzls.xshbp(qiytt writer)
		{
			// Writes the stored tag with the items as they stand at the time of writing.
			writer.zdqgz(this.tag, this.items);
		}
		public bool IsSynchronized
		{
			get
			{
				return this.items.IsSynchronized;
			}
		}
		public void CopyTo(System.Array array, int index)
		{
			this.items.CopyTo(array, index);
		}
		public object SyncRoot
		{
			get
			{
				return this.items.SyncRoot;
			}
		}
		internal System.Collections.IList InnerList
		{
			get
			{
				return this.items;
			}
		}
	}
	/// <summary>
	/// Pairs an algorithm identifier with digest bytes in a two-element sequence. The default
	/// constructor leaves both fields null, so AlgorithmOid and Digest need either a completed
	/// decode or the second constructor.
	/// </summary>
	internal class DigestInfo : xhzls
	{
		private ltose algorithm;
		private iwlcz digest;
		public DigestInfo()
		{
		}
		public DigestInfo(dyuiq algorithmOid, byte[] digest)
		{
			// The second argument, new phgfl().nrozr(), is the encoded parameters stored alongside
			// the OID.
			this.algorithm = new ltose(algorithmOid, new phgfl().nrozr());
			this.digest = new iwlcz(digest, false);
		}
		public dyuiq AlgorithmOid
		{
			get
			{
				return this.algorithm.ojvdn;
			}
		}
		public byte[] Digest
		{
			get
			{
				return this.digest.ihtaf;
			}
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			// Element 0 is the algorithm and element 1 the digest. Each gets a fresh object, so a
			// second decode does not reuse old values, and any later index returns null.
			switch (index)
			{
			case 0:
				this.algorithm = new ltose();
				return this.algorithm;
			case 1:
				this.digest = new iwlcz();
				return this.digest;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			// Both elements are required; a sequence holding only the algorithm fails on the
			// digest check.
			if (this.algorithm == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15486));
			}
			if (this.digest == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15364));
			}
		}
		public void xshbp(qiytt writer)
		{
			// Writes in the order rledk reads, so encoding and decoding round-trip.
			writer.upmga(new xhzls[]
			{
				this.algorithm,
				this.digest
			});
		}
	}
	/// <summary>
	/// DSA domain parameters p, q and g, held as three integers in a sequence.
	/// </summary>
	internal class DsaDomainParameters : xhzls
	{
		/// <summary>
		/// Set when element 2 (g) is reached, so qqtyr accepts only a sequence with at least three
		/// elements.
		/// </summary>
		private bool complete;
		/// <summary>
		/// Fields start as empty henaf objects that decoding fills in place; the three-argument
		/// constructor replaces them with the given values.
		/// </summary>
		private readonly henaf p = new henaf();
		private readonly henaf q = new henaf();
		private readonly henaf g = new henaf();
		internal DsaDomainParameters()
		{
		}
		internal DsaDomainParameters(henaf p, henaf q, henaf g)
		{
			this.p = p;
			this.q = q;
			this.g = g;
		}
		public System.Security.Cryptography.DSAParameters ToParameters()
		{
			System.Security.Cryptography.DSAParameters parameters = default(System.Security.Cryptography.DSAParameters);
			// Each value passes through henaf.khres before it is stored in DSAParameters.
			parameters.P = henaf.khres(this.p.ihtaf);
			parameters.Q = henaf.khres(this.q.ihtaf);
			parameters.G = henaf.khres(this.g.ihtaf);
			return parameters;
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
			case 0:
				return this.p;
			case 1:
				return this.q;
			case 2:
				this.complete = true;
				return this.g;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			if (!this.complete)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15396));
			}
		}
		public void xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[]
			{
				this.p,
				this.q,
				this.g
			});
		}
		/// <summary>
		/// Decodes domain parameters and also fills DSAParameters.J, which the encoding does not
		/// carry, as (p - 1) / q. For example, p = 23 and q = 11 give J = 22 / 11 = 2. Y, X, Seed
		/// and Counter stay unset.
		/// </summary>
		internal static System.Security.Cryptography.DSAParameters ParseParameters(byte[] data)
		{
			DsaDomainParameters domain = new DsaDomainParameters();
			fcgca.bktbh(domain, data);
			System.Security.Cryptography.DSAParameters parameters = domain.ToParameters();
			fxedy p = fxedy.hrjwz(parameters.P);
			fxedy q = fxedy.hrjwz(parameters.Q);
			fxedy j = (p - (fxedy)1) / q;
			parameters.J = j.miqyw(false);
			return parameters;
		}
	}
	/// <summary>
	/// DSA private key as a six-integer sequence: version, p, q, g, y, x. It can also be built from
	/// two length-prefixed binary streams or from DSAParameters. It yields an algorithm identifier
	/// carrying the encoded domain parameters, and the private value x wrapped in iwlcz.
	/// </summary>
	internal class DsaPrivateKey : xhzls
	{
		private bool complete;
		private readonly henaf version = new henaf();
		private readonly henaf p = new henaf();
		private readonly henaf q = new henaf();
		private readonly henaf g = new henaf();
		private readonly henaf y = new henaf();
		private readonly henaf x = new henaf();
		public DsaPrivateKey()
		{
		}
		/// <summary>
		/// Reads a 4-byte big-endian length, then that many bytes; for example, length bytes 00 00
		/// 00 07 give a 7-byte block. On little-endian hosts the length bytes are reversed before
		/// BitConverter reads them. If the stream ends early, ReadBytes returns fewer bytes than
		/// asked for.
		/// </summary>
		private static byte[] ReadBlock(System.IO.BinaryReader reader)
		{
			byte[] lengthBytes = reader.ReadBytes(4);
			if (System.BitConverter.IsLittleEndian)
			{
				System.Array.Reverse<byte>(lengthBytes, 0, lengthBytes.Length);
			}
			int length = System.BitConverter.ToInt32(lengthBytes, 0);
			return reader.ReadBytes(length);
		}
		internal DsaPrivateKey(System.IO.BinaryReader publicReader, System.IO.BinaryReader privateReader)
		{
			byte[] header = DsaPrivateKey.ReadBlock(publicReader);
			// The first public block must be exactly 7 bytes and decode through qhzro.evpra to a
			// fixed name. Anything else is rejected before any key value is read.
			if (header.Length != 7 || qhzro.evpra.GetString(header, 0, header.Length) != bg.ck(7689))
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15578));
			}
			// p, q, g and y come from the public stream in that order, and x alone comes from the
			// private stream.
			byte[] p = DsaPrivateKey.ReadBlock(publicReader);
			byte[] q = DsaPrivateKey.ReadBlock(publicReader);
			byte[] g = DsaPrivateKey.ReadBlock(publicReader);
			byte[] y = DsaPrivateKey.ReadBlock(publicReader);
			byte[] x = DsaPrivateKey.ReadBlock(privateReader);
			// Version is fixed at 0 for keys built from streams or parameters.
			this.version = new henaf(0);
			this.p = new henaf(p, false);
			this.q = new henaf(q, false);
			this.g = new henaf(g, false);
			this.y = new henaf(y, false);
			this.x = new henaf(x, false);
		}
		internal DsaPrivateKey(System.Security.Cryptography.DSAParameters parameters)
		{
			this.version = new henaf(0);
			this.p = new henaf(parameters.P, false);
			this.q = new henaf(parameters.Q, false);
			this.g = new henaf(parameters.G, false);
			this.y = new henaf(parameters.Y, false);
			this.x = new henaf(parameters.X, false);
		}
		public iwlcz GetPrivateKeyData()
		{
			// Encodes x on its own and wraps those bytes, leaving out the version and the public
			// values.
			return new iwlcz(this.x.nrozr());
		}
		public ltose GetAlgorithm()
		{
			// Pairs a fixed algorithm OID with the encoded DsaDomainParameters built from this
			// key's p, q and g.
			return new ltose(new dyuiq(bg.ck(6629)), qiytt.dznqq(new DsaDomainParameters(this.p, this.q, this.g)));
		}
		public System.Security.Cryptography.DSAParameters ToParameters()
		{
			System.Security.Cryptography.DSAParameters parameters = default(System.Security.Cryptography.DSAParameters);
			// Unlike DsaDomainParameters.ParseParameters, this does not compute J.
			parameters.P = henaf.khres(this.p.ihtaf);
			parameters.Q = henaf.khres(this.q.ihtaf);
			parameters.G = henaf.khres(this.g.ihtaf);
			parameters.Y = henaf.khres(this.y.ihtaf);
			parameters.X = henaf.khres(this.x.ihtaf);
			return parameters;
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			// Indices follow the write order in xshbp; complete is set only when element 5 (x)
			// arrives.
			switch (index)
			{
			case 0:
				return this.version;
			case 1:
				return this.p;
			case 2:
				return this.q;
			case 3:
				return this.g;
			case 4:
				return this.y;
			case 5:
				this.complete = true;
				return this.x;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			if (!this.complete)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15603));
			}
		}
		public void xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[]
			{
				this.version,
				this.p,
				this.q,
				this.g,
				this.y,
				this.x
			});
		}
	}
	/// <summary>
	/// Password-encrypted private key: an algorithm identifier plus encrypted bytes. One
	/// constructor encrypts a key under PBES2 with a fresh salt and 2048 iterations. Decrypt reads
	/// the identifier, picks a cipher and a key derivation for it, derives key and IV from the
	/// password, and returns the decrypted bytes.
	/// </summary>
	internal class EncryptedPrivateKeyInfo : xhzls
	{
		private ltose encryptionAlgorithm;
		/// <summary>
		/// Result of rfohl on encryptionAlgorithm, made on the first read of EncryptionAlgorithm
		/// and reused after that. It is not refreshed if rledk later replaces encryptionAlgorithm.
		/// </summary>
		private ltose cachedAlgorithm;
		private readonly iwlcz encryptedData;
		private bool complete;
		public ltose EncryptionAlgorithm
		{
			get
			{
				if (this.encryptionAlgorithm == null)
				{
					return null;
				}
				if (this.cachedAlgorithm == null)
				{
					this.cachedAlgorithm = this.encryptionAlgorithm.rfohl();
				}
				return this.cachedAlgorithm;
			}
		}
		public EncryptedPrivateKeyInfo()
		{
			this.encryptedData = new iwlcz();
		}
		public EncryptedPrivateKeyInfo(bbaen privateKey, StringOrByteArray password, dyuiq cipherOid, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
		{
			using (rshtq cipher = new rshtq(cipherOid.coxkm))
			{
				// Salt length equals the cipher's dxzgb in bytes; for example, a value of 128
				// gives a 16-byte salt.
				byte[] salt = nlgdm.gpdqm(cipher.dxzgb / 8);
				int iterations = 2048;
				using (odkcl keyDerivation = new odkcl(hashAlgorithm, password, salt, iterations))
				{
					// Key derivation runs before the encryption scheme identifier is built, so
					// ltose(cipher) sees the cipher after uhurd and ltwft.
					cipher.uhurd(keyDerivation);
					cipher.ltwft();
				}
				PbeParameters kdfParameters = new PbeParameters(salt, iterations, hashAlgorithm);
				// This key derivation OID is the one Decrypt requires inside PBES2.
				ltose keyDerivationFunc = new ltose(new dyuiq(bg.ck(15594)), qiytt.dznqq(kdfParameters));
				ltose encryptionScheme = new ltose(cipher);
				Pbes2Parameters pbes2 = new Pbes2Parameters(keyDerivationFunc, encryptionScheme);
				this.encryptionAlgorithm = new ltose(new dyuiq(bg.ck(15516)), qiytt.dznqq(pbes2));
				// The private key is encoded first, and the whole encoding is encrypted in one
				// TransformFinalBlock call.
				byte[] data = qiytt.dznqq(privateKey);
				using (System.Security.Cryptography.ICryptoTransform encryptor = cipher.flhlc())
				{
					data = encryptor.TransformFinalBlock(data, 0, data.Length);
					this.encryptedData = new iwlcz(data);
				}
			}
		}
		/// <summary>
		/// Starts from SHA-1, the Pkcs12 derivation and 64-bit key and block sizes, then adjusts
		/// these by the outer algorithm OID. PBES2 takes its cipher from the encoded encryption
		/// scheme, while the other branches build a cipher by name. An unknown OID throws, with the
		/// OID in the message.
		/// </summary>
		public byte[] Decrypt(StringOrByteArray password)
		{
			Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
			rshtq cipher = null;
			EncryptedPrivateKeyInfo.KeyDerivation derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pkcs12;
			int keySize = 64;
			int blockSize = 64;
			string cipherName = null;
			// For non-PBES2 OIDs these bytes are the PbeParameters themselves; the PBES2 branch
			// swaps them for its key derivation function's parameters.
			byte[] parameters = this.encryptionAlgorithm.jugru;
			string oid = this.encryptionAlgorithm.ojvdn.coxkm;
			if (oid == bg.ck(15542))
			{
				cipherName = bg.ck(6376);
				derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pkcs5V1;
			}
			else if (oid == bg.ck(15516))
			{
				Pbes2Parameters pbes2 = new Pbes2Parameters();
				fcgca.bktbh(pbes2, parameters);
				// Accepts only the one key derivation function that the encrypting constructor
				// writes.
				if (pbes2.KeyDerivationFunc.ojvdn.coxkm != bg.ck(15594))
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(15768));
				}
				parameters = pbes2.KeyDerivationFunc.jugru;
				cipher = pbes2.EncryptionScheme.nanfk();
				// Padding is turned off, as it is for the by-name block ciphers below.
				cipher.atppe = System.Security.Cryptography.PaddingMode.None;
				derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pbes2;
			}
			else if (oid == bg.ck(15528))
			{
				cipherName = bg.ck(6351);
				derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pkcs5V1;
			}
			else if (oid == bg.ck(15682))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.MD5;
				cipherName = bg.ck(6376);
				derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pkcs5V1;
			}
			else if (oid == bg.ck(15735))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.MD5;
				cipherName = bg.ck(6351);
				derivation = EncryptedPrivateKeyInfo.KeyDerivation.Pkcs5V1;
			}
			else if (oid == bg.ck(15720))
			{
				// Branches that leave derivation unchanged use Pkcs12 with the sizes set here; for
				// example, this one uses a 128-bit key and a block size of 8.
				cipherName = bg.ck(6387);
				keySize = 128;
				blockSize = 8;
			}
			else if (oid == bg.ck(15616))
			{
				cipherName = bg.ck(6387);
				keySize = 40;
				blockSize = 8;
			}
			else if (oid == bg.ck(15672))
			{
				cipherName = bg.ck(6351);
				keySize = 128;
			}
			else if (oid == bg.ck(15824))
			{
				cipherName = bg.ck(6351);
				keySize = 40;
			}
			else if (oid == bg.ck(15816))
			{
				cipherName = bg.ck(6380);
				keySize = 192;
			}
			else if (oid == bg.ck(15840))
			{
				cipherName = bg.ck(6380);
				keySize = 128;
			}
			else
			{
				throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(15778), this.encryptionAlgorithm.ojvdn.coxkm));
			}
			// Only by-name ciphers are configured here; a PBES2 cipher keeps whatever nanfk set
			// up, apart from the padding set above.
			if (cipher == null)
			{
				cipher = new rshtq(cipherName);
				// ArcFour is a stream cipher, so mode and padding are set only for the other
				// ciphers.
				if (cipher.yihug != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
				{
					cipher.lmyhl = System.Security.Cryptography.CipherMode.CBC;
					cipher.atppe = System.Security.Cryptography.PaddingMode.None;
				}
				// Both sizes are bit counts; dxzgb / 8 later gives bytes.
				cipher.lcnfy = keySize;
				cipher.dxzgb = blockSize;
			}
			// All three derivations read the salt and iteration count from the same PbeParameters
			// structure, and PBES2 also reads its hash there.
			PbeParameters pbeParameters = new PbeParameters();
			fcgca.bktbh(pbeParameters, parameters);
			byte[] salt = pbeParameters.GetSalt();
			int iterations = pbeParameters.IterationCount;
			byte[] keyAndIv, key, iv;
			switch (derivation)
			{
			case EncryptedPrivateKeyInfo.KeyDerivation.Pkcs5V1:
				using (PBKDF1 deriveBytes = new PBKDF1(hashAlgorithm, password, salt, iterations))
				{
					// Derives 16 bytes: bytes 0-7 become the key and bytes 8-15 the IV, so this
					// path only supplies an 8-byte key.
					keyAndIv = deriveBytes.GetBytes(16);
				}
				key = new byte[8];
				System.Array.Copy(keyAndIv, 0, key, 0, 8);
				cipher.ykccs(key);
				if (cipher.yihug != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
				{
					iv = new byte[8];
					System.Array.Copy(keyAndIv, 8, iv, 0, 8);
					cipher.nnown(iv);
				}
				break;
			case EncryptedPrivateKeyInfo.KeyDerivation.Pkcs12:
				// The last asniw argument is 1 for the stream passed to uhurd and 2 for the one
				// passed to zieqi; ArcFour gets no second stream.
				using (asniw keyBytes = new asniw(hashAlgorithm, password, salt, iterations, 1))
				{
					cipher.uhurd(keyBytes);
				}
				if (cipher.yihug != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
				{
					using (asniw ivBytes = new asniw(hashAlgorithm, password, salt, iterations, 2))
					{
						cipher.zieqi(ivBytes);
					}
				}
				break;
			case EncryptedPrivateKeyInfo.KeyDerivation.Pbes2:
				// Uses the hash named by the PRF in the parameters, or SHA-1 when none is given.
				// Only uhurd is called here.
				using (odkcl keyDerivation = new odkcl(pbeParameters.HashAlgorithm, password, salt, iterations))
				{
					cipher.uhurd(keyDerivation);
				}
				break;
			}
			byte[] data = this.encryptedData.ihtaf;
			using (System.Security.Cryptography.ICryptoTransform decryptor = cipher.izeda())
			{
				data = decryptor.TransformFinalBlock(data, 0, data.Length);
			}
			// ArcFour output is returned as is. Block cipher output goes to bbaen.plynz along with
			// the block size in bytes, e.g. 8 for a 64-bit block.
			if (cipher.yihug == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
			{
				return data;
			}
			return bbaen.plynz(data, data.Length, cipher.dxzgb / 8);
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			// Element 1 marks the structure complete; unlike the algorithm, the encrypted data
			// object is reused rather than replaced.
			switch (index)
			{
			case 0:
				this.encryptionAlgorithm = new ltose();
				return this.encryptionAlgorithm;
			case 1:
				this.complete = true;
				return this.encryptedData;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			// The algorithm check comes first, so a sequence with neither element reports the
			// algorithm error.
			if (this.encryptionAlgorithm == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(14956));
			}
			if (!this.complete)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(14891));
			}
		}
		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[]
			{
				this.encryptionAlgorithm,
				this.encryptedData
			});
		}
		/// <summary>
		/// Selects how Decrypt turns the password into key and IV.
		/// </summary>
		private enum KeyDerivation
		{
			Pkcs5V1,
			Pbes2,
			Pkcs12
		}
	}
	/// <summary>
	/// Guesses a key blob's format and algorithm from the shape of its outer sequence alone: its
	/// element count and the tags of the first few elements. No element content is decoded, because
	/// rledk returns null for every element.
	/// </summary>
	internal class KeyFormatProbe : xhzls
	{
		/// <summary>
		/// Holds the tags of elements 0-3; later elements only raise count.
		/// </summary>
		private ydwri[] tags = new ydwri[4];
		/// <summary>
		/// Last seen element index plus one.
		/// </summary>
		private int count;
		/// <summary>
		/// Outputs start as format bwdvg, algorithm Unsupported and comment null, and keep those
		/// values whenever the result is false.
		/// </summary>
		public static bool TryDetect(byte[] data, int length, out bbaen.msrap format, out Rebex.Security.Certificates.KeyAlgorithm algorithm, out string comment)
		{
			KeyFormatProbe probe = new KeyFormatProbe();
			fcgca.qjbrq(probe, data, 0, length);
			comment = null;
			algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
			format = bbaen.msrap.bwdvg;
			if (probe.count == 0)
			{
				return false;
			}
			// A first element not tagged pmeqv is accepted only in a two-element sequence whose
			// second tag is nkxnm (format arppj) or qabpg (format bwdvg).
			if (probe.tags[0] != ydwri.pmeqv)
			{
				if (probe.count != 2)
				{
					return false;
				}
				if (probe.tags[1] == ydwri.nkxnm)
				{
					format = bbaen.msrap.arppj;
					algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
					return true;
				}
				if (probe.tags[1] != ydwri.qabpg)
				{
					return false;
				}
				format = bbaen.msrap.bwdvg;
				algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
				return true;
			}
			// Two pmeqv elements are reported as RSA in format ejjea.
			if (probe.count == 2)
			{
				if (probe.tags[0] != ydwri.pmeqv || probe.tags[1] != ydwri.pmeqv)
				{
					return false;
				}
				format = bbaen.msrap.ejjea;
				algorithm = Rebex.Security.Certificates.KeyAlgorithm.RSA;
				return true;
			}
			if (probe.count < 3)
			{
				return false;
			}
			// With three or more elements and elements 1 and 2 both pmeqv, the format is qawig
			// with an empty comment. Then 6 elements mean DSA, 9 or more mean RSA, and 7 or 8
			// fail; only the first three tags are checked on this path.
			if (probe.tags[1] == ydwri.pmeqv)
			{
				if (probe.tags[2] != ydwri.pmeqv)
				{
					return false;
				}
				comment = "";
				format = bbaen.msrap.qawig;
				if (probe.count == 6)
				{
					algorithm = Rebex.Security.Certificates.KeyAlgorithm.DSA;
					return true;
				}
				if (probe.count < 9)
				{
					return false;
				}
				algorithm = Rebex.Security.Certificates.KeyAlgorithm.RSA;
				return true;
			}
			// Otherwise, a third element tagged nkxnm gives format iwiob with no known algorithm.
			if (probe.tags[2] == ydwri.nkxnm)
			{
				format = bbaen.msrap.iwiob;
				algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
				return true;
			}
			return false;
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			// count is overwritten, not incremented, so it reflects the highest index only while
			// indices arrive in increasing order.
			this.count = index + 1;
			if (index < 4)
			{
				this.tags[index] = tag;
			}
			return null;
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
		}
		public void xshbp(qiytt writer)
		{
		}
	}
	/// <summary>
	/// Salt, iteration count and an optional PRF algorithm identifier, read both for the older PBE
	/// schemes and as the PBES2 key derivation parameters.
	/// </summary>
	internal class PbeParameters : xhzls
	{
		private const ydwri OctetStringTag = ydwri.nkxnm;
		private ltose prf;
		private bool complete;
		public byte[] GetSalt()
		{
			// Returns a copy, so callers cannot change the stored salt.
			return (byte[])this.salt.ihtaf.Clone();
		}
		public int IterationCount
		{
			get
			{
				return this.iterationCount.xdkqd();
			}
		}
		public Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm
		{
			get
			{
				// No PRF means SHA-1, matching the constructor, which writes no PRF for SHA-1. An
				// OID outside the five handled returns the enum's default value.
				if (this.prf == null)
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				}
				string oid = this.prf.ojvdn.coxkm;
				if (oid == bg.ck(15100))
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				}
				if (oid == bg.ck(14995))
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
				}
				if (oid == bg.ck(14982))
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				}
				if (oid == bg.ck(15029))
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
				}
				if (oid == bg.ck(15017))
				{
					return Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				}
				return default(Rebex.Security.Cryptography.HashingAlgorithmId);
			}
		}
		private readonly iwlcz salt = new iwlcz();
		private readonly henaf iterationCount = new henaf();
		public PbeParameters()
		{
		}
		/// <summary>
		/// SHA-1 returns early and leaves prf null, so xshbp writes only salt and iteration count.
		/// SHA-224 to SHA-512 store a PRF identifier, and any other hash throws.
		/// </summary>
		public PbeParameters(byte[] salt, int iterationCount, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
		{
			this.salt = new iwlcz(salt);
			this.iterationCount = new henaf(iterationCount);
			string oid;
			switch (hashAlgorithm)
			{
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1:
				return;
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA224:
				oid = bg.ck(14995);
				break;
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA256:
				oid = bg.ck(14982);
				break;
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA384:
				oid = bg.ck(15029);
				break;
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA512:
				oid = bg.ck(15017);
				break;
			default:
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15197));
			}
			// The OID string is converted to dyuiq, with new phgfl().nrozr() as parameters, as in
			// DigestInfo.
			this.prf = new ltose((dyuiq)oid, new phgfl().nrozr());
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
			case 0:
				// The salt must carry the nkxnm tag; any other tag is rejected.
				if (tag != OctetStringTag)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(15224));
				}
				return this.salt;
			case 1:
				// complete is set at element 1, so salt and iteration count are required and the
				// PRF at element 2 is optional.
				this.complete = true;
				return this.iterationCount;
			case 2:
				this.prf = new ltose();
				return this.prf;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			if (!this.complete)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15127));
			}
		}
		void xhzls.xshbp(qiytt writer)
		{
			// Writes two or three elements, depending on whether a PRF is present.
			if (this.prf == null)
			{
				writer.upmga(new xhzls[]
				{
					this.salt,
					this.iterationCount
				});
				return;
			}
			writer.upmga(new xhzls[]
			{
				this.salt,
				this.iterationCount,
				this.prf
			});
		}
	}
	/// <summary>
	/// PBES2 parameters: a key derivation function identifier followed by an encryption scheme
	/// identifier, both required when decoding.
	/// </summary>
	internal class Pbes2Parameters : xhzls
	{
		private ltose keyDerivationFunc;
		private ltose encryptionScheme;
		public ltose KeyDerivationFunc
		{
			get
			{
				return this.keyDerivationFunc;
			}
		}
		public ltose EncryptionScheme
		{
			get
			{
				return this.encryptionScheme;
			}
		}
		public Pbes2Parameters()
		{
		}
		public Pbes2Parameters(ltose keyDerivationFunc, ltose encryptionScheme)
		{
			this.keyDerivationFunc = keyDerivationFunc;
			this.encryptionScheme = encryptionScheme;
		}
		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}
		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
			// Each decode allocates new identifier objects, and later indices return null.
			case 0:
				this.keyDerivationFunc = new ltose();
				return this.keyDerivationFunc;
			case 1:
				this.encryptionScheme = new ltose();
				return this.encryptionScheme;
			default:
				return null;
			}
		}
		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}
		void xhzls.qqtyr()
		{
			if (this.keyDerivationFunc == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15113));
			}
			if (this.encryptionScheme == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(15296));
			}
		}
		void xhzls.xshbp(qiytt writer)
		{
			// Writes in the same order rledk reads.
			writer.upmga(new xhzls[]
			{
				this.keyDerivationFunc,
				this.encryptionScheme
			});
		}
	}
}
