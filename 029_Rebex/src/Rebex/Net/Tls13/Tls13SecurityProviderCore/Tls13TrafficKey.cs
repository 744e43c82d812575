using System;

namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Represents an traffic key.
	/// </summary>
	internal struct Tls13TrafficKey : IEquatable<Tls13TrafficKey>
	{
		/// <summary>
		/// The actual stored value as bytes.
		/// </summary>
		[mnult]
		private cvgth<byte> keyValue;

		/// <summary>
		/// Traffic key parameters
		/// </summary>
		[mnult]
		private readonly cpzca keyParameters;

		/// <summary>
		/// Indicates wether the traffic key is valid.
		/// </summary>
		[mnult]
		private bool valid;

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13TrafficKey"/> struct.
		/// </summary>
		/// <param name="key">The actual bytes to store.</param>
		/// <param name="suiteParams">The associated traffic key parameter.</param>
		/// <exception cref="ArgumentException">Occurs when <paramref name="suiteParams"/> length does not match length of the <paramref name="key"/>.</exception>
		public Tls13TrafficKey(cvgth<byte> key, cpzca suiteParams)
		{
			// The key length must equal the pumvs value of the parameters.
			if (key.adlty != suiteParams.pumvs)
				throw new ArgumentException(nameof(key));
			keyValue = key;
			keyParameters = suiteParams;
			valid = true;
		}

		/// <summary>
		/// Gets a value indicating whether this instance has been properly initialized.
		/// </summary>
		/// <value><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</value>
		public bool IsInitialized
		{
			get { return valid; }
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public cvgth<byte> Value
		{
			get { return keyValue; }
		}

		/// <summary>
		/// Gets the CS parameters.
		/// </summary>
		/// <value>The traffic key parameters.</value>
		public cpzca CSParams
		{
			get { return keyParameters; }
		}
		
		/// <summary>
		/// Throws an exception if not <see cref="IsInitialized"/>.
		/// </summary>
		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
				izgcz.nfvis<Tls13TrafficKey>();
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Tls13TrafficKey"/> to its value.
		/// </summary>
		/// <param name="key">The object.</param>
		/// <returns>The value of the <paramref name="key"/>.</returns>
		public static implicit operator cvgth<byte>(Tls13TrafficKey key)
		{
			// This check runs in all builds, so converting a default key throws rather than
			// returning empty bytes.
			key.ThrowIfNotInitialized();
			return key.Value;
		}

		#region Equality

		/// <Summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </Summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(Tls13TrafficKey other)
		{
			if (!keyValue.Equals(other.keyValue)) return false;
			return keyParameters.Equals(other.keyParameters);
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
			return obj is Tls13TrafficKey && Equals((Tls13TrafficKey) obj);
		}

		/// <Summary>
		/// Gets the hash code.
		/// </Summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return (keyValue.GetHashCode()*397) ^ keyParameters.GetHashCode();
			}
		}

		#endregion
	}
}
