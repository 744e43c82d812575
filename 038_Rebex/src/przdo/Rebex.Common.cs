/*
 * Parses Argon2 encoded hash strings into a parameter object plus salt and hash bytes, and formats
 * those three back into such a string. It also defines AES algorithm classes over gtcxf: a plain
 * one, a key-wrap one that drops the IV, and a GCM one that builds authenticated transforms. The
 * GCM class folds key, nonce, tag length, tag and associated data into an rwzlp and hands it to
 * jtoqc. jtoqc keeps nonce, tag and associated data as mutable state and passes them to the cipher
 * call on every block. It rents two pooled buffers in its constructor and returns them on dispose.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using przdo;
using Rebex;
using hcjgi = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;

namespace przdo
{
	/// <summary>
	/// Value object for Argon2 cost settings and variant; equality and hashing use all four fields,
	/// so two instances with the same settings match in hash-keyed collections.
	/// </summary>
	internal class xpnbz : IEquatable<xpnbz>
	{
		private int memorySize;
		private int iterations;
		private int parallelism;
		private xsdcj variant;

		public int vzkwy
		{
			get
			{
				return memorySize;
			}
			private set
			{
				memorySize = value;
			}
		}

		public int zltef
		{
			get
			{
				return iterations;
			}
			private set
			{
				iterations = value;
			}
		}

		public int rcdlt
		{
			get
			{
				return parallelism;
			}
			private set
			{
				parallelism = value;
			}
		}

		public xsdcj ctfph
		{
			get
			{
				return variant;
			}
			private set
			{
				variant = value;
			}
		}

		/// <summary>
		/// Yields the variant name with a leading '$'; any enum value other than the three listed
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public string cdyjd
		{
			get
			{
				switch (ctfph)
				{
					case xsdcj.crxou:
						return "$argon2d";
					case xsdcj.mjtpk:
						return "$argon2i";
					case xsdcj.ywxoq:
						return "$argon2id";
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public xpnbz(xsdcj variant, int memorySize, int iterations, int parallelism)
		{
			vzkwy = memorySize;
			zltef = iterations;
			rcdlt = parallelism;
			ctfph = variant;
		}

		/// <summary>
		/// Identity short-cuts to true, then all four fields must match; a null argument gives
		/// false.
		/// </summary>
		public bool Equals(xpnbz other)
		{
			if (other != null)
			{
				if (this == other)
				{
					return true;
				}
				if (vzkwy == other.vzkwy && zltef == other.zltef && rcdlt == other.rcdlt)
				{
					return ctfph == other.ctfph;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Requires the exact runtime type, so an instance of a derived type never equals an
		/// instance of this type.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (this != obj)
				{
					if (obj.GetType() == GetType())
					{
						return Equals((xpnbz)obj);
					}
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mixes the fields by repeated multiply-by-397 and XOR, so equal objects hash alike, as
		/// Equals needs.
		/// </summary>
		public override int GetHashCode()
		{
			return (((vzkwy * 397) ^ zltef) * 397 ^ rcdlt) * 397 ^ (int)ctfph;
		}

		public override string ToString()
		{
			return roihn.vqpak("${0} m={1},t={2},p={3}", new object[] { ctfph, zltef, rcdlt, vzkwy });
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Decodes the '$'-separated Argon2 form; every failure surfaces as ArgumentException with
	/// parameter name "encodedHash".
	/// </summary>
	internal static class hcwlv
	{
		private static class NumberParser
		{
			public static bool TryParse(string text, NumberStyles styles, CultureInfo culture, out int value)
			{
				return int.TryParse(text, styles, culture, out value);
			}
		}

		public const string bjyqd = "Invalid encoded hash format.";

		public const string awrbp = "Invalid encoded hash format. Unknown Argon2 variant: '{0}'";

		public const string gtban = "Invalid encoded hash format. Could not parse '{0}'. Found '{1}'.";

		public const string dveti = "Invalid encoded hash format. The Argon2 version '{0}' is not supported.";

		public const string ekpoe = "Invalid encoded hash format. Invalid number of argon parameters. Expected 'm=<number>,t=<number>,p=<number>'. Found {0}.";

		public static readonly char[] qpvep;

		private const int PaddingMask = 3;

		private const int Base64BlockSize = 4;

		public const char hfmcq = ',';

		public const string ittuy = "v=";

		public const string nauei = "m=";

		public const string tdtmg = "t=";

		public const string aiaev = "p=";

		public const int lojic = 4;

		public const int qshyc = 3;

		public const int lpayi = 5;

		public const int aobih = 0;

		public const int wwehi = 1;

		public const int mddzd = 1;

		public const int zzjkr = 0;

		public const int upaaj = 1;

		public const int gatuy = 2;

		public const int frxxg = 2;

		public const int myexm = 3;

		public const string brpov = "argon2d";

		public const string jqgma = "argon2i";

		public const string efwfa = "argon2id";

		static hcwlv()
		{
			qpvep = new char[1] { '$' };
		}

		/// <summary>
		/// Expects variant, optional version, parameters, salt and hash; the salt and hash are
		/// unpadded Base64 and come back through the out parameters.
		/// </summary>
		public static xpnbz enthj(string encodedHash, out byte[] salt, out byte[] hash)
		{
			if (!string.IsNullOrEmpty(encodedHash))
			{
				// RemoveEmptyEntries drops the empty piece before the leading '$', so
				// "$argon2id$v=19$m=...$salt$hash" yields five parts.
				string[] parts = encodedHash.Split(qpvep, StringSplitOptions.RemoveEmptyEntries);
				int partCount = parts.Length;
				int minPartCount = 4;
				if (partCount >= minPartCount)
				{
					// After the split, parts[0] never begins with '$', so ParseVariant compares
					// against the bare "argon2..." names.
					xsdcj variant = ParseVariant(parts[0]);
					int parametersIndex = 1;
					int saltIndex = 2;
					int hashIndex = 3;
					// Exactly five parts means a version segment is present; it is validated and
					// every later index shifts by one.
					if (parts.Length == 5)
					{
						ParseVersion(parts[1]);
						parametersIndex++;
						saltIndex++;
						hashIndex++;
					}
					xpnbz result = ParseParameters(parts[parametersIndex], variant);
					string saltText = parts[saltIndex];
					string hashText = parts[hashIndex];
					int saltLength = saltText.Length;
					int saltMask = 3;
					// Restores the '=' padding that Convert.FromBase64String needs: a 22-character
					// salt has 22 & 3 = 2, so two '=' are appended to make 24.
					string paddedSalt = ((saltLength & saltMask) > 0) ? (saltText + new string('=', 4 - (saltText.Length & 3))) : saltText;
					int hashLength = hashText.Length;
					int hashMask = 3;
					string paddedHash = ((hashLength & hashMask) > 0) ? (hashText + new string('=', 4 - (hashText.Length & 3))) : hashText;
					salt = Convert.FromBase64String(paddedSalt);
					hash = Convert.FromBase64String(paddedHash);
					return result;
				}
				throw new ArgumentException("Invalid encoded hash format.", "encodedHash");
			}
			throw new ArgumentException("Invalid encoded hash format.", "encodedHash");
		}

		/// <summary>
		/// The segment must split into exactly three comma-separated values, in the fixed order m,
		/// t, p; any other count throws before any value is parsed.
		/// </summary>
		private static xpnbz ParseParameters(string text, xsdcj variant)
		{
			string[] values = text.Split(',');
			if (values.Length != 3)
			{
				throw new ArgumentException(roihn.ihwnc("Invalid encoded hash format. Invalid number of argon parameters. Expected 'm=<number>,t=<number>,p=<number>'. Found {0}.", text), "encodedHash");
			}
			int memorySize = ParseValue(values[0], "m=");
			int iterations = ParseValue(values[1], "t=");
			int parallelism = ParseValue(values[2], "p=");
			return new xpnbz(variant, memorySize, iterations, parallelism);
		}

		/// <summary>
		/// Only version 19 is accepted; any other number, or a segment not starting with "v=",
		/// throws.
		/// </summary>
		private static uint ParseVersion(string text)
		{
			uint version = (uint)ParseValue(text, "v=");
			uint supportedVersion = 19u;
			if (version != supportedVersion)
			{
				throw new ArgumentException(roihn.ihwnc("Invalid encoded hash format. The Argon2 version '{0}' is not supported.", (object)version), "encodedHash");
			}
			return version;
		}

		/// <summary>
		/// NumberStyles.None admits digits only, so signs, spaces or values beyond int.MaxValue
		/// make TryParse fail and the method throw.
		/// </summary>
		private static int ParseValue(string text, string prefix)
		{
			if (!string.IsNullOrEmpty(text) && text.StartsWith(prefix) && NumberParser.TryParse(text.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out var value))
			{
				return value;
			}
			throw new ArgumentException(roihn.ozcij("Invalid encoded hash format. Could not parse '{0}'. Found '{1}'.", prefix, text), "encodedHash");
		}

		private static xsdcj ParseVariant(string text)
		{
			if (text == "argon2i")
			{
				return xsdcj.mjtpk;
			}
			if (text == "argon2d")
			{
				return xsdcj.crxou;
			}
			if (text == "argon2id")
			{
				return xsdcj.ywxoq;
			}
			throw new ArgumentException(roihn.ihwnc("Invalid encoded hash format. Unknown Argon2 variant: '{0}'", text), "encodedHash");
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Builds the encoded form that hcwlv.enthj reads back; the version field is always written as
	/// 19.
	/// </summary>
	internal static class dxnwi
	{
		public const string gdmtf = "${0}$v=19$m={1},t={2},p={3}${4}${5}";

		private static readonly char[] PaddingChars;

		static dxnwi()
		{
			PaddingChars = new char[1] { '=' };
		}

		/// <summary>
		/// Base64 '=' padding is trimmed from both salt and hash, the inverse of the padding
		/// restored during parsing.
		/// </summary>
		public static string hgkmf(Span<byte> salt, xpnbz parameters, Span<byte> hash)
		{
			string hashText = Convert.ToBase64String((ReadOnlySpan<byte>)hash, Base64FormattingOptions.None).Trim(PaddingChars);
			string saltText = Convert.ToBase64String((ReadOnlySpan<byte>)salt, Base64FormattingOptions.None).Trim(PaddingChars);
			return roihn.vqpak("${0}$v=19$m={1},t={2},p={3}${4}${5}", new object[] { parameters.cdyjd, parameters.vzkwy, parameters.zltef, parameters.rcdlt, saltText, hashText });
		}
	}
}

namespace przdo
{
	internal class zkczj : gtcxf
	{
		internal zkczj() : base(hcjgi.Aes, "AES")
		{
		}

		internal zkczj(mloxn configuration) : base(configuration)
		{
		}
	}
}

namespace przdo
{
	/// <summary>
	/// AES algorithm registered under the name "AESWRAP".
	/// </summary>
	internal class bvmba : gtcxf
	{
		internal bvmba() : base(hcjgi.Aes, "AESWRAP")
		{
		}

		internal bvmba(mloxn configuration) : base(configuration)
		{
		}

		/// <summary>
		/// Discards the caller's IV and always passes null to the base transform factory.
		/// </summary>
		internal override ICryptoTransform mydcv(jnmgf mode, byte[] key, byte[] iv)
		{
			return base.mydcv(mode, key, null);
		}
	}
}

namespace przdo
{
	/// <summary>
	/// AES-GCM algorithm: holds an optional fixed tag, a tag length and associated data, and feeds
	/// them to every transform it creates.
	/// </summary>
	internal class fvplq : gtcxf, ddrdj
	{
		public const string cvzdf = "AesGcmBCryptAlgorithm - Nonce (IV) should have size 12 bytes.";

		private int tagSize;

		private byte[] authTag;

		private byte[] authData;

		public virtual byte[] athbk
		{
			get
			{
				return authTag;
			}
			set
			{
				authTag = value;
			}
		}

		/// <summary>
		/// Accepts 1 to 16 inclusive; Initialize sets 16, so the default tag length is the largest
		/// allowed.
		/// </summary>
		public virtual int owfgs
		{
			get
			{
				return tagSize;
			}
			set
			{
				if (value > 0 && value <= 16)
				{
					tagSize = value;
					return;
				}
				throw new ArgumentOutOfRangeException("MacBitLength");
			}
		}

		public virtual byte[] hjfku
		{
			get
			{
				return authData;
			}
			set
			{
				authData = value;
			}
		}

		public fvplq() : base(mloxn.hwvse(hcjgi.Aes, "AES-GCM"))
		{
			Initialize();
		}

		public fvplq(mloxn configuration) : base(configuration)
		{
			Initialize();
		}

		public virtual aqyfw whwoo(byte[] key, dkgag options)
		{
			return CreateTransform<aqyfw>(jnmgf.gmrtt, key, options);
		}

		public virtual gljbb hocpz(byte[] key, dkgag options)
		{
			return CreateTransform<gljbb>(jnmgf.lfgzw, key, options);
		}

		public poick zhced(byte[] key, dkgag options)
		{
			return CreateTransform<poick>(jnmgf.gmrtt, key, options);
		}

		public rletj uhhbt(byte[] key, dkgag options)
		{
			return CreateTransform<rletj>(jnmgf.lfgzw, key, options);
		}

		public override void ipgva()
		{
			cpchi = kfgyx.kenja(12);
		}

		/// <summary>
		/// A null IV passes validation; a non-null one must be exactly 12 bytes.
		/// </summary>
		protected override bool wmcgz(byte[] iv)
		{
			if (iv != null)
			{
				return iv.Length == 12;
			}
			return true;
		}

		/// <summary>
		/// An explicitly set tag wins; otherwise GetAuthTag decides from the mode, and the current
		/// tag length and associated data are passed along.
		/// </summary>
		internal override ICryptoTransform mydcv(jnmgf mode, byte[] key, byte[] iv)
		{
			byte[] tag = athbk;
			if (tag == null)
			{
				tag = GetAuthTag(mode);
			}
			return CreateCipherTransform(mode, key, iv, owfgs, tag, hjfku);
		}

		/// <summary>
		/// With no stored tag, any mode other than lfgzw gets a 16-byte value from kfgyx.qdedi,
		/// while lfgzw gets null.
		/// </summary>
		private byte[] GetAuthTag(jnmgf mode)
		{
			byte[] tag = athbk;
			if (tag == null)
			{
				if (mode != jnmgf.lfgzw)
				{
					return kfgyx.qdedi(16);
				}
				return athbk;
			}
			return athbk;
		}

		private void Initialize()
		{
			athbk = null;
			owfgs = 16;
		}

		/// <summary>
		/// Null key throws; the key length goes through the kfgyx.pppdm check, and these transforms
		/// start with no IV, tag or associated data.
		/// </summary>
		private TGcmTransform CreateTransform<TGcmTransform>(jnmgf mode, byte[] key, dkgag options) where TGcmTransform : class
		{
			if (key != null)
			{
				kfgyx.pppdm(vgszy.qsnll(key.Length));
				// The `as` cast yields null if the created transform does not implement
				// TGcmTransform; jtoqc implements all four requested interfaces.
				return CreateCipherTransform(mode, key, null, options.hfwai, null, null) as TGcmTransform;
			}
			throw new ArgumentNullException("key");
		}

		/// <summary>
		/// gmrtt selects the bzuxr cipher operation and every other mode selects jmmjf.
		/// </summary>
		private lqljj CreateCipherTransform(jnmgf mode, byte[] key, byte[] iv, int tagLength, byte[] tag, byte[] additionalData)
		{
			rwzlp gcmConfiguration = new rwzlp(new wycqp(kfgyx.hrqox, mode, key, key.Length, iv, 16), tag, tagLength, additionalData);
			if (mode == jnmgf.gmrtt)
			{
				return new jtoqc<ubmwx.bzuxr>(gcmConfiguration);
			}
			return new jtoqc<ubmwx.jmmjf>(gcmConfiguration);
		}
	}
}

namespace przdo
{
	/// <summary>
	/// GCM transform that passes input, output, nonce, tag, associated data and a MAC context
	/// buffer to T0's cipher call; a non-final call sets the chaining flag so later blocks continue
	/// the same operation.
	/// </summary>
	internal class jtoqc<T0> : lqljj, aqyfw, znuko, IDisposable, gljbb, poick, rletj where T0 : struct, ubmwx.gmbmh
	{
		private const string NotCompletedMessage = "Crypto transformation is not completed.";

		private const string InvalidAuthTagSizeMessage = "Unexpected size of the AuthTag.";

		private readonly int tagLength;

		private ArrayView<byte> authData;

		private ArrayView<byte> authTag;

		private readonly int maxTagSize;

		private byte[] ivBuffer;

		private bool isTransforming;

		private byte[] macContext;

		public int abydh => maxTagSize;

		public ArrayView<byte> wuubl
		{
			get
			{
				return authTag;
			}
			private set
			{
				authTag = value;
			}
		}

		public ArrayView<byte> uehra
		{
			get
			{
				return authData;
			}
			private set
			{
				authData = value;
			}
		}

		/// <summary>
		/// Null config throws; the tag is fixed up before associated data is read, and both pooled
		/// buffers are rented here and owned until disposal.
		/// </summary>
		public jtoqc(rwzlp config) : base(config)
		{
			if (config != null)
			{
				maxTagSize = 16;
				tagLength = config.muntt;
				authTag = ((config.gmizb != null) ? ((ArrayView<byte>)config.gmizb) : ArrayView<byte>.Empty);
				EnsureAuthTag();
				authData = ((config.lmtyk != null) ? ((ArrayView<byte>)config.lmtyk) : ArrayView<byte>.Empty);
				// ArrayPool may return arrays longer than requested; CallCipher passes
				// macContext.Length, the rented length, as the context size.
				macContext = ArrayPool<byte>.Shared.Rent(maxTagSize);
				ivBuffer = ArrayPool<byte>.Shared.Rent(base.InputBlockSize);
				bxrwi();
				return;
			}
			throw new ArgumentNullException("config");
		}

		/// <summary>
		/// The slice becomes the tag only when 1 to 16 bytes long; otherwise ArgumentException is
		/// thrown and the previous tag stays.
		/// </summary>
		public void rfqde(byte[] buffer, int offset, int count)
		{
			xrpcj.olpeo(buffer, offset, count);
			ArrayView<byte> tag = ArrayViewArrayExtensions.Slice(buffer, offset, count);
			if (IsValidTagSize(tag))
			{
				wuubl = tag;
				return;
			}
			throw new ArgumentException("Unexpected size of the AuthTag.", "context");
		}

		/// <summary>
		/// Null throws ArgumentNullException; any length other than 12 throws ArgumentException.
		/// </summary>
		public void oelcv(byte[] iv)
		{
			if (iv != null)
			{
				if (iv.Length == 12)
				{
					iqphd = iv;
					return;
				}
				throw new ArgumentException("AesGcmBCryptAlgorithm - Nonce (IV) should have size 12 bytes.", "iv");
			}
			throw new ArgumentNullException("iv");
		}

		public void nlavh(byte[] data)
		{
			uehra = data;
		}

		/// <summary>
		/// Final transform; the finally block clears the in-progress flag even when the cipher call
		/// throws.
		/// </summary>
		public int eajgy(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (outputBuffer == null)
			{
				throw new ArgumentNullException("outputBuffer");
			}
			try
			{
				return TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, isFinal: true);
			}
			finally
			{
				bxrwi();
			}
		}

		/// <summary>
		/// Same path as myizh: replaces the stored tag, associated data and nonce, so later calls
		/// on this instance reuse these values.
		/// </summary>
		public int pzbcp(ArrayView<byte> input, ArrayView<byte> output, ArrayView<byte> nonce, ArrayView<byte> tag, ArrayView<byte> additionalData)
		{
			return RunTransform(input, output, nonce, tag, additionalData);
		}

		public int myizh(ArrayView<byte> input, ArrayView<byte> output, ArrayView<byte> nonce, ArrayView<byte> tag, ArrayView<byte> additionalData)
		{
			return RunTransform(input, output, nonce, tag, additionalData);
		}

		/// <summary>
		/// Copies at most tagLength bytes and no more than fits: buffer length 20, offset 8 and
		/// tagLength 16 give min(12, 16) = 12.
		/// </summary>
		public int xjnqd(byte[] buffer, int bufferOffset)
		{
			if (buffer != null)
			{
				if (bufferOffset >= 0)
				{
					int count = Math.Min(buffer.Length - bufferOffset, tagLength);
					wuubl.CopyTo(ArrayViewArrayExtensions.Slice(buffer, bufferOffset, count));
					return count;
				}
				throw new ArgumentOutOfRangeException("bufferOffset");
			}
			throw new ArgumentNullException("buffer");
		}

		protected override int fjugz(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			return TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, isFinal: false);
		}

		/// <summary>
		/// Output is sized to inputCount, since each transform writes back the same number of bytes
		/// it reads.
		/// </summary>
		protected override byte[] tezcx(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] output = new byte[inputCount];
			eajgy(inputBuffer, inputOffset, inputCount, output, 0);
			return output;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected void bxrwi()
		{
			isTransforming = false;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected void nwicc()
		{
			isTransforming = true;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected bool aebea()
		{
			return isTransforming;
		}

		/// <summary>
		/// The compare-exchange lets only the caller that swaps in null return each array, so
		/// disposing twice never returns a buffer to the pool twice.
		/// </summary>
		protected override void uxfff(bool disposing)
		{
			if (disposing)
			{
				byte[] buffer = ivBuffer;
				if (buffer != null && (buffer = Interlocked.CompareExchange(ref ivBuffer, null, buffer)) != null)
				{
					huafr.gqsin(bijxv.jlcli(buffer));
					ArrayPool<byte>.Shared.Return(buffer);
				}
				byte[] context = macContext;
				if (context != null && (context = Interlocked.CompareExchange(ref macContext, null, context)) != null)
				{
					huafr.gqsin(bijxv.jlcli(context));
					ArrayPool<byte>.Shared.Return(context);
				}
			}
			base.uxfff(disposing);
		}

		/// <summary>
		/// Unlike eajgy, an exception from TransformBlock skips the flag reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int RunTransform(ArrayView<byte> input, ArrayView<byte> output, ArrayView<byte> nonce, ArrayView<byte> tag, ArrayView<byte> additionalData)
		{
			byte[] nonceBytes = nonce.CoalesceToArray();
			wuubl = tag;
			uehra = additionalData;
			iqphd = nonceBytes;
			int result = TransformBlock(input.Array, input.Offset, input.Count, output.Array, output.Offset, isFinal: true);
			bxrwi();
			return result;
		}

		/// <summary>
		/// odaqf may hand back a view on another array; when it does, the result is copied into
		/// outputBuffer at outputOffset.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset, bool isFinal)
		{
			ArrayView<byte> input = ArrayViewArrayExtensions.Slice(inputBuffer, inputOffset, inputCount);
			ArrayView<byte> output = odaqf(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			byte[] outputArray = output.Array;
			int result = CallCipher(input, output, isFinal);
			if (outputArray != outputBuffer)
			{
				Array.Copy(outputArray, 0, outputBuffer, outputOffset, inputCount);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private int CallCipher(ArrayView<byte> input, ArrayView<byte> output, bool isFinal)
		{
			nwicc();
			int bytesWritten = 0;
			mxuft inputPin = (mxuft)input;
			mxuft outputPin = (mxuft)output;
			mxuft noncePin = new mxuft(iqphd);
			mxuft authTagPin = (mxuft)authTag;
			mxuft authDataPin = (mxuft)authData;
			mxuft macContextPin = new mxuft(macContext);
			try
			{
				// opivh is 0 for the final block and 1 otherwise; the nonce, tag, associated data
				// and MAC context handles come from the mxuft wrappers released in the finally
				// block.
				ubmwx.esgap authInfo = new ubmwx.esgap
				{
					hflra = ubmwx.esgap.lkbvu,
					exfyt = 1u,
					pdcov = noncePin.ohifs(),
					xuhjz = iqphd.Length,
					salou = authDataPin.ohifs(),
					hmwbi = authData.Count,
					ximoo = authTagPin.ohifs(),
					melnv = authTag.Count,
					tcgqu = macContextPin.ohifs(),
					aiyvp = macContext.Length,
					opivh = (isFinal ? 0u : 1u)
				};
				T0 cipher = default(T0);
				// ubmwx.hwjqn receives the status from afhdv, and ivBuffer carries state between
				// calls on this instance.
				ubmwx.hwjqn(cipher.afhdv(yuebj, inputPin.ohifs(), input.Count, ref authInfo, ivBuffer, base.InputBlockSize, outputPin.ohifs(), output.Count, out bytesWritten, 0u));
			}
			finally
			{
				inputPin.djyfg();
				outputPin.djyfg();
				noncePin.djyfg();
				authTagPin.djyfg();
				authDataPin.djyfg();
				macContextPin.djyfg();
			}
			return bytesWritten;
		}

		/// <summary>
		/// Outside mode lfgzw, a missing or oversized tag is replaced by a new zeroed array of
		/// tagLength bytes for the cipher to fill.
		/// </summary>
		private void EnsureAuthTag()
		{
			if (vcqdo != jnmgf.lfgzw && !IsValidTagSize(authTag))
			{
				authTag = new byte[tagLength];
			}
		}

		/// <summary>
		/// A tag counts as valid when its length is 1 through 16 (abydh); an empty view fails.
		/// </summary>
		private bool IsValidTagSize(ArrayView<byte> tag)
		{
			if (tag.Length > 0)
			{
				return tag.Length <= abydh;
			}
			return false;
		}

		/// <summary>
		/// Marked Conditional("DEBUG"), so calls to it are removed from builds without that symbol.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("DEBUG")]
		private void AssertNotTransforming()
		{
			if (aebea())
			{
				throw new InvalidOperationException("Crypto transformation is not completed.");
			}
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Bundles the base cipher settings with GCM tag length, optional tag and associated data.
	/// </summary>
	internal class rwzlp
	{
		private wycqp cipherConfig;

		private int tagSize;

		private byte[] tag;

		private byte[] additionalData;

		public wycqp qacof
		{
			get
			{
				return cipherConfig;
			}
			private set
			{
				cipherConfig = value;
			}
		}

		public int muntt
		{
			get
			{
				return tagSize;
			}
			private set
			{
				tagSize = value;
			}
		}

		public byte[] gmizb
		{
			get
			{
				return tag;
			}
			private set
			{
				tag = value;
			}
		}

		public byte[] lmtyk
		{
			get
			{
				return additionalData;
			}
			private set
			{
				additionalData = value;
			}
		}

		/// <summary>
		/// Null configuration throws; a null tag stays null, while null associated data becomes an
		/// empty array.
		/// </summary>
		public rwzlp(wycqp cipherConfiguration, byte[] authTag, int tagLength, byte[] authData)
		{
			if (cipherConfiguration != null)
			{
				qacof = cipherConfiguration;
				muntt = tagLength;
				gmizb = ((authTag != null) ? mzwzo.wojkx(authTag) : null);
				lmtyk = ((authData != null) ? mzwzo.wojkx(authData) : new byte[0]);
				return;
			}
			throw new ArgumentNullException("cipherConfiguration");
		}

		/// <summary>
		/// Lets an rwzlp be passed where wycqp is expected; a null rwzlp throws
		/// NullReferenceException here.
		/// </summary>
		public static implicit operator wycqp(rwzlp aesGcm)
		{
			return aesGcm.qacof;
		}
	}
}
