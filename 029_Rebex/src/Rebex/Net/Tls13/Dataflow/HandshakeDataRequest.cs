/*
 * A data request that carries TLS 1.3 handshake content through the data-flow channel. Both
 * constructors pass DataRequestType.Other to the base class, and the object also serves as a
 * channel message: ProcessMessage hands it back to the channel's HandleMessageAsync. Its
 * received-data view reports Handshake content with an empty Data view, no fragment and no receive
 * request. Results of handshake state transitions are collected in a list that callers read
 * through HandshakeTransitionResults.
 */
using System.Collections.Generic;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Tasks;
using Rebex.Utils;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
	internal class HandshakeDataRequest : DataRequest, IChannelDataReceivedMessage, IChannelMessage
	{
		/// <summary>
		/// Created in both constructors, so it is never null; the property returns this same
		/// instance, so callers add results to it directly.
		/// </summary>
		private readonly List<HandshakeTransitionResult> _handshakeTransitionResults;

		public HandshakeDataRequest(ArrayView<byte> requestBuffer, int connectionId, long requestId, CancellationTokenSource dataFlowCts)
			: base(DataRequestType.Other, requestBuffer, connectionId, requestId, dataFlowCts)
		{
			_handshakeTransitionResults = new List<HandshakeTransitionResult>();
		}

		public HandshakeDataRequest(ArrayView<byte> requestBuffer, PreventInliningTaskCompletionSource<int> taskCompletionSource, int connectionId, int requestId, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts)
			: base(DataRequestType.Other, requestBuffer, taskCompletionSource, connectionId, requestId, cancellationToken, dataFlowCts, -1)
		{
			_handshakeTransitionResults = new List<HandshakeTransitionResult>();
		}

		/// <summary>
		/// The request passes itself to the channel, and the task returned is the channel's own
		/// task for handling it.
		/// </summary>
		Task IChannelMessage.ProcessMessage(ITlsDataFlowChannel tlsDataFlowChannel)
		{
			return tlsDataFlowChannel.HandleMessageAsync(this);
		}

		DataRequest IChannelDataReceivedMessage.Request
		{
			get { return this; }
		}

		ContentType IChannelDataReceivedMessage.ContentType
		{
			// Always Handshake, whatever bytes are in the request buffer.
			get { return ContentType.Handshake; }
		}

		ReceiveDataRequest IChannelDataReceivedMessage.ReceiveDataRequest
		{
			get { return null; } // not supported with Handshake data.
		}

		bool IChannelDataReceivedMessage.IsFragment
		{
			get { return false; } // not supported with Handshake data.
		}

		ArrayView<byte> IChannelDataReceivedMessage.Data
		{
			get { return ArrayView<byte>.Empty; } // not used in HandshakeDataRequest - data are already held as parsed messages.
		}

		public List<HandshakeTransitionResult> HandshakeTransitionResults
		{
			get { return _handshakeTransitionResults; }
		}
	}
}
