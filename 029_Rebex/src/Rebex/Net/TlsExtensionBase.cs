using System;
using Rebex.Net.Tls13;

namespace Rebex.Net {
	/// <summary>
	/// Base for TLS extensions: holds type, raw body and endpoint, serializes them, compares by
	/// type and body, and builds the concrete type from raw data.
	/// </summary>
	internal abstract class TlsExtensionBase : IEquatable<TlsExtensionBase> {
		public const string MessageInvalidData = "{0}Invalid raw data for the '{1}' extension.{2}";
		/// <summary>
		/// Four bytes of header: two for the extension type and two for the body length.
		/// </summary>
		public const ushort HeaderLength = 4;

		/// <summary>
		/// Cached serialized length; null means it has not been computed yet.
		/// </summary>
		private ushort? _length;
		[NotNull] private ArraySlice<byte> _data;
		[NotNull] private TlsExtensionType _type;
		[NotNull] private Endpoint _endpoint;

		protected abstract ushort CalculateBodyLength();
		protected abstract void WriteBodyCore(Buffer packetStream);

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsExtensionBase"/> class.
		/// </summary>
		/// <param name="type">TLS extension type</param>
		/// <param name="endpoint">TLS endpoint</param>
		protected TlsExtensionBase(TlsExtensionType type, Endpoint endpoint) {
			_type = type;
			_endpoint = endpoint;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsExtensionBase"/> class.
		/// </summary>
		/// <param name="type">TLS extension type</param>
		/// <param name="data">The TLS extension data.</param>
		/// <param name="endpoint">TLS endpoint</param>
		protected TlsExtensionBase(TlsExtensionType type, ArraySlice<byte> data, Endpoint endpoint) {
			_type = type;
			_data = data;
			_endpoint = endpoint;
			// Adds only 2 to the body length, not HeaderLength; for example a 10-byte body gives
			// 12.
			_length = (ushort)(2 + data.Count);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsExtensionBase"/> class.
		/// </summary>
		/// <param name="type">TLS extension type</param>
		/// <param name="endpoint">TLS endpoint</param>
		/// <param name="length">The TLS extension legth.</param>
		protected TlsExtensionBase(TlsExtensionType type, Endpoint endpoint, ushort length)
			: this(type, length) {
			_endpoint = endpoint;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsExtensionBase"/> class.
		/// </summary>
		/// <param name="type">TLS extension type</param>
		/// <param name="length">The TLS extension legth.</param>
		protected TlsExtensionBase(TlsExtensionType type, ushort length) {
			_type = type;
			// Adds the full four-byte header; for example a 10-byte body gives 14.
			_length = (ushort)(4 + length);
			_endpoint = Endpoint.Undefined;
		}

		/// <summary>
		/// Gets a type of the TLS extension.
		/// </summary>
		public TlsExtensionType Type {
			get { return _type; }
		}

		/// <summary>
		/// Gets a value indicating whether the TLS extension is known to this implementation.
		/// </summary>
		public bool IsKnown {
			get { return TlsExtensionTypes.IsKnown(_type); }
		}

		/// <summary>
		/// Gets the TLS extension data.
		/// </summary>
		public ArraySlice<byte> Data {
			get { return _data; }
		}

		/// <summary>
		/// Gets a value indicating whether the TLS extension is to be sent.
		/// </summary>
		public virtual bool IsToBeSent {
			get { return true; }
		}

		/// <summary>
		/// Gets the TLS extension length in bytes when serialized.
		/// </summary>
		public ushort GetLength() {
			// Computed on first call and cached. If the computation yields null, 0 is returned and
			// nothing is cached, so the next call tries again.
			var length = _length;
			if (!length.HasValue) {
				_length = length = CalculateMessageLength();

				if (!length.HasValue) {
					return 0;
				}
			}
			return length.Value;
		}

		/// <summary>
		/// Gets the TLS endpoint of the extension.
		/// </summary>
		public Endpoint Endpoint {
			get {
				return _endpoint;
			}
		}

		/// <summary>
		/// Writes the TLS extension to the supplied packet stream.
		/// </summary>
		/// <param name="packetStream">The packet stream.</param>
		public void Write(Buffer packetStream) {
			if (packetStream == null) {
				throw new ArgumentNullException(nameof(packetStream));
			}

			// Extensions that opt out write nothing at all, neither header nor body.
			if (!IsToBeSent) {
				return;
			}

			WriteHeader(packetStream);
			WriteBody(packetStream);
		}


		/// <summary>
		/// Writes the TLS extension header to the supplied packet stream.
		/// </summary>
		/// <param name="packetStream">The packet stream.</param>
		public void WriteHeader(Buffer packetStream) {
			// Writes only the two-byte type, not the length field.
			packetStream.WriteUInt16((ushort)_type);
		}

		/// <summary>
		/// Creates a copy of the current extension where the data is guaranteed to be preserved.
		/// </summary>
		public TlsExtensionBase Clone() {
			// Returns this instance, not a copy, when raw data already exists or the extension is
			// never sent.
			if (!_data.IsEmpty || !IsToBeSent) {
				return this;
			}

			TlsExtensionBase clone;
			using (var bufferStream = BufferPool.Instance.Get()) {
				WriteBody(bufferStream);

				// Rebuilds from the serialized body through Create, so the clone may be a
				// different subclass than the original.
				clone = Create(_type, bufferStream.ToByteArray(), _endpoint);
			}

			return clone;
		}

		/// <summary>
		/// Determines whether the extensions are equal.
		/// </summary>
		/// <param name="other">The other extension.</param>
		public bool Equals(TlsExtensionBase? other) {
			// Null other gives false, because the lifted comparison of a type with null is false.
			return _type == other?._type && _data.Equals(other._data);
		}

		public TExtension? TryGet<TExtension>()
			where TExtension : TlsExtensionBase {
			return this as TExtension;
		}

		/// <summary>
		/// Determines whether the extensions are equal.
		/// </summary>
		/// <param name="obj">The other object.</param>
		public override bool Equals(object? obj) {
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			var extension = obj as TlsExtensionBase;
			return extension != null && Equals(extension);
		}

		public override int GetHashCode() {
			unchecked {
				var hashCode = _data.GetHashCode();
				// Mixes body and type so that equal extensions, which match on both, always hash
				// alike.
				hashCode = (hashCode * 397) ^ (ushort)_type;
				return hashCode;
			}
		}

		/// <summary>
		/// Returns a human-readable string describing the extension.
		/// </summary>
		public override string ToString() {
			return TextHelper.Format(
				"{0}: data=byte[{1}]", TlsExtensionTypes.ToFriendlyString(_type), Data.Count);
		}

		/// <summary>
		/// Header plus body; a 6-byte body gives 10. The cast truncates if the total passes 65535.
		/// </summary>
		protected virtual ushort? CalculateMessageLength() {
			return (ushort)(4 + CalculateBodyLength());
		}

		/// <summary>
		/// Throws an appropriate exception.
		/// </summary>
		/// <exception cref="Tls13SyntaxException">Always thrown with a reason</exception>
		protected void HandleInvalidData(string? operation = null, string? data = null) {
			operation ??= string.Empty;
			data ??= string.Empty;

			var message = TextHelper.FormatMessage(
				MessageInvalidData, operation, TlsExtensionTypes.ToFriendlyString(_type), data);

			throw new Tls13SyntaxException(message);
		}

		/// <summary>
		/// Writes the TLS extension body to the supplied packet stream.
		/// </summary>
		/// <param name="packetStream">The packet stream.</param>
		private void WriteBody(Buffer packetStream) {
			//already has the data
			if (!_data.IsEmpty) {
				Helper.WriteArray(packetStream, _data);
				return;
			}
			//data not yet cached
			var length = _length;
			if (!length.HasValue) {
				// Caches the full serialized length, header included, in the same field that
				// GetLength reads.
				_length = CalculateMessageLength();
			}
			WriteBodyCore(packetStream);
		}

		public static TlsExtensionBase Create(
			TlsExtensionType type,
			ArraySlice<byte> data,
			Endpoint endpoint) {
			switch (type) {
				case TlsExtensionType.ServerName:
					return new ServerNameExtension(data, endpoint);
				case TlsExtensionType.SupportedGroups:
					return new SupportedGroupsExtension(data, endpoint);
				case TlsExtensionType.SignatureAlgorithms:
					return new SignatureAlgorithmsExtension(data, endpoint);
				case TlsExtensionType.SupportedVersions:
					return new SupportedVersionsExtension(data, endpoint);
				case TlsExtensionType.KeyShare:
					if (endpoint == Endpoint.Client) {
						return new KeyShareClientHelloExtension(data, endpoint);
					}
					// A server key share of four bytes or fewer is treated as a HelloRetryRequest
					// entry; anything longer is treated as a full server key share.
					if (data.Count <= 4) {
						return new KeyShareHelloRetryRequestExtension(data, endpoint);
					}
					return new KeyShareServerHelloExtension(data, endpoint);
				case TlsExtensionType.PreSharedKey:
					return new PreSharedKeyExtension(data, endpoint);
				case TlsExtensionType.PskKeyExchangeModes:
					return new PskKeyExchangeModesExtension(data, endpoint);
				case TlsExtensionType.EarlyData:
					return new EarlyDataExtension(data, endpoint);
				case TlsExtensionType.Cookie:
					return new CookieExtension(data, endpoint);
				case TlsExtensionType.ExtendedMasterSecret:
					return new FlagExtension(type, data, endpoint);
				case TlsExtensionType.ApplicationLayerProtocolNegotiation:
					return new ApplicationLayerProtocolNegotiationExtension(data, endpoint);
				case TlsExtensionType.RenegotiationInfo:
					return new RenegotiationInfoExtension(data, endpoint);
				case TlsExtensionType.EncryptThenMac:
					return new FlagExtension(type, data, endpoint);
				case TlsExtensionType.RecordSizeLimit:
					return new RecordSizeLimitExtension(data, endpoint);
				case TlsExtensionType.CertificateAuthorities:
					return new CertificateAuthoritiesExtension(data, endpoint);
				// Unknown types are kept as raw bytes so they can still be compared and written
				// back.
				default:
					return new RawExtension(type, data, endpoint);
			}
		}
	}
}
