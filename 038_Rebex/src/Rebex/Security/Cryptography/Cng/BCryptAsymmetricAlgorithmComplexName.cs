using System;
using Rebex.Security.Cryptography.Asymmetric;
using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Asymmetric algorithm complex name.
	/// </summary>
	/// <remarks>
	/// This type is immutable.
	/// </remarks>
	internal class BCryptAsymmetricAlgorithmComplexName
	{
		[ReadOnlyField]
		private BCryptAlgorithmName _bCryptAlgorithmName;

		/// <summary>
		/// Creates a complex name instance.
		/// </summary>
		public BCryptAsymmetricAlgorithmComplexName(string name, BCryptAsymmetricAlgorithmTag algorithmTag, BCryptAlgorithmName bCryptAlgorithmName, AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId)
		{
			if (string.IsNullOrEmpty(name))
			{
			    throw new ArgumentException(nameof(name));
			}
			// Only RSA and DSA names may come without an algorithm tag; every other algorithm
			// needs one.
			if ((algorithmTag == BCryptAsymmetricAlgorithmTag.None) && (!isRsaOrDsa(bCryptAlgorithmName)))
			{
			    throw new ArgumentException(nameof(algorithmTag));
			}
			// Undefined enum values, such as casts from arbitrary integers, are rejected.
			if (!Enum.IsDefined(typeof(AsymmetricKeyAlgorithmId), asymmetricKeyAlgorithmId))
			{
			    throw new ArgumentException(nameof(asymmetricKeyAlgorithmId));
			}

			Name = name;
			AlgorithmTag = algorithmTag;
			_bCryptAlgorithmName = bCryptAlgorithmName;
			AsymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
			// The generic tag is derived once here, because the instance is never changed after
			// construction.
			GenericAlgorithmTag = ECCngHelper.ToGenericTag(algorithmTag);
		}

		private static bool isRsaOrDsa(BCryptAlgorithmName bCryptAlgorithmName)
		{
			return (bCryptAlgorithmName.Equals(BCryptAlgorithmName.Rsa) || bCryptAlgorithmName.Equals(BCryptAlgorithmName.Dsa));
		}

		/// <summary>
		/// Gets the name of the algorithm.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the algorithm tag for specific/generic key.
		/// </summary>
		public BCryptAsymmetricAlgorithmTag AlgorithmTag { get; private set; }

		/// <summary>
		/// Gets a generic variant of the algorithm tag.
		/// </summary>
		public BCryptAsymmetricAlgorithmTag GenericAlgorithmTag { get; private set; }

        public BCryptAlgorithmName BCryptAlgorithmName => this._bCryptAlgorithmName;

		/// <summary>
		/// Gets the <see cref="AsymmetricKeyAlgorithmId"/>.
		/// </summary>
		public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId { get; private set; }

		/// <summary>
		/// Returns a string representation of the <see cref="BCryptAsymmetricAlgorithmComplexName"/> instance.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("Name: {0}", this.Name);
		}
	}
}
