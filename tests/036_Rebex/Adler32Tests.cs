using System.Text;
using Xunit;

namespace Tests.Part036;

public class Adler32Tests
{
	[Fact]
	public void ChecksumContinuesAcrossChunks()
	{
		byte[] data = Encoding.ASCII.GetBytes("Wikipedia");
		Assert.Equal(0x11E60398u, przdo.Adler32.Update(1, data, 0, data.Length));
		uint first = przdo.Adler32.Update(1, data, 0, 4);
		Assert.Equal(0x11E60398u, przdo.Adler32.Update(first, data, 4, 5));
	}
}
