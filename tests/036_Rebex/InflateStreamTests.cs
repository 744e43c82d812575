using System.IO;
using System.IO.Compression;
using System.Text;
using gxmkg;
using Rebex.IO.Compression.Streams;
using Xunit;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;

namespace Tests.Part036;

public class InflateStreamTests
{
	private static byte[] Compress(byte[] data, bool gzip, CompressionLevel level = CompressionLevel.Optimal)
	{
		var output = new MemoryStream();
		using (Stream deflater = gzip ? new GZipStream(output, level, true) : new ZLibStream(output, level, true))
			deflater.Write(data, 0, data.Length);
		return output.ToArray();
	}

	[Fact]
	public void ZlibDataIsInflatedAndItsChecksumChecked()
	{
		byte[] data = Encoding.ASCII.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("inflate me ", 20000)));
		byte[] zlib = Compress(data, false);

		var inflated = new MemoryStream();
		using (var inflater = new infbs(new MemoryStream(zlib), OpenMode.Read, CompressionFormat.Zlib, CompressionMethod.Deflate))
			inflater.CopyTo(inflated);
		Assert.Equal(data, inflated.ToArray());

		zlib[zlib.Length - 1] ^= 1;
		using (var inflater = new infbs(new MemoryStream(zlib), OpenMode.Read, CompressionFormat.Zlib, CompressionMethod.Deflate))
			Assert.ThrowsAny<System.Exception>(() => inflater.CopyTo(Stream.Null));
	}

	[Fact]
	public void StoredBlocksAreCopiedThroughTheWindow()
	{
		// Level 0 writes stored blocks only; 100000 bytes run past the end of the 32K window.
		var data = new byte[100000];
		new System.Random(1).NextBytes(data);
		byte[] zlib = Compress(data, false, CompressionLevel.NoCompression);

		var inflated = new MemoryStream();
		using (var inflater = new infbs(new MemoryStream(zlib), OpenMode.Read, CompressionFormat.Zlib, CompressionMethod.Deflate))
			inflater.CopyTo(inflated);
		Assert.Equal(data, inflated.ToArray());
	}

	[Fact]
	public void GzipMembersAreReadOneAfterAnother()
	{
		var file = new MemoryStream();
		file.Write(Compress(Encoding.ASCII.GetBytes("first member"), true));
		file.Write(Compress(Encoding.ASCII.GetBytes("second member"), true));
		file.Position = 0;

		using var reader = new xlsdq(file, OpenMode.Read);
		var text = new StreamReader(reader, Encoding.ASCII);
		Assert.Equal("first member", text.ReadToEnd());
		Assert.True(reader.qzvjp());
		Assert.Equal("second member", new StreamReader(reader, Encoding.ASCII).ReadToEnd());
		Assert.False(reader.qzvjp());
	}
}
