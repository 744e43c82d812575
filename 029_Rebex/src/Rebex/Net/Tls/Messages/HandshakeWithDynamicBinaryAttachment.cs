using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
namespace Rebex.Net.Tls.Messages;

/// <summary>Abstract class inherited by all handshake messages with dynamic binary attachment.</summary>
/// <remarks>Messages of this type have a single, variable size binary attachment.</remarks>
internal abstract class HandshakeWithDynamicBinaryAttachment : HandshakeMessage
{
	protected byte[] extensions;

	public HandshakeWithDynamicBinaryAttachment(HandshakeType type)
		: base(type)
	{
	}

	/// <summary>Gets the raw extensions data of this message.</summary>
	public byte[] Extensions => extensions;

	/// <summary>Returns raw data for the signature algorithms extension, or an empty buffer if the extension is not present.</summary>
	public ArraySlice<byte> GetSignatureAlgorithmsExtensionRawData()
	{
		ArraySlice<byte> data = GetExtensionRawData(KnownTlsExtension.SignatureAlgorithms);
		if (data.IsEmpty)
		{
			return data;
		}
		// The data must be a big-endian count plus that many bytes, with an even total. For
		// example, 00 04 04 01 05 01 has length 6, which equals 4 + 2.
		if ((data.Length & 1) != 0 || (data[0] << 8) + data[1] + 2 != data.Length)
		{
			throw new TlsException(AlertDescription.DecodeError, "Invalid extension data.");
		}
		return data;
	}

	/// <summary>Returns raw data for a extension, or an empty buffer if the extension is not present.</summary>
	/// <remarks>
	/// When <paramref name="withPrefix" /> is set, the two-byte length of the extension data is included.</remarks>
	public ArraySlice<byte> GetExtensionRawData(KnownTlsExtension extension, bool withPrefix = false)
	{
		if (extensions == null)
		{
			return ArraySlice<byte>.Empty;
		}
		BinaryBufferReader reader = new BinaryBufferReader(extensions);
		// The loop stops when fewer than two bytes remain, so a lone trailing byte is ignored.
		int num = reader.Length - 1;
		while (reader.Position < num)
		{
			ushort num2 = reader.ReadUInt16BE();
			ArraySlice<byte> value = ArraySlice<byte>.Empty;
			if (withPrefix)
			{
				// Peeks the length prefix, then rewinds so the length is still read below.
				value = ArraySliceExtensions.FromArray<byte>(reader.Read(2));
				reader.Position -= 2;
			}
			int num3 = reader.ReadUInt16BE();
			// The first extension with a matching type is returned, and later duplicates are never
			// seen.
			if (num2 == (int)extension)
			{
				byte[] array = reader.Read(num3);
				if (!withPrefix)
				{
					return (ArraySlice<byte>)array;
				}
				return ArraySliceExtensions.FromArray<byte>(array).Prepend(value);
			}
			reader.Skip(num3);
		}
		return ArraySlice<byte>.Empty;
	}
}
