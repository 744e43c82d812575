/*
 * Holds the key and initialization vector from a handshake, rejecting an empty key at
 * construction, while the static start and end markers return the client and server key names from
 * KeyDerivation.
 */
using System;

namespace Rebex.Net
{
	internal class HandshakeResult
	{
		private ByteSlice<byte> _key;

		private ByteSlice<byte> _iv;

		public ByteSlice<byte> Key
		{
			get
			{
				return _key;
			}
			// Private setters leave both values fixed once the constructor has run.
			private set
			{
				_key = value;
			}
		}

		public ByteSlice<byte> InitializationVector
		{
			get
			{
				return _iv;
			}
			private set
			{
				_iv = value;
			}
		}

		public static ByteSlice<byte> StartMarker
		{
			get
			{
				return KeyDerivation.ClientKeyName;
			}
		}

		public static ByteSlice<byte> EndMarker
		{
			get
			{
				return KeyDerivation.ServerKeyName;
			}
		}

		public HandshakeResult(ByteSlice<byte> key, ByteSlice<byte> iv)
		{
			// Only the key is checked, so an empty initialization vector is accepted.
			if (key.IsEmpty)
			{
				throw new ArgumentNullException(EncodedStrings.Decode(36329));
			}
			Key = key;
			InitializationVector = iv;
		}
	}
}
