/*
 * Wraps a channel so that disposing, flushing and rebinding reach it only while a shared switch
 * does not report IsDisposed; reads and writes always pass straight through. The switch is passed
 * in rather than owned, so whoever holds it decides when these calls stop reaching the inner
 * channel.
 */
namespace Rebex.Net.Proxy
{
    class ChannelSuppressDisposedDecorator : Channel, InputChannel, OutputChannel, FlushableChannel, RebindableChannel, System.IDisposable
    {
        /// <summary>
        /// Every forwarded call casts this field to an interface, so the wrapped object must
        /// implement each interface it is used through, or the cast throws InvalidCastException.
        /// </summary>
        private readonly Channel _innerChannel;
        private readonly ChannelSuppressDisposedSwitch _suppressCleanupSwitch;

        /// <summary>
        /// Creates instance
        /// </summary>
        /// <param name="innerChannel">Inner</param>
        /// <param name="suppressCleanupSwitch">Cleanup switch</param>
        public ChannelSuppressDisposedDecorator(Channel innerChannel, ChannelSuppressDisposedSwitch suppressCleanupSwitch)
        {
            if (innerChannel == null)
                throw new System.ArgumentNullException("innerChannel");
            if (suppressCleanupSwitch == null)
                throw new System.ArgumentNullException("suppressCleanupSwitch");

            _innerChannel = innerChannel;
            _suppressCleanupSwitch = suppressCleanupSwitch;
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            // Once the switch reports disposed, the inner channel is left undisposed; before that,
            // each Dispose call is forwarded again.
            if (_suppressCleanupSwitch.IsDisposed) return;
            ((System.IDisposable)_innerChannel).Dispose();
        }

        /// <summary>
        /// Flushes the channel
        /// </summary>
        public System.Threading.Tasks.Task FlushAsync()
        {
            if (!_suppressCleanupSwitch.IsDisposed) return ((FlushableChannel)_innerChannel).FlushAsync();
            // Skipping the flush still gives callers a task they can await.
            return TaskHelper.CompletedTask;
        }

        #region Delegates to _innerChannel

        /// <inheritdoc />
        public System.Threading.Tasks.Task<int> ReadAsync(System.ArraySegment<byte> buffer)
        {
            // Reads and writes never consult the switch.
            return ((InputChannel)_innerChannel).ReadAsync(buffer);
        }
        /// <inheritdoc />
        public System.Threading.Tasks.Task<int> WriteAsync(System.ArraySegment<byte> buffer)
        {
            return ((OutputChannel)_innerChannel).WriteAsync(buffer);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task RebindAsync()
        {
            if (!_suppressCleanupSwitch.IsDisposed) return ((RebindableChannel)_innerChannel).RebindAsync();
            return TaskHelper.DefaultTask;
        }

        #endregion
    }
}
