using Rebex;
using Xunit;

namespace Tests.Part038;

public class StringUtilTests
{
	[Fact]
	public void Base32DecodesWhatItEncodes()
	{
		byte[] data = { 0x00, 0x0A, 0xFF, 0x10, 0x7F, 0x80, 0x01 };

		string encoded = StringUtil.ToBase32(data);

		Assert.Equal(0, encoded.Length % 8);
		Assert.Equal(data, StringUtil.FromBase32(encoded));
		Assert.Equal("000aff107f8001", StringUtil.ToHex(data));
	}
}
