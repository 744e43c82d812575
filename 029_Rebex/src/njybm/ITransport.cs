/*
 * Carries a channel's bytes. Initialize sets the name, channel ID and buffer size, and AttachAsync
 * binds a channel. StartAsync starts the transport, SendAsync and FlushAsync write data, and
 * CloseAsync closes it.
 */
using System;
using System.Threading.Tasks;

namespace njybm {
	internal interface ITransport : IAsyncDisposable {
		string Name {
			get;
		}
		int ChannelId {
			get;
		}
		void Initialize(string name, int channelId, int bufferSize);
		int BufferSize {
			get;
		}
		Type OwnerType {
			get;
		}
		Task Completion {
			get;
		}
		Task Closed {
			get;
		}
		Task AttachAsync(hjcko channel, string name);
		Task StartAsync();
		ValueTask SendAsync(uvyyl<byte> data);
		Task FlushAsync();
		Task CloseAsync();
	}
}
