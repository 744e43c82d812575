/*
 * Presents an SSH channel through asynchronous send, receive, shutdown and dispose calls. Each
 * send or receive packs the owner and the buffer segment into a small operation object, and
 * esoct.svzbx then runs that object's Run method against the channel. Shutdown and async dispose
 * go through esoct.dsphm in the same way. Dispose, mxmjt and DisposeInternal all end up logging
 * the close and disposing the channel, while fwvnf does nothing.
 */
namespace aymjo {
	using System;
	using System.Net.Sockets;
	using System.Threading.Tasks;

	using Rebex;
	using Rebex.Net;

	internal class gajtk : pnbca, xmpxh, kmmij, IDisposable, ulygj, cwxms, owrsx {
		private readonly Ssh ssh;
		private readonly SshChannel channel;
		private readonly int channelId;
		public gajtk(Ssh ssh, SshChannel channel) : base() {
			this.ssh = ssh;
			this.channel = channel;
			this.channelId = channel.sazbt;
		}
		/// <summary>
		/// Returns the channel's sazbt value, which was captured in the constructor.
		/// </summary>
		public int riwta { get { int result = (int)this.channelId; return result; } }
		public void Dispose() {
			this.ssh.bctxa(LogLevel.Info, "SSH", "Closing tunnel {0} (SOCKS5).", this.channelId);
			this.channel.Dispose();
		}
		public async Task DisposeAsync() {
			await esoct.dsphm(this.DisposeInternal).ConfigureAwait(false);
		}
		public Task<int> ReceiveAsync(ArraySegment<byte> data) {
			// The operation object carries the segment to the delegate so that Run can pass the
			// array, offset and count to the channel.
			var operation = new gajtk.ReceiveOperation();
			operation.owner = this;
			operation.data = data;
			var result = esoct.svzbx<int>(operation.Run);
			return result;
		}
		public Task<int> SendAsync(ArraySegment<byte> data) {
			var operation = new gajtk.SendOperation();
			operation.owner = this;
			operation.data = data;
			var result = esoct.svzbx<int>(operation.Run);
			return result;
		}
		public Task ShutdownAsync() {
			var result = esoct.dsphm(this.ShutdownChannel);
			return result;
		}
		void owrsx.fwvnf() {
		}
		public void mxmjt() {
			this.Dispose();
		}
		private void DisposeInternal() {
			this.Dispose();
		}
		private void ShutdownChannel() {
			this.channel.hzdgn();
		}
		private sealed class ReceiveOperation {
			public gajtk owner;
			public ArraySegment<byte> data;
			public ReceiveOperation() : base() { }
			internal int Run() {
				var result = (int)this.owner.channel.cqpfg(this.data.Array, this.data.Offset, this.data.Count);
				return result;
			}
		}
		private sealed class SendOperation {
			public gajtk owner;
			public ArraySegment<byte> data;
			public SendOperation() : base() { }
			internal int Run() {
				var result = (int)this.owner.channel.vxnsy(this.data.Array, this.data.Offset, this.data.Count);
				return result;
			}
		}
	}
}
