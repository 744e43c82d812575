using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using gxmkg;
using Rebex.IO.Compression.Streams;
using Xunit;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;

namespace Tests.Part036;

public class PkwareDecryptingStreamTests
{
	// note.txt ("line 0 of the encrypted entry" .. "line 39 ..."), made by Debian's zip 3.0: zip -X -P secret enc.zip note.txt
	private const string Archive =
		"UEsDBBQACQAIAAU5pliyq+LAkgAAAM4EAAAIAAAAbm90ZS50eHS5Af5NwypQgIfxRi3Mh4NOZEDcRBPAAyNX5xbgD0iejgeXZri9lfAV7S14ct1NZvxV" +
		"5TIbRkC5pdJOTqtU3v/OZ8JFxcBJ3ufEGL6xFD4nDisadAallMeXjtRnTORSgi+d7SgseX3yd8EF8OKGsID9tHjLO3LePD7m8U+/SvRykl6+iUMxEYHy" +
		"l3MtboLToINTLlBLBwiyq+LAkgAAAM4EAABQSwECHgMUAAkACAAFOaZYsqviwJIAAADOBAAACAAAAAAAAAABAAAApIEAAAAAbm90ZS50eHRQSwUGAAAA" +
		"AAEAAQA2AAAAyAAAAAAA";

	private static Stream OpenEntry(byte[] zip, string password)
	{
		// The first local header: with general purpose bit 3 set, the password check byte is the
		// high byte of the DOS time, as ZipArchive passes it (time << 16).
		int flags = BitConverter.ToUInt16(zip, 6);
		uint dosTime = BitConverter.ToUInt16(zip, 10);
		uint crc = BitConverter.ToUInt32(zip, 14);
		int compressedLength = BitConverter.ToInt32(zip, 18);
		int start = 30 + BitConverter.ToUInt16(zip, 26) + BitConverter.ToUInt16(zip, 28);
		uint check = (flags & 8) != 0 ? dosTime << 16 : crc;

		var data = new MemoryStream(zip, start, compressedLength);
		return new PkwareDecryptingStream(data, OpenMode.Read, Encoding.ASCII.GetBytes(password), compressedLength, check, false);
	}

	[Fact]
	public void EntryOfZipWithPasswordIsDecryptedAndWrongPasswordRefused()
	{
		byte[] zip = Convert.FromBase64String(Archive);
		string expected = string.Concat(Enumerable.Range(0, 40).Select(i => "line " + i + " of the encrypted entry\n"));

		var plain = new MemoryStream();
		using (var inflater = new infbs(OpenEntry(zip, "secret"), OpenMode.Read, CompressionFormat.Deflate, CompressionMethod.Deflate))
			inflater.CopyTo(plain);
		Assert.Equal(expected, Encoding.ASCII.GetString(plain.ToArray()));

		Assert.Throws<CryptographicException>(() => OpenEntry(zip, "wrong"));
	}
}
