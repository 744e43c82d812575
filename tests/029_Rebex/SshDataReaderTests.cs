using System;
using System.Text;
using idwzl;
using Xunit;

namespace Tests.Part029;

public class SshDataReaderTests
{
	// RFC 4251 5: uint32, string, mpint (its sign byte dropped) and name-list read in turn; a field
	// longer than what is left is refused
	[Fact]
	public void SshFieldsAreReadInTurn()
	{
		byte[] data =
		{
			0, 0, 1, 2,
			0, 0, 0, 3, (byte)'s', (byte)'s', (byte)'h',
			0, 0, 0, 2, 0x00, 0x80,
			0, 0, 0, 9, (byte)'a', (byte)'e', (byte)'s', (byte)',', (byte)'z', (byte)'l', (byte)'i', (byte)'b', (byte)',',
			0, 0, 0, 9, 1,
		};
		var reader = new SshDataReader(data, 0, data.Length, Encoding.ASCII);

		Assert.Equal(258u, reader.ReadUInt32());
		Assert.Equal("ssh", reader.ReadString());
		Assert.Equal(new byte[] { 0x80 }, reader.ReadMpint(true));
		Assert.Equal(new[] { "aes", "zlib" }, reader.ReadNameList());
		Assert.Throws<InvalidOperationException>(() => reader.ReadBlob());
	}

	[Fact]
	public void NegativeMpintIsRefusedWhereAPositiveOneIsExpected()
	{
		byte[] data = { 0, 0, 0, 1, 0x80 };
		Assert.Throws<InvalidOperationException>(() => new SshDataReader(data, 0, data.Length, Encoding.ASCII).ReadMpint(true));
	}
}
