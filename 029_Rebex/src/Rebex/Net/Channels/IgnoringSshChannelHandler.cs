/*
 * A channel handler whose overrides for requests, messages, end of data, state changes and closing
 * all do nothing, so these channel events are received and dropped.
 */
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Cryptography;
using SshMessageKind = global::Rebex.Common.Internal.SshMessageKind;

namespace Rebex.Net.Channels
{
	internal class IgnoringSshChannelHandler : SshChannelHandler
	{
		public IgnoringSshChannelHandler(SshChannelReadStream stream, SshChannelContext context) : base(stream, context)
		{
		}

		/// <summary>
		/// The request name and both values are ignored.
		/// </summary>
		protected override void OnRequest(string name, int firstValue, int secondValue)
		{
		}

		protected override ValueTask OnMessageAsync(SshMessageKind kind, string text)
		{
			// Each async override returns an already-completed task, so awaiting callers continue
			// at once.
			return TaskHelpers.CompletedValueTask;
		}

		protected override ValueTask OnEndOfDataAsync()
		{
			return TaskHelpers.CompletedValueTask;
		}

		protected override ValueTask OnStateChangedAsync(SshChannelHandler.ChannelState state)
		{
			return TaskHelpers.CompletedValueTask;
		}

		protected override ValueTask OnClosedAsync()
		{
			return TaskHelpers.CompletedValueTask;
		}
	}
}
