using System;
using System.Collections.Generic;
using System.Text;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part030;

/// <summary>The terminal's side of a shell channel (030's Channel), reading what the channel delivers in pieces.</summary>
public class TerminalChannelTests
{
	/// <summary>A shell channel that hands out the given pieces, one a receive, then ends (test helper).</summary>
	private sealed class PiecesChannel : ShellChannel
	{
		private readonly Queue<byte[]> pieces;

		public PiecesChannel(params byte[][] pieces) { this.pieces = new Queue<byte[]>(pieces); }

		public override ShellChannelOptions Options => ShellChannelOptions.Shell;
		public override int Available => pieces.Count > 0 ? pieces.Peek().Length : 0;
		public override bool Connected => pieces.Count > 0;
		public override int TerminalWidth => 80;
		public override int TerminalHeight => 24;
		public override ShellChannelState GetConnectionState() => Connected ? ShellChannelState.Connected : ShellChannelState.NotConnected;
		public override PollResult Poll(int microSeconds) => pieces.Count > 0 ? PollResult.DataAvailable : PollResult.Closed;
		public override int Send(byte[] buffer, int offset, int count) => count;

		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (pieces.Count == 0) return 0;
			byte[] piece = pieces.Dequeue();
			Array.Copy(piece, 0, buffer, offset, piece.Length);
			return piece.Length;
		}

		public override void SetTerminalSize(int width, int height) { }
		public override void Close() { }
	}

	[Fact]
	public void ACharacterSplitAcrossTwoReceivesIsReadWhole()
	{
		var channel = new Channel();
		channel.SetOptions(new TerminalOptions { Encoding = Encoding.UTF8 });
		channel.SetChannel(new PiecesChannel(new byte[] { 0xE2, 0x82 }, new byte[] { 0xAC, (byte)'!' }));
		IDataReceiver receiver = channel;

		Assert.True(receiver.ReadChar(out char first, out _));
		Assert.True(receiver.ReadChar(out char second, out _));
		Assert.Equal("€!", new string(new[] { first, second }));
	}

	[Fact]
	public void TextStillUnreadWhenTheChannelClosesIsReadBeforeTheEnd()
	{
		var channel = new Channel();
		channel.SetOptions(new TerminalOptions { Encoding = Encoding.UTF8 });
		channel.SetChannel(new PiecesChannel(Encoding.ASCII.GetBytes("ab"), new byte[0]));
		IDataReceiver receiver = channel;

		Assert.True(receiver.ReadChar(out char first, out _));
		Assert.True(receiver.ReadChar(out char second, out _));
		Assert.Equal("ab", new string(new[] { first, second }));
		Assert.False(receiver.ReadChar(out _, out _));
	}
}
