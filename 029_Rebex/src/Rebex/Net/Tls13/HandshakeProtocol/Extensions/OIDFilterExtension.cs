/*
 * Wraps a non-empty list of OIDFilter entries as an oid_filters extension. An empty list is
 * rejected in the constructor with ArgumentNullException. Equality and hashing defer entirely to
 * the ArrayView of filters and ignore the handshake message type passed to the base.
 */
using System;
using Rebex.IO;
using Rebex.Utils;
using static Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class OIDFilterExtension : Extension, IEquatable<OIDFilterExtension> {
		private readonly ArrayView<OIDFilter> _filters;

		public OIDFilterExtension (ArrayView<OIDFilter> filters, Messages.HandshakeMessageType handshakeMessageType) : base (ExtensionType.OIDFilters, handshakeMessageType)
		{
			if (filters.IsEmpty)
				throw new ArgumentNullException (nameof (filters));

			_filters = filters;
		}

		public ArrayView<OIDFilter> Filters
		{
			get { return _filters; }
		}

		public bool Equals (OIDFilterExtension other)
		{
			return Filters.Equals (other.Filters);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is OIDFilterExtension && Equals ((OIDFilterExtension) obj);
		}

		public override int GetHashCode ()
		{
			return Filters.GetHashCode ();
		}
	}
}
