using System;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a <em>KeyShare</em> extension.
	/// </summary>
	internal class KeyShareExtension : TlsExtension, IEquatable<KeyShareExtension>
	{
		[Sensitive]
		private KeyShareData keyShare;

		private ushort messageBody;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyShareExtension"/> class with the specified data.
		/// </summary>
		/// <param name="keyShare">The key share data.</param>
		/// <param name="context">The extension context.</param>
		/// <exception cref="ArgumentNullException"><paramref name="keyShare"/> holds no value.</exception>
		public KeyShareExtension(KeyShareData keyShare, TlsExtensionContext context)
		 : base((TlsExtensionType)(ushort)51, context)
		{
			// KeyShareData is checked through IsValid rather than against null, so a default value
			// with no data is rejected here as if it were null.
			if (!keyShare.IsValid)
			{
				throw new ArgumentNullException(nameof(keyShare));
			}

			this.keyShare = keyShare;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyShareExtension"/> class by the data from the specified segment.
		/// </summary>
		/// <param name="data">
		/// The byte array segment containing the extension data.
		/// </param>
		/// <param name="context">
		/// The extension context.
		/// </param>
		public KeyShareExtension(ArrayView<byte> data, TlsExtensionContext context)
		 : base((TlsExtensionType)(ushort)51, data, context)
		{
			// Parsing runs in the constructor, so a malformed body throws TlsException and no
			// instance is created.
			Initialize();
		}

		/// <summary>
		/// The key share data.
		/// </summary>
		public KeyShareData KeyShare => this.keyShare;

		private void Initialize()
		{
			using (TlsReader reader = TlsEncoding.Default.CreateReader(RawData))
			{
				// An empty body is rejected before reading, so KeyShareData.Read is never called
				// on zero bytes.
				if (reader.GetRemaining() == 0)
				{
					throw new TlsException("The specified byte array fragment does not contain data capable of initializing a new instance of the 'KeyShareExtension' class.");
				}

				this.keyShare = KeyShareData.Read(reader);
				// The whole body must be one key share entry, so any bytes left over after reading
				// it make the extension invalid.
				if (!TlsReaderHelper.IsAtEnd(reader))
				{
					throw new TlsException("The specified byte array fragment does not contain data capable of initializing a new instance of the 'KeyShareExtension' class.");
				}
			}
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns><c>true</c> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c>.</returns>
		public bool Equals(KeyShareExtension other)
		{
			// Equality and the hash code depend only on the key share data, so two extensions with
			// equal data but different contexts compare equal.
			return this.KeyShare.Equals(other.KeyShare);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="KeyShareExtension"/>.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="KeyShareExtension"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="Object"/> is equal to the current <see cref="KeyShareExtension"/>; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (obj is KeyShareExtension instance)
			{
				return Equals(instance);
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="KeyShareExtension"/>.</returns>
		public override int GetHashCode() => this.KeyShare.GetHashCode();

		/// <summary>
		/// Returns the length of the extension message body.
		/// </summary>
		/// <returns>
		/// The length of the extension message body containing the current extension data.
		/// </returns>
		protected override ushort GetMessageBody()
		{
			// The length is cached in a field because OnMessageSent writes it as the length prefix
			// instead of computing it again.
			messageBody = keyShare.GetLength();
			return messageBody;
		}

		/// <summary>
		/// Encodes the extension data into the extension message.
		/// </summary>
		/// <param name="writer">
		/// An instance of the <see cref="DataWriter"/> encoder for encoding the message.
		/// </param>
		protected override void OnMessageSent(DataWriter writer)
		{
			KeyShareData current = KeyShare;
			// This check also covers instances whose parsed data was never valid, so an empty key
			// share is never written.
			if (!current.IsValid)
			{
				throw new InvalidOperationException("The serialization of the 'KeyShare' extension is not possible because no key share data is assigned.");
			}

			// The length written here is the value cached by GetMessageBody, so that method must
			// run before this one; otherwise the field still holds zero or a stale length.
			writer.WriteByte16(messageBody);
			keyShare.Write(writer);
		}
	}
}
