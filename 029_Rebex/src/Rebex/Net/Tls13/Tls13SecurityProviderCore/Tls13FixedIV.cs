using System;

namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Represents an IV used in TLS 1.3 encryption.
	/// See A.2. Record Payload Protection For Cipher Suites Defined in This Document.
	/// </summary>
	internal struct Tls13FixedIV : IEquatable<Tls13FixedIV>
	{
		/// <summary>
		/// Value of the fixed iv. Not thread safe.
		/// </summary>		
		[mnult]
		private cvgth<byte> fixedIV;

		/// <summary>
		/// Parameters of the cipher suite.
		/// </summary>
		[mnult]
		private readonly kbzij suiteParameters;

		/// <summary>
		/// Indicates whether the IV is initialized. Not thread safe.
		/// </summary>
		[mnult]
		private bool valid;

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13FixedIV"/> struct.
		/// </summary>
		/// <param name="ivValue">Value of the iv.</param>
		/// <param name="suiteParams">Parameters of the cipher suite.</param>
		/// <exception cref="ArgumentException"><paramref name="suiteParams"/> length does not match length of the value.</exception>
		public Tls13FixedIV(cvgth<byte> ivValue, kbzij suiteParams)
		{
			// The IV length must equal the suite's yewmr value, so a length mismatch cannot be
			// stored.
			if (ivValue.adlty != suiteParams.yewmr)
				throw new ArgumentException(nameof(ivValue));
			fixedIV = ivValue;
			suiteParameters = suiteParams;
			// A default instance keeps valid false, and IsInitialized reports that state.
			valid = true;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is initialized. Not thread safe.
		/// </summary>
		/// <value><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</value>
		public bool IsInitialized
		{
			get { return valid; }
		}

		/// <summary>
		/// Gets the value. Not thread safe.
		/// </summary>
		/// <value>The value.</value>
		public cvgth<byte> Value
		{
			get { return fixedIV; }
		}

		/// <summary>
		/// Gets the cipher suite parameters.
		/// </summary>
		/// <value>The cipher suite parameters.</value>
		public kbzij SuiteParameters
		{
			get { return suiteParameters; }
		}

		/// <summary>
		/// Throws an exception if not <see cref="IsInitialized"/>. Intended for debugging purposes.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
				izgcz.nfvis<Tls13FixedIV>();
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Tls13FixedIV"/> to its value.
		/// </summary>
		/// <param name="iv">The value to convert.</param>
		/// <returns>value of the result of the conversion.</returns>
		public static implicit operator cvgth<byte>(Tls13FixedIV iv)
		{
			// Unlike the traffic key conversion, this one does not check initialization, so a
			// default struct converts to its default value.
			return iv.Value;
		}

		#region Equality

		/// <Summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </Summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(Tls13FixedIV other)
		{
			// Both the bytes holder and the suite parameters must be equal; equality uses cvgth's
			// own Equals.
			if (!fixedIV.Equals(other.fixedIV)) return false;
			return suiteParameters.Equals(other.suiteParameters);
		}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="obj">Another object to compare to.</param>
		/// <returns>
		/// true if <paramref name="obj" /> and this instance are the same type and represent the same value; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			return obj is Tls13FixedIV && Equals((Tls13FixedIV) obj);
		}

		/// <Summary>
		/// Gets the hash code.
		/// </Summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplying by 397 and XOR-ing combines both fields. The unchecked block lets
				// the product overflow without throwing.
				return (fixedIV.GetHashCode()*397) ^ suiteParameters.GetHashCode();
			}
		}

		#endregion
	}
}
