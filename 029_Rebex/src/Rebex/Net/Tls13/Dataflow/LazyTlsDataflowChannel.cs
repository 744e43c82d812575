/*
 * Defers building the real TLS data-flow channel until a member first needs it, then forwards each
 * method call and the DataFlowNode getter to that single instance unchanged. The factory delegate
 * is supplied once in the constructor and run at most once. All later calls share its result. The
 * wrapper holds no other state and adds no logic of its own.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Utils.Functional;
using System.Threading;

namespace Rebex.Net.Tls13.DataFlow
{
    /// <summary>
    /// A thin wrapper around <see cref="ITlsDataFlowChannel"/>.
    /// The benefit this class provides is that the wrapped <see cref="ITlsDataFlowChannel"/> is created lazily (upon 1st access).
    /// </summary>
    internal class LazyTlsDataFlowChannel : ITlsDataFlowChannel
    {
        /// <summary>
        /// Holds the factory; Value runs it on first access and caches the channel for the lifetime
        /// of this wrapper.
        /// </summary>
        private readonly Lazy<ITlsDataFlowChannel> _realDataflowChannel;

        public LazyTlsDataFlowChannel(Func<ITlsDataFlowChannel> realDataflowChannelCreator)
        {
            // A null factory is rejected here rather than surfacing later as a failure on first
            // use.
            if (realDataflowChannelCreator == null)
            {
                throw new ArgumentNullException(nameof(realDataflowChannelCreator));
            }

            // ExecutionAndPublication locks creation so concurrent first calls run the factory
            // only once and all see the same channel; if the factory throws, Lazy caches that
            // exception and every later access rethrows it.
            _realDataflowChannel = new Lazy<ITlsDataFlowChannel>(realDataflowChannelCreator, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public void Dispose()
        {
            // Reading Value builds the channel if nothing used it yet, so disposing an unused
            // wrapper first runs the factory.
            _realDataflowChannel.Value.Dispose();
        }

        public Task DisposeAsync()
        {
            return _realDataflowChannel.Value.DisposeAsync();
        }

        /// <summary>
        /// The wrapped channel's task is returned without awaiting, so its completion and
        /// exceptions reach the caller directly.
        /// </summary>
        public Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            return _realDataflowChannel.Value.ReceiveAsync(data);
        }

        public Task<int> SendAsync(ArraySegment<byte> data)
        {
            return _realDataflowChannel.Value.SendAsync(data);
        }

        public Task ShutdownAsync()
        {
            return _realDataflowChannel.Value.ShutdownAsync();
        }

        public Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType)
        {
            return _realDataflowChannel.Value.RequestReceiveAsync(scheduledOperationTaskType);
        }

        public Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType, TimeSpan receiveTimeout)
        {
            return _realDataflowChannel.Value.RequestReceiveAsync(scheduledOperationTaskType, receiveTimeout);
        }

        public Task HandleMessageAsync(IChannelDataReceivedMessage receivedMessage)
        {
            return _realDataflowChannel.Value.HandleMessageAsync(receivedMessage);
        }

        public Task HandleMessageAsync(IChannelDataSendMessage sendMessage)
        {
            return _realDataflowChannel.Value.HandleMessageAsync(sendMessage);
        }

        public Task HandleMessageAsync(IRunFuncMessage message)
        {
            return _realDataflowChannel.Value.HandleMessageAsync(message);
        }

        /// <summary>
        /// This overload has no stopSend argument; its arguments pass through as given, and the
        /// real channel handles any default.
        /// </summary>
        public Task<int> SendAsync(
            SendDataInfo sendDataInfo,
            Optional<KeyScheduleResultBase> dataKeySchedule,
            Optional<KeyScheduleResultBase> newKeyScheduleAfterSend)
        {
            return _realDataflowChannel.Value.SendAsync(sendDataInfo, dataKeySchedule, newKeyScheduleAfterSend);
        }

        public Task<int> SendAsync(
            SendDataInfo sendDataInfo,
            Optional<KeyScheduleResultBase> dataKeySchedule,
            Optional<KeyScheduleResultBase> newKeyScheduleAfterSend,
            bool stopSend)
        {
            return _realDataflowChannel.Value.SendAsync(sendDataInfo, dataKeySchedule, newKeyScheduleAfterSend, stopSend);
        }

        public Task<IDataFlowContext> CreateDataFlowContextForHandshakeAsync()
        {
            return _realDataflowChannel.Value.CreateDataFlowContextForHandshakeAsync();
        }

        public IDataFlowInputNode<Tls13Result<IChannelMessage>> DataFlowNode
        {
            // This getter also forces creation, so merely reading DataFlowNode instantiates the
            // real channel.
            get { return _realDataflowChannel.Value.DataFlowNode; }
        }

        public Task ChangeSecrets(Optional<KeyScheduleResultBase> newSecrets)
        {
            return _realDataflowChannel.Value.ChangeSecrets(newSecrets);
        }
    }
}
