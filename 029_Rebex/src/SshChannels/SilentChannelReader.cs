/*
 * Gives ChannelReaderBase a handler that ignores everything: every message, event, start, data and
 * close callback does nothing, and the constructor only passes the stream and settings to the base
 * class.
 */
using System.Threading.Tasks;
using Rebex.Net;

namespace SshChannels
{
	internal class SilentChannelReader : ChannelReaderBase
	{

		public SilentChannelReader(SshChannelReadStream stream, ChannelReaderSettings settings) : base(stream, settings)
		{
		}
		protected override void OnMessage(string text, int first, int second)
		{
		}
		/// <summary>
		/// Each async hook returns CompletedTasks.Completed, so awaiting it finishes at once.
		/// </summary>
		protected override ValueTask OnEventAsync(ChannelEvent channelEvent, string text)
		{
			return CompletedTasks.Completed;
		}
		protected override ValueTask OnStartAsync()
		{
			return CompletedTasks.Completed;
		}
		protected override ValueTask OnDataAsync(ChannelReaderBase.ChannelData data)
		{
			return CompletedTasks.Completed;
		}
		protected override ValueTask OnCloseAsync()
		{
			return CompletedTasks.Completed;
		}
	}
}
