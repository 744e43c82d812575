using System.IO;
using System.Text;
using Rebex.IO.Compression;
using Xunit;

namespace Tests.Part036;

public class DeflateCompressorTests
{
	[Fact]
	public void FlushedThenFinalBlocksInflateToTheInput()
	{
		ICompressor compressor = new DeflateCompressor(6);
		byte[] first = Encoding.ASCII.GetBytes(new string('a', 5000) + "first packet");
		byte[] second = Encoding.ASCII.GetBytes("second packet");
		var deflated = new MemoryStream();
		var buffer = new byte[64];

		compressor.SetInput(first, 0, first.Length, BlockFlag.FlushBlock);
		while (compressor.State == CompressorState.MoreOutput)
			deflated.Write(buffer, 0, compressor.Process(buffer, 0, buffer.Length));
		Assert.Equal(CompressorState.NewInput, compressor.State);
		Assert.True(deflated.Length < first.Length);

		compressor.SetInput(second, 0, second.Length, BlockFlag.FinalBlock);
		while (compressor.State == CompressorState.MoreOutput)
			deflated.Write(buffer, 0, compressor.Process(buffer, 0, buffer.Length));
		Assert.Equal(CompressorState.Finish, compressor.State);

		deflated.Position = 0;
		var inflated = new MemoryStream();
		using (var inflater = new System.IO.Compression.DeflateStream(deflated, System.IO.Compression.CompressionMode.Decompress))
			inflater.CopyTo(inflated);
		Assert.Equal(Encoding.ASCII.GetString(first) + "second packet", Encoding.ASCII.GetString(inflated.ToArray()));
	}
}
