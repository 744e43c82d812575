/*
 * Holds an asymmetric key's algorithm id with an optional curve name and optional key size, and
 * reports whether either detail was given.
 */
using Rebex.Security.Cryptography;

using sprjw;


namespace sprjw
{
	internal class KeyAlgorithmInfo
	{
		private AsymmetricKeyAlgorithmId algorithmId;

		private string curve;

		private int? keySizeInBits;

		public AsymmetricKeyAlgorithmId AlgorithmId
		{
			get
			{
				return algorithmId;
			}
			set
			{
				algorithmId = value;
			}
		}

		public string Curve
		{
			get
			{
				return curve;
			}
			set
			{
				curve = value;
			}
		}

		public int? KeySizeInBits
		{
			get
			{
				return keySizeInBits;
			}
			set
			{
				keySizeInBits = value;
			}
		}

		public bool HasCurve
		{
			get
			{
				return !string.IsNullOrEmpty(Curve);
			}
		}

		/// <summary>
		/// The algorithm id is ignored. The result is true only when the curve is empty and the
		/// size is null or not positive: size 0 gives true, size 2048 gives false.
		/// </summary>
		public bool IsUnspecified()
		{
			if (!string.IsNullOrEmpty(Curve))
			{
				return false;
			}
			int? num = KeySizeInBits;
			if (!num.HasValue)
			{
				return true;
			}
			return num.GetValueOrDefault() <= 0;
		}

		public override string ToString()
		{
			return vngqs.nhqvk("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", AlgorithmId, Curve, KeySizeInBits);
		}

		/// <summary>
		/// A new instance is unspecified and HasCurve is false.
		/// </summary>
		public KeyAlgorithmInfo()
		{
			Curve = string.Empty;
			KeySizeInBits = null;
		}
	}
}
