/*
 * Wraps a non-empty view of OID filters as a handshake extension built with the OidFilters type
 * and the given flags. Equality and hashing delegate entirely to that view, so the flags play no
 * part in either.
 */
namespace axqwa
{
	using System;
	using Rebex.Net;

	internal partial class HandshakeExtensionCertificateAuthorities :
		Extension, IEquatable<HandshakeExtensionCertificateAuthorities>
	{
		public HandshakeExtensionCertificateAuthorities(
			ArrayView<OIDFilter> filters,
			ExtensionFlags flags
		)
			: base(ExtensionType.OidFilters, flags)
		{
			// An empty view is refused here, so OidFilters is never empty on a constructed
			// instance.
			if (filters.IsEmpty) {
				throw new ArgumentNullException(nameof(filters));
			}

			OidFilters = filters;
		}


		public ArrayView<OIDFilter> OidFilters { get; }

		public bool Equals(HandshakeExtensionCertificateAuthorities other)
		{
			return OidFilters.Equals(other.OidFilters);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionCertificateAuthorities &&
			       Equals((HandshakeExtensionCertificateAuthorities)obj);
		}

		public override int GetHashCode()
		{
			return OidFilters.GetHashCode();
		}
	}
}
