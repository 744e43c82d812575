using Rebex.Security.Cryptography;

namespace rnvax {
	/// <summary>
	/// Holds an asymmetric key algorithm, a key value and a key size.
	/// </summary>
	internal class PrivateKeyInfo {
		private AsymmetricKeyAlgorithmId algorithm;
		private string keyValue;
		private int? keySize;

		/// <summary>
		/// Initializes a new instance of the <see cref="PrivateKeyInfo" /> class.
		/// </summary>
		public PrivateKeyInfo() {
			// KeyValue starts as an empty string rather than null, though the setter still accepts
			// null. HasKeyValue and IsEmpty treat null and empty alike.
			KeyValue = string.Empty;
			// A null KeySize means the size is unknown. IsEmpty handles it the same as 0.
			KeySize = default(int?);
		}

		/// <summary>
		/// Gets or sets the asymmetric key algorithm.
		/// </summary>
		public AsymmetricKeyAlgorithmId Algorithm {
			get { return algorithm; }
			set { algorithm = value; }
		}

		/// <summary>
		/// Gets or sets the key value.
		/// </summary>
		public string KeyValue {
			get { return keyValue; }
			set { keyValue = value; }
		}

		/// <summary>
		/// Gets or sets the size of the asymmetric key.
		/// </summary>
		public int? KeySize {
			get { return keySize; }
			set { keySize = value; }
		}

		/// <summary>
		/// Gets value indicating whether <see cref="KeyValue" /> is set.
		/// </summary>
		public bool HasKeyValue => !string.IsNullOrEmpty(KeyValue);

		/// <summary>
		/// Checks whether neither a key value nor a positive key size is set.
		/// </summary>
		/// <returns>Returns <see langword="true" /> if the key value is empty and the key size is not positive, <see langword="false" /> if not.</returns>
		public bool IsEmpty() {
			// A key counts as empty only when the key value is null or empty and the size is
			// missing, zero or negative. A null KeySize is treated as 0, so a fresh instance is
			// empty, and any non-empty KeyValue makes it non-empty whatever the size.
			return string.IsNullOrEmpty(KeyValue) ? (KeySize ?? 0) <= 0 : false;
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString() {
			// The format receives the algorithm, the key value and the size, and a null KeySize is
			// passed through as null.
			return yvhib.ukydw(ap.bk(57093), Algorithm, KeyValue, KeySize);
		}
	}
}
