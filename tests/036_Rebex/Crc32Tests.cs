using System.IO;
using System.Text;
using Rebex;
using Xunit;

namespace Tests.Part036;

public class Crc32Tests
{
	[Fact]
	public void ChecksumOfTheCheckStringAndOfAFilePart()
	{
		byte[] data = Encoding.ASCII.GetBytes("123456789");
		var crc = new Crc32();
		crc.Update(data, 0, 4);
		crc.Update(data, 4, 5);
		Assert.Equal(0xCBF43926L, crc.Value);

		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllBytes(path, Encoding.ASCII.GetBytes("xx123456789yy"));
			var fromFile = new Crc32();
			fromFile.UpdateFromFile(path, 2, 9);
			Assert.Equal(crc.Value, fromFile.Value);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
