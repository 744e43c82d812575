using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Net;
using Xunit;

namespace Tests.Part009;

public class WebSocketFrameTests
{
	// The header rules of RFC 6455 that the reader enforces: a fragmented control frame, a compressed
	// frame when compression was not negotiated, an unknown opcode and a connection closed inside a
	// header are refused; a compressed frame is taken once compression is allowed
	[Fact]
	public async Task HeadersAgainstTheRulesAreRefused()
	{
		await AssertRefused(new byte[] { 0x09, 0x00 }, false, WebSocketCloseStatus.ProtocolError); // ping without FIN
		await AssertRefused(new byte[] { 0xC1, 0x00 }, false, WebSocketCloseStatus.ProtocolError); // RSV1 (deflate) not negotiated
		await AssertRefused(new byte[] { 0x83, 0x00 }, false, WebSocketCloseStatus.ProtocolError); // opcode 3
		await AssertRefused(new byte[] { 0x82, 0x7E, 0x01 }, false, (WebSocketCloseStatus)1006); // 16-bit length cut off

		var reader = new WebSocketReceivedPackage(new WebSocketClientChannel(new MemoryStream(new byte[] { 0xC1, 0x02, 0x4A, 0x04 })), new HttpMessageLogger(null, 1), true);
		WebSocketFrame frame = await reader.ReadFrameAsync();
		Assert.True(frame.IsCompressed);
		Assert.Equal(2, frame.PayloadLength);
	}

	private static async Task AssertRefused(byte[] data, bool allowCompression, WebSocketCloseStatus status)
	{
		var reader = new WebSocketReceivedPackage(new WebSocketClientChannel(new MemoryStream(data)), new HttpMessageLogger(null, 1), allowCompression);
		var e = await Assert.ThrowsAsync<WebSocketCloseException>(() => reader.ReadFrameAsync());
		Assert.Equal(status, e.Status);
	}
}
