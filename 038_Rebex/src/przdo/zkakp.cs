/*
 * Gathers RSA building blocks: helpers for the fxedy integer type (power, reversed byte export,
 * decimal parsing and formatting), a counter-based hash mask generator in the MGF1 pattern, and
 * OAEP encoding and PSS signing that draw their masks from that generator. idkad and hxnto each
 * hold a kudfu hash and a cqbew supplied by the caller, and hxnto also calls the hvcsl key's zlvhh
 * and obaks around its encoding. glcld is a dispose-once base, and pnvzl extends it with Windows
 * CryptoAPI code that reads, writes and deletes a certificate's key-provider property and acquires
 * its private key. The last three classes wrap an xhzls transform and forward calls to it or
 * withhold them.
 */
using System;
using System.Runtime.InteropServices;
using HGlobalBuffer = swhhl.HGlobalBuffer;

namespace przdo {
	internal static class edfki {
		/// <summary>
		/// Raises value to a non-negative exponent by repeated multiplication, one step per unit of
		/// exponent. A zero value returns 0 before the exponent is checked, so 0 to the power 0
		/// gives 0, while any other value to the power 0 gives 1. Example: exponent 3 counts down
		/// 3, 2, 1 and returns value cubed on the third multiplication.
		/// </summary>
		public static fxedy dwfdm(this fxedy value, fxedy exponent) {
			if (value == 0) {
				return 0;
			}
			if (exponent == 0) {
				return 1;
			}
			fxedy result = 1;
			while (true) {
				result *= value;
				if (exponent == 1) {
					return result;
				}
				exponent -= 1;
			}
		}

		public static bool aytax(this fxedy value) {
			return value.whiko == false;
		}

		public static void wfxsa(this fxedy value, byte[] buffer) {
			value.icmim(buffer, 0);
		}

		/// <summary>
		/// Takes the bytes from miqyw(false) and writes them in reverse order from offset, so the
		/// array's last byte lands at offset. The buffer needs that many bytes free from offset, or
		/// indexing throws.
		/// </summary>
		public static void icmim(this fxedy value, byte[] buffer, int offset) {
			byte[] bytes = value.miqyw(false);
			for (int i = bytes.Length - 1; i >= 0; ) {
				buffer[offset++] = bytes[i--];
			}
		}

		/// <summary>
		/// Only the ASCII digits 0 to 9 are accepted, so a sign, space or separator throws
		/// FormatException, and an empty string returns 0. Example: "305" builds 3, then 30, then
		/// 305.
		/// </summary>
		public static fxedy jxlqt(string text) {
			fxedy result = 0;
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				if (c < '0' || c > '9') {
					throw new FormatException(bg.ck(59741));
				}
				result = result * 10 + (c - '0');
			}
			return result;
		}

		/// <summary>
		/// Two format strings select lower- or upper-case ToString output, and two others select
		/// the decimal form below. Anything else, including null, falls through to plain ToString.
		/// </summary>
		public static string xcqar(this fxedy value, string format) {
			if (format == bg.ck(59766)) {
				return value.ToString().ToLower();
			}
			if (format == bg.ck(59580)) {
				return value.ToString().ToUpper();
			}
			if (format == bg.ck(16554) || format == bg.ck(59764)) {
				return ToDecimalString(value);
			}
			return value.ToString();
		}

		/// <summary>
		/// Zero gets a fixed string at once. A negative value is replaced by its zbkpm result and
		/// gets a prefix at the end. Each qltgm call splits value by 10 into the next value and a
		/// digit, and inserting at the front puts the most significant digit first: 123 yields 3,
		/// 2, 1 and builds "123".
		/// </summary>
		private static string ToDecimalString(this fxedy value) {
			if (value == 0) {
				return bg.ck(21829);
			}
			var builder = new System.Text.StringBuilder();
			bool negative = value < 0;
			if (negative) {
				value = value.zbkpm();
			}
			while (value > 0) {
				fxedy.qltgm(value, 10, out value, out fxedy digit);
				builder.Insert(0, digit.ToString());
			}
			if (negative) {
				builder.Insert(0, bg.ck(18532));
			}
			return builder.ToString();
		}
	}

	/// <summary>
	/// Adapts an llpcy key source to itggd; instances come only from ntues because the constructor
	/// is private.
	/// </summary>
	internal class fxvya : itggd {
		private readonly llpcy keySource;

		private fxvya(llpcy source) {
			keySource = source;
		}

		/// <summary>
		/// Returns null for null text or text without the ordinal prefix. Prefixed text that
		/// llpcy.sueuc cannot parse goes to hvcsl.tdory instead, so the result is not always an
		/// fxvya.
		/// </summary>
		public static itggd ntues(string text) {
			if (text == null || text.StartsWith(bg.ck(7705), StringComparison.Ordinal) == false) {
				return null;
			}
			var source = llpcy.sueuc(text);
			if (source == null) {
				return hvcsl.tdory(text);
			}
			return new fxvya(source);
		}

		/// <summary>
		/// beycr and fnzri pass the same key as both uftva arguments; fgemb leaves the second one
		/// null.
		/// </summary>
		ehhym itggd.beycr(bbaen parameters) {
			rgbla key = keySource.iqhib(parameters);
			return new uftva(key, key);
		}

		ehhym itggd.fgemb(ltojo parameters) {
			return new uftva(keySource.fxuqi(parameters), null);
		}

		ehhym itggd.fnzri() {
			rgbla key = keySource.ftudr();
			return new uftva(key, key);
		}
	}

	/// <summary>
	/// Expands a seed into a mask of any length: the blocks hash(seed, counter) for counters 0, 1,
	/// 2 and onward are joined and cut to the requested length.
	/// </summary>
	internal class cqbew {
		private kudfu hashAlgorithm;

		public cqbew(kudfu algorithm) {
			hashAlgorithm = algorithm;
		}

		public byte[] fnhrc(byte[] seed, int length) {
			return osnso(seed, 0, seed.Length, length);
		}

		public byte[] osnso(byte[] seed, int offset, int count, int length) {
			if (seed == null) {
				throw new ArgumentNullException(bg.ck(59770), bg.ck(49238));
			}
			if (length < 0) {
				throw khwxb.sirmd(bg.ck(59775), length, bg.ck(59752));
			}
			var result = new byte[length];
			using (lhecm hasher = hashAlgorithm.eqnbb()) {
				var counterBytes = new byte[4];
				// upafs is treated as a bit count, so dividing by 8 gives the digest size in
				// bytes.
				int hashLength = hashAlgorithm.upafs / 8;
				// Position advances by a whole hash length, but only the needed part of the last
				// block is copied. Example: a 20-byte hash and length 50 use counters 0, 1 and 2
				// and copy 20, 20 and 10 bytes. Length 0 skips the loop and returns an empty
				// array.
				for (int position = 0, counter = 0; position < length; counter++) {
					WriteCounter(counter, counterBytes);
					hasher.cltej(seed, offset, count);
					hasher.cltej(counterBytes, 0, 4);
					byte[] block = hasher.vgfke();
					hasher.gimdd();
					int copyLength = Math.Min(hashLength, length - position);
					Buffer.BlockCopy(block, 0, result, position, copyLength);
					position += hashLength;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the counter most significant byte first, so 258 becomes 00 00 01 02.
		/// </summary>
		private void WriteCounter(int counter, byte[] buffer) {
			buffer[3] = (byte)counter;
			buffer[2] = (byte)(counter >> 8);
			buffer[1] = (byte)(counter >> 16);
			buffer[0] = (byte)(counter >> 24);
		}

		/// <summary>
		/// The kudfu built from algorithmId is disposed once the mask has been produced.
		/// </summary>
		public static byte[] dnfxg(Rebex.Security.Cryptography.HashingAlgorithmId algorithmId, byte[] seed, int length) {
			using (kudfu algorithm = new kudfu(algorithmId)) {
				cqbew generator = new cqbew(algorithm);
				return generator.fnhrc(seed, length);
			}
		}
	}

	/// <summary>
	/// The disposed flag lets xyewc run only once, whether Dispose or the finalizer comes first,
	/// and disposing is true only on the Dispose path. Subclasses call xxtdd to throw after
	/// disposal.
	/// </summary>
	internal abstract class glcld : IDisposable {
		private bool disposed;

		protected glcld() {
		}

		~glcld() {
			DisposeCore(false);
		}

		public abstract bbaen uqanr(bool includePrivateParameters);

		public abstract System.Security.Cryptography.CspParameters frxus();

		public abstract bool czgvy(rsjjs parameters);

		public abstract byte[] lmrji(byte[] hash, rsjjs parameters);

		public abstract bool crzzt(RsaEncryptionParameters parameters);

		public abstract byte[] hlykq(byte[] data, RsaEncryptionParameters parameters);

		protected void xxtdd() {
			if (disposed) {
				throw new System.Security.Cryptography.CryptographicException(bg.ck(59698));
			}
		}

		public void Dispose() {
			DisposeCore(true);
			GC.SuppressFinalize(this);
		}

		private void DisposeCore(bool disposing) {
			if (!disposed) {
				xyewc(disposing);
				disposed = true;
			}
		}

		protected abstract void xyewc(bool disposing);
	}

	/// <summary>
	/// Builds and reads OAEP blocks of modulusLength bytes. Byte 0 is zero, the next hash-length
	/// bytes hold the masked seed, and the rest holds the masked label hash, zero padding, a 01
	/// separator and the message.
	/// </summary>
	internal class idkad {
		private kudfu hashAlgorithm;
		private cqbew maskGenerator;
		private static readonly byte[] EmptyLabel = new byte[0];

		public idkad(kudfu algorithm, cqbew generator) {
			hashAlgorithm = algorithm;
			maskGenerator = generator;
		}

		public byte[] xfiqx(int modulusLength, byte[] message, byte[] label) {
			return tvrfz(modulusLength, message, 0, message.Length, label);
		}

		public byte[] tvrfz(int modulusLength, byte[] message, int offset, int count, byte[] label) {
			if (message == null) {
				throw new ArgumentNullException(bg.ck(32387), bg.ck(49238));
			}
			if (label == null) {
				label = EmptyLabel;
			}
			int encodedLength = modulusLength;
			int hashLength = hashAlgorithm.upafs / 8;
			int messageLength = count;
			// Example: a 256-byte modulus and a 32-byte hash allow messages up to 256 - 64 - 2 =
			// 190 bytes, so a 100-byte message gets 90 padding bytes.
			int paddingLength = encodedLength - 2 * hashLength - 2 - messageLength;
			// The first check rejects a modulus too small for any message; the second rejects a
			// message longer than the room left.
			if (encodedLength < 2 * hashLength + 2) {
				throw new ArgumentException(bg.ck(59685), bg.ck(2301));
			}
			if (paddingLength < 0) {
				throw new ArgumentException(bg.ck(59850), bg.ck(32387));
			}
			var encoded = new byte[encodedLength];
			byte[] labelHash = hashAlgorithm.ftxuz(label);
			var padding = new byte[paddingLength];
			// The seed is hashLength bytes from nlgdm.gpdqm and is masked into bytes 1 to
			// hashLength at the end. encoded[0] stays zero from allocation.
			byte[] seed = nlgdm.gpdqm(hashLength);
			byte[] dataMask = maskGenerator.fnhrc(seed, hashLength + paddingLength + 1 + messageLength);
			int maskPosition = 0;
			// Masked data is written from hashLength + 1 onward. XORing the all-zero padding with
			// its mask simply copies those mask bytes.
			int outputPosition = hashLength + 1;
			XorAppend(labelHash, 0, dataMask, maskPosition, encoded, ref outputPosition, hashLength);
			maskPosition += hashLength;
			XorAppend(padding, 0, dataMask, maskPosition, encoded, ref outputPosition, paddingLength);
			maskPosition += paddingLength;
			encoded[outputPosition++] = (byte)(dataMask[maskPosition++] ^ 1);
			XorAppend(message, offset, dataMask, maskPosition, encoded, ref outputPosition, messageLength);
			// The seed mask is derived from the already masked data block, so this step must
			// follow every data write.
			byte[] seedMask = maskGenerator.osnso(encoded, hashLength + 1, dataMask.Length, hashLength);
			XorInto(seed, 0, seedMask, 0, encoded, 1, hashLength);
			return encoded;
		}

		public byte[] ntttq(int modulusLength, byte[] encrypted) {
			return zpvgs(modulusLength, encrypted, EmptyLabel);
		}

		/// <summary>
		/// Reverses tvrfz: the seed is unmasked with a mask made from the masked data, and then the
		/// data is unmasked with a mask made from that seed. Unlike encoding, a null label throws
		/// here; ntttq supplies the empty label.
		/// </summary>
		public byte[] zpvgs(int modulusLength, byte[] encrypted, byte[] label) {
			if (encrypted == null) {
				throw new ArgumentNullException(bg.ck(11025), bg.ck(49238));
			}
			if (label == null) {
				throw new ArgumentNullException(bg.ck(59877), bg.ck(49238));
			}
			int inputLength = encrypted.Length;
			if (modulusLength != inputLength) {
				throw new ArgumentException(bg.ck(59887), bg.ck(11025));
			}
			int encodedLength = modulusLength;
			int hashLength = hashAlgorithm.upafs / 8;
			if (encodedLength < 2 * hashLength + 2) {
				throw new ArgumentException(bg.ck(59685), bg.ck(59809));
			}
			byte[] labelHash = hashAlgorithm.ftxuz(label);
			byte[] encoded = encrypted;
			byte[] seedMask = maskGenerator.osnso(encoded, hashLength + 1, encodedLength - (hashLength + 1), hashLength);
			byte[] seed = new byte[hashLength];
			XorInto(encoded, 1, seedMask, 0, seed, 0, hashLength);
			byte[] dataMask = maskGenerator.fnhrc(seed, encodedLength - (hashLength + 1));
			var data = new byte[dataMask.Length];
			XorInto(encoded, hashLength + 1, dataMask, 0, data, 0, data.Length);
			// Each check only sets invalid, so a bad leading byte, label hash, padding byte or
			// separator all end in the same exception.
			bool invalid = false;
			if (encoded[0] != 0) {
				invalid = true;
			}
			if (mzwzo.ipzjn(labelHash, 0, data, 0, hashLength) == false) {
				invalid = true;
			}
			int position = hashLength;
			// Scans past the label hash for the 01 separator; any other nonzero byte before it
			// marks the block invalid.
			for (; position < data.Length; position++) {
				if (data[position] == 1) {
					break;
				}
				if (data[position] != 0) {
					invalid = true;
				}
			}
			// Moves position to the first message byte. Reaching data.Length means either no
			// separator was found or nothing follows it, and both count as invalid.
			if ((position = position + 1) >= data.Length) {
				invalid = true;
			}
			if (invalid) {
				throw new System.Security.Cryptography.CryptographicException(bg.ck(59821));
			}
			return mzwzo.saskp(data, position, data.Length - position);
		}

		private void XorInto(byte[] source, int sourceOffset, byte[] mask, int maskOffset, byte[] target, int targetOffset, int count) {
			for (int i = 0; i < count; i++) {
				target[targetOffset++] = (byte)(source[sourceOffset++] ^ mask[maskOffset++]);
			}
		}

		/// <summary>
		/// Same XOR as XorInto, but targetOffset is passed by ref, so the caller's write position
		/// moves past the bytes written.
		/// </summary>
		private void XorAppend(byte[] source, int sourceOffset, byte[] mask, int maskOffset, byte[] target, ref int targetOffset, int count) {
			for (int i = 0; i < count; i++) {
				target[targetOffset++] = (byte)(source[sourceOffset++] ^ mask[maskOffset++]);
			}
		}
	}

	/// <summary>
	/// Signs and verifies with the PSS layout: masked data (zero padding, 01, salt), then the hash
	/// of eight zero bytes, the message hash and the salt, then a final byte 188. The hash argument
	/// is a message hash that has already been computed.
	/// </summary>
	internal class hxnto {
		private readonly kudfu hashAlgorithm;
		private readonly cqbew maskGenerator;
		private readonly int saltLength;
		private readonly int hashLength;

		public hxnto(kudfu algorithm, cqbew generator, int salt) {
			hashAlgorithm = algorithm;
			maskGenerator = generator;
			saltLength = salt;
			hashLength = algorithm.upafs / 8;
		}

		public byte[] pnfsl(hvcsl key, byte[] hash) {
			if (hash == null) {
				throw new ArgumentNullException(bg.ck(32400), bg.ck(49238));
			}
			int keySize = key.KeySize;
			int encodedBits;
			// The encoded size is one bit less than the key size. Example: a 2048-bit key gives
			// 2047 bits in 256 bytes, leaving 1 unused top bit; a 2049-bit key gives 2048 bits in
			// 256 bytes with none unused.
			GetEncodedSizes(keySize, out encodedBits, out int encodedLength);
			// The block must have room for the hash, the salt, the 01 separator and the trailing
			// 188.
			if (encodedLength < hashLength + saltLength + 2) {
				throw new ArgumentException(bg.ck(59685), bg.ck(2301));
			}
			byte[] encoded = new byte[encodedLength];
			byte[] messageHash = hash;
			byte[] salt = nlgdm.gpdqm(saltLength);
			byte[] prefixed = mzwzo.jlrra(new byte[][] { new byte[8], messageHash, salt });
			byte[] digest = ComputeHash(prefixed);
			int paddingLength = encodedLength - saltLength - hashLength - 2;
			byte[] data = mzwzo.jlrra(new byte[][] { new byte[paddingLength], new byte[] { 1 }, salt });
			// The mask comes from the digest and covers the encodedLength - hashLength - 1 bytes
			// before it, which matches data.Length.
			byte[] dataMask = maskGenerator.fnhrc(digest, encodedLength - hashLength - 1);
			Xor(data, 0, dataMask, 0, encoded, 0, data.Length);
			Buffer.BlockCopy(digest, 0, encoded, data.Length, hashLength);
			encoded[encodedLength - 1] = 188;
			int unusedBits = 8 * encodedLength - encodedBits;
			// Clears the top unusedBits bits of the first byte. With 1 unused bit, 0xC3 shifts and
			// masks to 0x86, then shifts back to 0x43.
			encoded[0] = (byte)((encoded[0] << unusedBits & 255) >> unusedBits);
			return mzwzo.xnrdn(key.zlvhh(encoded), encodedLength);
		}

		/// <summary>
		/// A malformed signature returns false rather than throwing; only a null signature throws.
		/// </summary>
		public bool iswkj(hvcsl key, byte[] hash, byte[] signature) {
			if (signature == null) {
				throw new ArgumentNullException(bg.ck(32405), bg.ck(49238));
			}
			int keySize = key.KeySize;
			GetEncodedSizes(keySize, out int encodedBits, out int encodedLength);
			if (signature.Length != encodedLength) {
				return false;
			}
			if (encodedLength < hashLength + saltLength + 2) {
				return false;
			}
			byte[] decrypted = key.obaks(signature);
			decrypted = mzwzo.xnrdn(decrypted, encodedLength);
			if (decrypted[encodedLength - 1] != 188) {
				return false;
			}
			byte[] encoded = decrypted;
			int unusedBits = 8 * encodedLength - encodedBits;
			// Operator precedence makes this encoded[0] >> (8 - unusedBits), so any set bit in the
			// unused top positions fails. With 0 unused bits the shift is 8 and the test always
			// passes.
			if (encoded[0] >> 8 - unusedBits != 0) {
				return false;
			}
			int dataLength = encodedLength - hashLength - 1;
			// The digest sits right after the masked data, at dataLength, and it seeds that data's
			// mask.
			byte[] dataMask = maskGenerator.osnso(encoded, dataLength, hashLength, dataLength);
			var data = new byte[dataLength];
			Xor(encoded, 0, dataMask, 0, data, 0, dataLength);
			data[0] = (byte)((data[0] << unusedBits & 255) >> unusedBits);
			int paddingLength = encodedLength - hashLength - saltLength - 2;
			if (data[paddingLength] != 1) {
				return false;
			}
			for (int i = 0; i < paddingLength; i++) {
				if (data[i] != 0) {
					return false;
				}
			}
			// The salt is the last saltLength bytes of data. The digest is recomputed from it and
			// compared with the one stored in the block.
			byte[] salt = mzwzo.saskp(data, dataLength - saltLength, saltLength);
			byte[] messageHash = hash;
			byte[] prefixed = mzwzo.jlrra(new byte[][] { new byte[8], messageHash, salt });
			byte[] digest = ComputeHash(prefixed);
			return mzwzo.cwjjs(encoded, dataLength, digest, 0, hashLength);
		}

		private void Xor(byte[] source, int sourceOffset, byte[] mask, int maskOffset, byte[] target, int targetOffset, int count) {
			for (int i = 0; i < count; i++) {
				target[targetOffset++] = (byte)(source[sourceOffset++] ^ mask[maskOffset++]);
			}
		}

		private byte[] ComputeHash(byte[] data) {
			return hashAlgorithm.ftxuz(data);
		}

		private void GetEncodedSizes(int keySize, out int encodedBits, out int encodedLength) {
			encodedBits = keySize - 1;
			encodedLength = (encodedBits + 7) / 8;
		}
	}

	/// <summary>
	/// Windows side of glcld. Static helpers convert a certificate's key-provider property to and
	/// from CspParameters, delete a key container, and acquire a certificate's private key as a
	/// ulbjz or aaeco. Instances get their CspParameters lazily through a delegate.
	/// </summary>
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	internal abstract class pnvzl : glcld {
		/// <summary>
		/// Flags for CryptAcquireCertificatePrivateKey: the silent flag is added when silent is
		/// requested, and the NCrypt flag on OS major version 6 or later.
		/// </summary>
		private const uint AcquireSilentFlag = 0x40;
		private const uint AcquireAllowNCryptKeyFlag = 0x10000;

		private readonly Func<System.Security.Cryptography.CspParameters> parametersProvider;

		protected pnvzl(Func<System.Security.Cryptography.CspParameters> provider) {
			parametersProvider = provider;
		}

		/// <summary>
		/// The provider is called each time and its result is copied. A result with no container
		/// name yields null.
		/// </summary>
		public override System.Security.Cryptography.CspParameters frxus() {
			System.Security.Cryptography.CspParameters parameters = parametersProvider();
			if (parameters.KeyContainerName == null) {
				return null;
			}
			return new System.Security.Cryptography.CspParameters(parameters.ProviderType, parameters.ProviderName, parameters.KeyContainerName) {
				KeyNumber = parameters.KeyNumber, Flags = parameters.Flags
			};
		}

		/// <summary>
		/// Reads certificate property 2 in two calls: the first, with a null buffer, returns the
		/// size, and the second fills an unmanaged buffer of that size, which is then read as an
		/// oadlc.ippll record. Either failure returns null or throws with the Win32 error,
		/// depending on throwOnError.
		/// </summary>
		public static System.Security.Cryptography.CspParameters xbfoq(vvfjp certificate, bool throwOnError) {
			nint context = certificate.vjkzz;
			int size = 0;
			if (oadlc.CertGetCertificateContextProperty(context, 2, IntPtr.Zero, out size) == 0) {
				if (throwOnError == false) {
					return null;
				}
				throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(38467), Marshal.GetLastWin32Error()));
			}
			using (HGlobalBuffer buffer = new HGlobalBuffer(size)) {
				int result = oadlc.CertGetCertificateContextProperty(context, 2, buffer.GetPointer(), out size);
				if (result == 0) {
					if (throwOnError == false) {
						return null;
					}
					throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(38467), Marshal.GetLastWin32Error()));
				}
				oadlc.ippll info = Marshal.PtrToStructure<oadlc.ippll>(buffer.GetPointer());
				var parameters = new System.Security.Cryptography.CspParameters();
				parameters.ProviderName = info.orzsm;
				parameters.KeyContainerName = info.yfvbg;
				parameters.ProviderType = info.vzrin;
				parameters.KeyNumber = info.pvpbu;
				// Results always request an existing key; bit 32 in the record's flags maps to the
				// machine key store.
				parameters.Flags = System.Security.Cryptography.CspProviderFlags.UseExistingKey;
				if ((info.mbvbp & 32) != 0) {
					parameters.Flags |= System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore;
				}
				return parameters;
			}
		}

		/// <summary>
		/// Provider type 0 goes through ulbjz, and only when ulbjz.mothi accepts the parameters.
		/// Other types call CryptAcquireContext with flags 80, plus 32 for the machine key store.
		/// </summary>
		public static void jawlp(System.Security.Cryptography.CspParameters parameters, bool throwOnError) {
			switch (parameters.ProviderType) {
				case 0:
					if (ulbjz.mothi(parameters)) {
						using (ulbjz key = ulbjz.brzrw(parameters, true, throwOnError)) {
							key.rwfdi(true, throwOnError);
						}
					}
					break;
				default:
					uint flags = 80;
					if ((parameters.Flags & System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore) != 0) {
						flags |= 32;
					}
					if (oadlc.CryptAcquireContext(out nint provider, parameters.KeyContainerName, parameters.ProviderName, parameters.ProviderType, flags) == 0) {
						int error = Marshal.GetLastWin32Error();
						// Error 0x80090016 returns quietly even when throwOnError is set; other
						// failures throw only when it is set.
						if (error == unchecked((int)0x80090016)) {
							return;
						}
						if (throwOnError) {
							throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(38508), error));
						}
					}
					break;
			}
		}

		/// <summary>
		/// On failure errorCode holds the Win32 error. With throwOnError false the method returns
		/// null; otherwise two specific codes get their own messages and all other codes a
		/// formatted one.
		/// </summary>
		public static pnvzl ysjxk(vvfjp certificate,
			bool silent, bool throwOnError, out int errorCode) {
			var source = new ParametersSource();
			source.Certificate = certificate;
			errorCode = 0;
			uint flags = 0;
			if (silent) {
				flags |= AcquireSilentFlag;
			}
			if (Environment.OSVersion.Version.Major >= 6) {
				flags |= AcquireAllowNCryptKeyFlag;
			}
			if (oadlc.CryptAcquireCertificatePrivateKey(source.Certificate.vjkzz, flags, IntPtr.Zero, out nint keyHandle, out int keySpec, out int callerFree) == 0) {
				errorCode = Marshal.GetLastWin32Error();
				if (throwOnError == false) {
					return null;
				}
				switch (errorCode) {
					case unchecked((int)0x80090022):
						throw new System.Security.Cryptography.CryptographicException(bg.ck(57849));
					case unchecked((int)0x8009200B):
						throw new System.Security.Cryptography.CryptographicException(bg.ck(38453));
					default:
						throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(38594), errorCode));
				}
			}
			// The delegate reads the certificate property only when invoked, with throwOnError
			// true. The result owns the handle when callerFree is nonzero. keySpec -1 selects
			// ulbjz; any other value selects aaeco, built with the certificate's data and keySpec.
			var provider = new Func<System.Security.Cryptography.CspParameters>(source.Load);
			bool ownsHandle = callerFree != 0;
			if (keySpec == -1) {
				return new ulbjz(keyHandle, IntPtr.Zero, provider, ownsHandle);
			}
			return new aaeco(keyHandle, provider, source.Certificate.voalp, source.Certificate.gbeoe(), keySpec, ownsHandle);
		}

		/// <summary>
		/// Inverse of xbfoq: writes the parameters as property 2, storing 32 in the record's flags
		/// only for the machine key store. Failure always throws.
		/// </summary>
		public static void swsic(vvfjp certificate, System.Security.Cryptography.CspParameters parameters) {
			var info = new oadlc.ippll();
			info.orzsm = parameters.ProviderName;
			info.yfvbg = parameters.KeyContainerName;
			info.vzrin = parameters.ProviderType;
			info.pvpbu = parameters.KeyNumber;
			info.mbvbp = (parameters.Flags & System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore) == 0 ? 0u : 32u;
			if (oadlc.CertSetCertificateContextProperty(certificate.vjkzz, 2, 0, ref info) == 0) {
				throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(38534), Marshal.GetLastWin32Error()));
			}
		}

		/// <summary>
		/// Holds the certificate so the delegate built in ysjxk can call xbfoq later.
		/// </summary>
		private sealed class ParametersSource {
			public vvfjp Certificate;

			public ParametersSource() {
			}

			internal System.Security.Cryptography.CspParameters Load() {
				return xbfoq(Certificate, true);
			}
		}
	}

	/// <summary>
	/// Copies a CspParameters' fields at construction. On Dispose or finalization it passes them to
	/// pnvzl.jawlp with throwOnError false, unless qsobk(false) was called. Dispose suppresses the
	/// finalizer, so that path does not run a second time.
	/// </summary>
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	internal class vyfjo : IDisposable {
		private readonly int providerType;
		private readonly string providerName;
		private readonly string containerName;
		private readonly int keyNumber;
		private readonly System.Security.Cryptography.CspProviderFlags flags;
		private bool deleteOnDispose;

		public vyfjo(System.Security.Cryptography.CspParameters parameters) {
			providerType = parameters.ProviderType;
			providerName = parameters.ProviderName;
			containerName = parameters.KeyContainerName;
			keyNumber = parameters.KeyNumber;
			flags = parameters.Flags;
			deleteOnDispose = true;
		}

		public void qsobk(bool delete) {
			deleteOnDispose = delete;
		}

		~vyfjo() {
			Release(false);
		}

		public void Dispose() {
			Release(true);
			GC.SuppressFinalize(this);
		}

		private void Release(bool disposing) {
			if (deleteOnDispose) {
				pnvzl.jawlp(new System.Security.Cryptography.CspParameters {
					ProviderType = providerType,
					ProviderName = providerName,
					KeyContainerName = containerName,
					KeyNumber = keyNumber,
					Flags = flags
				}, false);
			}
		}
	}

	/// <summary>
	/// egoam validates the given mode against ydwri.jauzs, then calls the inner transform with the
	/// mode fixed at construction, while rledk passes the caller's mode through. The visitor
	/// receives the id and the inner transform through oztwd.
	/// </summary>
	internal class hvhvh : xhzls {
		private xhzls inner;
		private readonly int tag;
		private readonly ydwri innerMode;

		public hvhvh(xhzls transform, int id, ydwri mode) {
			if (transform == null) {
				throw new ArgumentNullException(bg.ck(22852));
			}
			inner = transform;
			tag = id;
			innerMode = mode;
		}

		internal xhzls rakms {
			get { return inner; }
		}

		public int dwena {
			get { return tag; }
		}

		public void egoam(ydwri mode, bool isFinal, int count) {
			fcgca.jkthr(ydwri.jauzs, mode, isFinal);
			inner.egoam(innerMode, isFinal, count);
		}

		public xhzls rledk(ydwri mode, bool isFinal, int count) {
			return inner.rledk(mode, isFinal, count);
		}

		public void vszwr(byte[] buffer, int offset, int count) {
			inner.vszwr(buffer, offset, count);
		}

		public void qqtyr() {
			inner.qqtyr();
		}

		void xhzls.xshbp(qiytt visitor) {
			visitor.oztwd(tag, inner);
		}
	}

	/// <summary>
	/// Holds an inner transform without feeding it: vszwr and qqtyr do nothing, egoam accepts only
	/// final calls, and rledk hands the inner transform out once and throws on every later call.
	/// </summary>
	internal class wvjhr : xhzls {
		private readonly xhzls inner;
		private readonly int tag;
		private bool taken;

		public wvjhr(xhzls transform, int id) {
			if (transform == null) {
				throw new ArgumentNullException(bg.ck(22852));
			}
			inner = transform;
			tag = id;
		}

		public void egoam(ydwri mode, bool isFinal, int count) {
			if (isFinal == false) {
				throw new System.Security.Cryptography.CryptographicException(bg.ck(38738));
			}
			fcgca.jkthr(ydwri.jauzs, mode, isFinal);
		}

		public xhzls rledk(ydwri mode, bool isFinal, int count) {
			if (taken) {
				throw new System.Security.Cryptography.CryptographicException(bg.ck(38775));
			}
			xhzls result = inner;
			taken = true;
			return result;
		}

		public void vszwr(byte[] buffer, int offset, int count) {
		}

		public void qqtyr() {
		}

		void xhzls.xshbp(qiytt visitor) {
			visitor.zuqnq(tag, inner);
		}
	}

	/// <summary>
	/// Re-implements parts of xhzls over wvjhr. Writes go to the inner transform until egoam is
	/// called with isFinal true; after that they throw. Here egoam also accepts non-final calls.
	/// Interface rledk succeeds only after a final egoam and a final request, and then uses the
	/// base once-only hand-out. qqtyr and xshbp keep the base behavior.
	/// </summary>
	internal class bzeyc : wvjhr, xhzls {
		private readonly xhzls inner;
		private bool completed;

		public bzeyc(xhzls transform, int id) : base(transform, id) {
			inner = transform;
		}

		void xhzls.egoam(ydwri mode, bool isFinal, int count) {
			completed = isFinal;
			fcgca.jkthr(ydwri.jauzs, mode, true);
		}

		xhzls xhzls.rledk(ydwri mode, bool isFinal, int count) {
			if (completed && isFinal) {
				return rledk(mode, isFinal, count);
			}
			throw new System.Security.Cryptography.CryptographicException(bg.ck(38705));
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count) {
			if (completed) {
				throw new System.Security.Cryptography.CryptographicException(bg.ck(38705));
			}
			inner.vszwr(buffer, offset, count);
		}
	}
}
