using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;

using crypt32 = oflwg.coxuk;
using alghelpers = oflwg.vrtkw;

namespace oflwg
{
	/// <summary>
	/// Describes a symmetric cipher algorithm. The context of this algorithm
	/// includes a key size, block size, chaining mode etc.
	/// This class is immutable.
	/// </summary>
	internal class SymmetricCipher
	{
		/// <summary> Gets the chaining mode of this algorithm instance.
		/// <see langword="null" /> means the chaining mode is not one of <see cref="CipherMode" /> values.
		/// </summary>
		public CipherMode? ChainingMode { get; private set; }

		/// <summary> Gets legal key sizes for this encryption algorithm.</summary>
		public KeySizes[] LegalKeySizes { get; private set; }

		/// <summary> Gets the block size of this algorithm (in bytes). </summary>
		public int BlockSize { get; private set; }

		/// <summary> Gets legal block sizes of this algorithm (in bytes). </summary>
		public KeySizes[] LegalBlockSizes { get; private set; }

		internal fdgoy AlgName { get; private set; }

		private static readonly Dictionary<string, SymmetricCipher> algorithms_;

		// Delegate that creates cipher objects
		private readonly Func<SymmetricCipher, wtwjx> creator_;
		// name of chaining mode
		private readonly string chainMode_;
		// information about allowed key sizes (in bits)
		private List<int> legalKeySizes_;

		public const string KeyLengthIsInvalidFormat =
			"{0} - Invalid key length: {1} bits.";

		static SymmetricCipher()
		{
			// Skipping leaves algorithms_ null, so every lookup must first test
			// CryptoHelper.qmyfe, as GetAlgorithm does, or it would fault on the null map.
			if (!CryptoHelper.qmyfe) return;
			var map = new Dictionary<string, SymmetricCipher>();

			// Keys are the algorithm name joined to the mode text, so these lookups match only if
			// callers pass the same mode text, e.g. CipherMode.CBC.ToString() gives "CBC".
			map.Add(MakeKey(fdgoy.cjecf, CipherMode.CBC.ToString()),
				new SymmetricCipher(fdgoy.cjecf, CipherMode.CBC, alg => new pussv(alg)));
			map.Add(MakeKey(fdgoy.cjecf, CipherMode.ECB.ToString()),
				new SymmetricCipher(fdgoy.cjecf, CipherMode.ECB, alg => new zoowi(alg)));
			// GCM has no CipherMode value, so it is registered by its string mode name and its
			// ChainingMode stays null.
			map.Add(MakeKey(fdgoy.cjecf, "ChainingModeGCM"),
				new SymmetricCipher(fdgoy.cjecf, "ChainingModeGCM", alg => new rcynu(alg)));

			algorithms_ = map;
		}

		/// <summary> Initializes a new instance of the class
		/// <see cref="SymmetricCipher" /> that encapsulates the chaining mode.
		/// </summary>
		/// <param name="algName">Name of the encryption algorithm.</param>
		/// <param name="chainMode">Name of the chaining mode.</param>
		/// <param name="creator">Delegate that creates cipher objects.</param>
		/// <exception cref="ArgumentNullException">
		/// A <c>null</c> reference is passed to a method that does not accept it as a valid argument.
		/// </exception>
		internal SymmetricCipher(fdgoy algName, string chainMode, Func<SymmetricCipher, wtwjx> creator)
		{
			if (algName == null) throw new ArgumentNullException(nameof(algName));
			if (string.IsNullOrEmpty(chainMode)) throw new ArgumentException(nameof(chainMode));
			if (creator == null) throw new ArgumentNullException(nameof(creator));

			creator_ = creator;
			chainMode_ = chainMode;
			AlgName = algName;

			// The string-mode constructor leaves this null; the CipherMode overload sets it after
			// this body runs.
			ChainingMode = null;
			// Each of these opens a native provider with the chaining mode set, so constructing a
			// cipher needs CNG and can fail with its error.
			InitializeKeySizes();
			InitializeBlockSize();
		}


		/// <summary> Initializes a new instance of the class 
		/// <see cref="SymmetricCipher" /> that encapsulates the key size, block size
		/// and chaining mode.
		/// </summary>
		/// <param name="algName">Name of the encryption algorithm.</param>
		/// <param name="mode">The mode of this algorithm.</param>
		/// <param name="creator">Delegate that creates cipher objects.</param>
		internal SymmetricCipher(fdgoy algName, CipherMode mode, Func<SymmetricCipher, wtwjx> creator)
			: this(algName, alghelpers.bgael(mode), creator)
		{
			// Set after the chained constructor, which has already reset it to null.
			ChainingMode = mode;
		}

		/// <summary> Returns an instance of the class <see cref="SymmetricCipher" />.
		/// </summary>
		/// <param name="algName">Name of an encryption algorithm.</param>
		/// <param name="chainMode">Name of a supported chaining mode.</param>
		/// <returns>An instance of the class <see cref="SymmetricCipher" />. </returns>
		public static SymmetricCipher FromName(string algName, CipherMode chainMode)
		{
			var encAlgName = new fdgoy(algName);
			return GetAlgorithm(encAlgName, chainMode.ToString());
		}

		/// <summary> Returns an instance of the class <see cref="SymmetricCipher" />.
		/// </summary>
		/// <param name="algName">Name of an encryption algorithm.</param>
		/// <param name="chainMode">A string that represents a supported chaining mode.</param>
		/// <returns>An instance of the class <see cref="SymmetricCipher" />. </returns>
		public static SymmetricCipher FromName(string algName, string chainMode)
		{
			var encAlgName = new fdgoy(algName);
			return GetAlgorithm(encAlgName, chainMode);
		}


		/// <summary> Creates and returns a new instance of controller class.
		/// </summary>
		/// <returns>A new instance of controller.</returns>
		public virtual wtwjx CreateController()
		{
			return creator_(this);
		}

		/// <summary>
		/// Generates random bytes suitable for use as a key for this algorithm.
		/// </summary>
		/// <param name="keySizeInBytes">Length of key in bytes.</param>
		/// <returns>A new sequence of random bytes. The length of the sequence
		/// corresponds to the <paramref name="keySizeInBytes" /> parameter.
		/// </returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Length of key is out of range.
		/// </exception>
		public byte[] GenerateKey(int keySizeInBytes)
		{
			// Zero and negative sizes are rejected here; GenerateKeyUnchecked passes any value
			// straight through.
			if (keySizeInBytes <= 0)
				throw new ArgumentOutOfRangeException(nameof(keySizeInBytes));
			return GenerateRandomBytes(keySizeInBytes);
		}

		/// <summary>
		/// Generates random bytes suitable for use as an initialization vector for this algorithm.
		/// </summary>
		/// <returns>A new sequence of random bytes. The length of the sequence
		/// corresponds to the value of the <see cref="BlockSize" /> property.</returns>
		public byte[] GenerateIV()
		{
			return GenerateRandomBytes(BlockSize);
		}

		/// <summary>
		/// Checks if the specified key size is valid for this algorithm,
		/// if not, throws the <see cref="CryptographicException"/>.
		/// </summary>
		/// <param name="keySizeInBits">Key size to check.</param>
		/// <exception cref="CryptographicException">
		/// Throws the exception when key size is not valid.
		/// </exception>
		public void CheckKeySize(int keySizeInBits)
		{
			if (!IsValidKeySize(keySizeInBits))
			{
				var msg = gqkfj.xoovs(KeyLengthIsInvalidFormat,
					new object[] { AlgName.yqvan, keySizeInBits });
				throw new CryptographicException(msg);
			}
		}

		/// <summary> Determines if the key size is valid for this algorithm.
		/// </summary>
		/// <param name="keySizeInBits">Key size to check.</param>
		/// <returns>Returns <see langword="true" /> if key size is valid.</returns>
		public bool IsValidKeySize(int keySizeInBits)
		{
			// BinarySearch needs the list sorted, which InitializeKeySizes does; a negative result
			// means the size is absent.
			int ndx = legalKeySizes_.BinarySearch(keySizeInBits);
			return ndx > -1;
		}

		/// <summary>
		/// Returns value of the smallest key size.
		/// </summary>
		/// <returns>Size of the smallest key.</returns>
		public int GetMinKeySize()
		{
			// Throws if the provider reported no key sizes, since the list is then empty.
			return legalKeySizes_[0];
		}

		/// <summary>
		/// Generates random bytes suitable for use as a key for this algorithm
		/// without checking the requested length.
		/// </summary>
		/// <param name="keySizeInBytes">Length of key in bytes.</param>
		/// <returns>A new sequence of random bytes. The length of the sequence
		/// is equal to <paramref name="keySizeInBytes" />.</returns>
		public byte[] GenerateKeyUnchecked(int keySizeInBytes)
		{
			return GenerateRandomBytes(keySizeInBytes);
		}

		/// <summary>
		/// Generates random bytes.
		/// </summary>
		/// <param name="numOfBytes">Number of bytes.</param>
		/// <returns>A new sequence of random bytes. The length of the sequence
		/// is equal to <paramref name="numOfBytes" />.</returns>
		public byte[] GenerateRandomBytes(int numOfBytes)
		{
			return CryptoHelper.GetRandomBytes(numOfBytes);
		}

		internal static SymmetricCipher GetAlgorithm(fdgoy algName, CipherMode mode)
		{
			return GetAlgorithm(algName, mode.ToString());
		}

		internal static SymmetricCipher GetAlgorithm(fdgoy algName, string chainMode)
		{
			if (algName == null) throw new ArgumentNullException(nameof(algName));

			// Returns null rather than throwing when the helper is off, so callers must handle
			// null.
			if (!CryptoHelper.qmyfe) return null;

			string key = MakeKey(algName, chainMode);
			SymmetricCipher alg;
			// An unknown pair leaves alg null, so null is returned rather than an exception.
			algorithms_.TryGetValue(key, out alg);

			return alg;
		}

		internal lwnkd OpenAlgorithm()
		{
			var algAux = new lwnkd(AlgName);
			// The property value is UTF-16, the encoding the native string property expects.
			var mbuf = Encoding.Unicode.GetBytes(chainMode_);
			uint error = crypt32.BCryptSetProperty(algAux, "ChainingMode", mbuf, mbuf.Length, 0);
			// Throws on a failing status; the handle created above is then not disposed here.
			crypt32.hdneh(error);
			return algAux;
		}

		/// <summary>
		/// Makes an identifier of algorithm by combination of specified
		/// encryption algorithm name and chaining mode.
		/// </summary>
		/// <param name="encAlgName">Name of the encryption algorithm.</param>
		/// <param name="chainMode">Name of the chaining mode.</param>
		/// <returns>An identifier of algorithm.</returns>
		private static string MakeKey(fdgoy encAlgName, string chainMode)
		{
			string result = encAlgName.yqvan + chainMode;
			return result;
		}

		private void InitializeBlockSize()
		{
			using (var algAux = OpenAlgorithm())
				BlockSize = alghelpers.zqbqy("BlockLength", algAux);

			// A block cipher has a single block size, so min and max are equal with zero skip.
			LegalBlockSizes = new[] { new KeySizes(BlockSize, BlockSize, 0) };
		}

		private void InitializeKeySizes()
		{
			LegalKeySizes = GetLegalKeySizes();
			legalKeySizes_ = LegalKeySizes.GetAllSizes().ToList();
			// Sorting is needed for the BinarySearch in IsValidKeySize and for GetMinKeySize to
			// read index 0.
			legalKeySizes_.Sort();
		}

		private KeySizes[] GetLegalKeySizes()
		{
			using (var algAux = OpenAlgorithm())
				return alghelpers.zsujl(algAux);
		}
	}
}
