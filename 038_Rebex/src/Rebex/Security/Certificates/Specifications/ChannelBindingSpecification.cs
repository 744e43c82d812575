using System;

namespace Rebex.Security.Certificates.Specifications
{
	/// <summary>
	/// Channel binding helper. UniquePrefix consists of compact string that identify Channel binding type. During SCRAM for SSL connection can be select the TLS Channel Binding Type.
	/// </summary>
	internal sealed class ChannelBindingSpecification : IEquatable<ChannelBindingSpecification>
	{
		/// <summary>
		/// Each prefix is both the UniquePrefix text and the bytes ChannelBindingData.Create puts
		/// before the binding data; the trailing colon belongs to both.
		/// </summary>
		private const string PREF_UNIQUE = "tls-unique:";
		private const string PREF_SERVER_POINT = "tls-server-end-point:";

		//tls_unique prefix
		private static readonly byte[] tls_unique = SecureSecretsPackage.utf8.GetBytes(PREF_UNIQUE);

		// PREF_SERVER_POINT prefix
		private static readonly byte[] tls_server_end_point = SecureSecretsPackage.utf8.GetBytes(PREF_SERVER_POINT);

		/// <summary>
		/// These must stay below the prefix byte fields. Static initializers run in text order and
		/// the constructor reads those fields, so moving these up would store null prefix bytes.
		/// </summary>
		private static readonly ChannelBindingSpecification ServerEndPointSingleton = new ChannelBindingSpecification(ChannelBindingType.TlsServerEndPoint);
		private static readonly ChannelBindingSpecification UniqueSingleton = new ChannelBindingSpecification(ChannelBindingType.TlsUnique);


		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelBindingSpecification" /> class.
		/// </summary>
		/// <param name="type">Channel binding type. Type cannot be invalid.</param>
		/// <exception cref="ArgumentException">Raised if type is unknown or not set.</exception>
		public ChannelBindingSpecification(ChannelBindingType type)
		{
			// Channel binding type
			if (type < ChannelBindingType.TlsUnique || type > ChannelBindingType.TlsServerEndPoint)
			{
				// The range check relies on the enum's numeric order. Any value inside the range
				// other than the two known types still throws in the prefix lookups below.
				throw new ArgumentException("type");
			}

			this.BindingType = type;
			this.UniquePrefix = GetUniquePrefix(type);
			this.BindingTypePrefixBytes = GetBindingTypePrefixBytes(type);
		}

		/// <summary>
		/// Channel binding type.
		/// </summary>
		public ChannelBindingType BindingType { get; private set; }

		/// <summary>
		/// Channel binding type string.
		/// </summary>
		public string UniquePrefix { get; private set; }

		/// <summary>
		/// Channel binding type identify prefix.
		/// </summary>
		internal byte[] BindingTypePrefixBytes { get; private set; }

		/// <inheritdoc />
		public bool Equals(ChannelBindingSpecification other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// UniquePrefix is derived from the type, so for constructed instances equality follows
			// the type.
			return this.BindingType == other.BindingType && UniquePrefix == other.UniquePrefix;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return obj is ChannelBindingSpecification && Equals((ChannelBindingSpecification)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Hashes the same fields Equals compares, so equal instances hash alike.
			return ((int)this.BindingType * 397) ^ (this.UniquePrefix.GetHashCode());
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return SysTxt.Format("Type: {0}, UniquePrefix: {1}", this.BindingType, this.UniquePrefix);
		}


		/// <summary>
		/// Gets channel binding specification initialized to tls-server-end-point.
		/// </summary>
		/// <value>The endpoint binding specification.</value>
		public static ChannelBindingSpecification ServerEndpointBinding => ServerEndPointSingleton;

		/// <summary>
		/// Gets channel binding specification initialized to tls-unique.
		/// </summary>
		/// <value>The unique binding specification.</value>
		public static ChannelBindingSpecification UniqueBinding => UniqueSingleton;


		/// <summary>
		/// Gets singleton specification instance by type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>The binding specification.</returns>
		internal static ChannelBindingSpecification ByType(ChannelBindingType type)
		{
			// Known types get the shared instances. Anything else goes to the constructor, which
			// throws ArgumentException.
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					return UniqueBinding;

				case ChannelBindingType.TlsServerEndPoint:
					return ServerEndpointBinding;

				default:
					return new ChannelBindingSpecification(type);
			}
		}

		/// <summary>
		/// Gets the binding type prefix bytes.
		/// </summary>
		/// <param name="type">The channel binding type.</param>
		/// <returns>The bytes representing binding type.</returns>
		/// <exception cref="ArgumentException">Raised if type is unknown or not set.</exception>
		private static byte[] GetBindingTypePrefixBytes(ChannelBindingType type)
		{
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					// Returns the shared static array, so every instance of a type holds the same
					// buffer; it must not be written to.
					return tls_unique;

				case ChannelBindingType.TlsServerEndPoint:
					return tls_server_end_point;

				default:
					throw new ArgumentException("bindingType");
			}
		}

		/// <summary>
		/// Gets the unique prefix.
		/// </summary>
		/// <param name="type">The channel binding type.</param>
		/// <returns>String prefix used to identify binding type in a cross-platform way.</returns>
		/// <exception cref="ArgumentException">Raised if type is unknown or not set.</exception>
		private static string GetUniquePrefix(ChannelBindingType type)
		{
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					return PREF_UNIQUE;

				case ChannelBindingType.TlsServerEndPoint:
					return PREF_SERVER_POINT;

				default:
					throw new ArgumentException("type");
			}
		}
	}
}
