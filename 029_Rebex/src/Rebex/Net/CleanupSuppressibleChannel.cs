/*
 * Wraps an async data channel so that disposal and send-side shutdown reach the inner channel only
 * while a shared switch reports that cleanup is not suppressed, while receive and send are always
 * forwarded. The switch is read at each call rather than at construction, so its owner can change
 * the decision after wrapping.
 */
using System;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;


namespace Rebex.Net
{
	/// <summary>
	/// Wrapper that automatically dispose inner channel if not asked not to do so.
	/// </summary>
	class CleanupSuppressibleChannel : IAsyncDataChannel, IAsyncSendChannel, IDataChannel, IDisposable, IAsyncDisposable, IAsyncReceiveChannel, IDataChannelConvertible
	{

		#region Fields

		private readonly IAsyncDataChannel innerChannel;
		private readonly ICleanupSuppressionSwitch suppressCleanupSwitch;

		#endregion

		public CleanupSuppressibleChannel(IAsyncDataChannel innerChannel, ICleanupSuppressionSwitch suppressCleanupSwitch)
		{
			if (innerChannel == null)
			{
				throw new ArgumentNullException("innerChannel");
			}
			if (suppressCleanupSwitch == null)
			{
				throw new ArgumentNullException("suppressCleanupSwitch");
			}

			this.innerChannel = innerChannel;
			this.suppressCleanupSwitch = suppressCleanupSwitch;
		}

		public IAsyncDataChannel InnerChannel
		{
			get
			{
				return innerChannel;
			}
		}


		#region IDisposable, IAsyncDisposable

		public void Dispose()
		{
			// The explicit cast throws InvalidCastException if the inner channel does not
			// implement IDisposable; when cleanup is suppressed, no cast happens.
			if (!suppressCleanupSwitch.SuppressCleanup)
			{
				((IDisposable)innerChannel).Dispose();
			}
		}

		public Task DisposeAsync()
		{
			if (!suppressCleanupSwitch.SuppressCleanup)
			{
				return ((IAsyncDisposable)innerChannel).DisposeAsync();
			}
			else
			{
				return TaskHelper.CompletedTask;
			}
		}

		#endregion

		#region AsyncDataChannel

		public Task<Int32> ReceiveAsync(ArraySegment<byte> data)
		{
			return ((IAsyncReceiveChannel)innerChannel).ReceiveAsync(data);
		}

		public Task<Int32> SendAsync(ArraySegment<byte> data)
		{
			return ((IAsyncSendChannel)innerChannel).SendAsync(data);
		}

		public Task ShutdownAsync()
		{
			if (!suppressCleanupSwitch.SuppressCleanup)
			{
				return ((IAsyncSendChannel)innerChannel).ShutdownAsync();
			}
			else
			{
				// Suppressed shutdown returns an already completed task, so awaiting callers
				// continue without the inner channel sending any shutdown.
				return TaskHelper.CompletedShutdownTask;
			}
		}

		#endregion

		#region IDataChannelConvertible

		public TInterface As<TInterface>() where TInterface : class
		{
			// The inner channel's own conversion is tried first, and a null result falls back to a
			// plain cast of the inner channel, so the wrapper itself is never returned.
			var convertibleChannel = innerChannel as IDataChannelConvertible;
			if (convertibleChannel != null)
			{
				TInterface result = convertibleChannel.As<TInterface>();
				if (result != null)
				{
					return result;
				}
			}

			return innerChannel as TInterface;
		}

		#endregion
	}



}
