using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace jalleza
{
	/// <summary>
	///  Represents information about an asymmetric key algorithm.
	/// </summary>
	internal class AsymmetricKeyAlgorithmInfo
	{
		private AsymmetricKeyAlgorithmId algorithmId;
		private string curveName;
		/// <summary>
		/// Null means no size was given; IsDefault also treats zero or negative sizes as unset.
		/// </summary>
		private int? keySizeInBits;

		/// <summary>
		/// Initializes a new instance of the <see cref="AsymmetricKeyAlgorithmInfo" /> class.
		/// </summary>
		public AsymmetricKeyAlgorithmInfo()
		{
			// Starts as empty rather than null, but the setter accepts null, so readers must
			// handle both.
			this.CurveName = string.Empty;
			this.KeySizeInBits = null;
		}

		/// <summary>
		/// Gets or sets the identifier of the key algorithm.
		/// </summary>
		/// <value>
		/// The identifier of the key algorithm.
		/// </value>
		public AsymmetricKeyAlgorithmId AlgorithmId
		{
			get { return this.algorithmId; }
			set { this.algorithmId = value; }
		}

		/// <summary>
		/// Gets or sets the name of the curve.
		/// </summary>
		/// <value>
		/// The curve name.
		/// </value>
		public string CurveName
		{
			get { return this.curveName; }
			set { this.curveName = value; }
		}

		/// <summary>
		/// Gets or sets the size of the key in bits.
		/// </summary>
		/// <value>
		/// The size of the key.
		/// </value>
		public int? KeySizeInBits
		{
			get { return this.keySizeInBits; }
			set { this.keySizeInBits = value; }
		}

		/// <summary>
		/// Determines whether this instance has non-default curve name.
		/// </summary>
		public bool HasCurveName
		{
			// A null curve name and an empty one both count as unset.
			get { return !string.IsNullOrEmpty(this.CurveName); }
		}

		/// <summary>
		/// Determines whether this instance has default curve name and KeySizeInBits.
		/// </summary>
		public bool IsDefault()
		{
			// AlgorithmId is not checked, so any algorithm counts as default when the curve name
			// is null or empty and the key size is null, zero or negative.
			return string.IsNullOrEmpty(this.CurveName) && (this.KeySizeInBits == null || this.KeySizeInBits <= 0);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return apdrl.vhwvm("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", this.AlgorithmId, this.CurveName, this.KeySizeInBits);
		}
	}
}
