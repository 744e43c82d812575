using Rebex.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Parameters for key of asymmetric cryptography algorithm.
	/// </summary>
	internal class vdkhg
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="vdkhg"/> class for algorithms with key size like RSA.
		/// </summary>
		/// <param name="asymmetricKeyAlgorithmId">Algorithm identifier for used cryptography algorithm.</param>
		/// <param name="keySize">key size of used algorithm</param>
		public vdkhg(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, wvegy keySize)
		{
			// Exactly one of the two flags is true, showing whether the key size or the curve is
			// set; the field that is not set keeps its default.
			this.rngen = asymmetricKeyAlgorithmId;
			this.qgijm = keySize;
			this.tamcr = true;
			this.xmicb = false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="vdkhg"/> class for algorithms with key size like elliptic curve algorithms.
		/// </summary>
		/// <param name="asymmetricKeyAlgorithmId">Algorithm identifier for used cryptography algorithm.</param>
		/// <param name="ellipticCurve">Used elliptic curve for the cryptography algorithm.</param>
		public vdkhg(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, qbgqw ellipticCurve)
		{
			// In this case the key size stays at its default, so callers must check the curve flag
			// before reading either field.
			this.rngen = asymmetricKeyAlgorithmId;
			this.bgzfx = ellipticCurve;
			this.xmicb = true;
			this.tamcr = false;
		}

		/// <summary>
		/// Determines if the algorithm parameter curve.
		/// </summary>
		public bool xmicb { get; private set; }

		/// <summary>
		/// Algorithm identifier for used cryptography algorithm.
		/// </summary>
		public AsymmetricKeyAlgorithmId rngen { get; private set; }

		/// <summary>
		/// Elliptic curve for the cryptography algorithm.
		/// </summary>
		public qbgqw bgzfx { get; private set; }

		/// <summary>
		/// Key size of used algorithm.
		/// </summary>
		public wvegy qgijm { get; private set; }

		/// <summary>
		/// Determines if the algorithm parameter keySize.
		/// </summary>
		public bool tamcr { get; private set; }
	}
}
