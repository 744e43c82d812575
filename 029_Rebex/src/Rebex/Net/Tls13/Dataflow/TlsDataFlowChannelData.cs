using System;
using System.Threading.Tasks;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
	/// <summary>
	/// Describes common data and simple owner-invariant methods for TLS <see cref="IDataFlowChannel"/>.
	/// </summary>
	/// <remarks>
	/// Creation of this value class does not verify data anyhow. It only copies
	/// reference values, check on nulls and so on.
	/// </remarks>
	internal class TlsDataFlowChannelData
	{
		#region Constructors

		/// <summary>
		/// Constructs an instance based on provided values.
		/// </summary>
		/// <param name="tlsConnectionId">Unique identification of <see cref="Tls13"/> (client) instance.</param>
		/// <param name="getDataFlowCompletedTaskFunc">Mandatory function to get task that
		/// is completed only after this <see cref="IDataFlowChannel"/> is disposed. Completion does
		/// not mean a success - eventually, the exception provided to method <see cref="IDataFlowChannel.DisposeAsync"/>
		/// faults this task only. You must <b>not</b> call <see cref="IDataFlowChannel"/> members on
		/// this task.</param>
		/// <param name="networkContextFactory">Mandatory factory method to provide an <see cref="IDataFlowContext"/>
		/// instance. The clone is created if and only if some of message-sending methods are called.</param>
		/// <param name="propagateErrorFunc">Optional function to asynchronously propagate error
		/// to the control structures.</param>
		/// <param name="channelSettings">Mandatory settings of <see cref="Tls13"/> (client) channels.</param>
		/// <param name="log">Mandatory logging for this channel.</param>
		public TlsDataFlowChannelData(
			int tlsConnectionId,
			Func<Task> getDataFlowCompletedTaskFunc,
			Func<IDataRequest, IDataFlowContext> networkContextFactory,
			Func<Tls13Error, IDataFlowContext, Task> propagateErrorFunc,
			Tls13ChannelSettings channelSettings,
			ILog log)
		{
			// The completed-task function, the context factory, the settings and the log are
			// required; a null here fails construction at once rather than later inside a channel.
			if (getDataFlowCompletedTaskFunc == null)
			{
				throw new ArgumentNullException(nameof(getDataFlowCompletedTaskFunc));
			}

			if (networkContextFactory == null)
			{
				throw new ArgumentNullException(nameof(networkContextFactory));
			}

			if (channelSettings == null)
			{
				throw new ArgumentNullException(nameof(channelSettings));
			}

			if (log == null)
			{
				throw new ArgumentNullException(nameof(log));
			}

			// Values are stored as given: no copy or validation is made, so the caller keeps
			// ownership of the settings and the log, and later changes to them are seen here.
			TlsConnectionId = tlsConnectionId;
			Log = log;
			GetDataFlowCompletedTaskFunc = getDataFlowCompletedTaskFunc;
			NetworkContextFactory = networkContextFactory;
			Tl13ChannelSettings = channelSettings;
			// A missing error propagator becomes a no-op that returns an already completed task,
			// so callers can always invoke and await it without checking for null first.
			PropagateErrorFunc = propagateErrorFunc ?? ((_, __) => TaskTools.CompletedTask);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets a unique identification of <see cref="Tls13"/> (client) instance.
		/// </summary>
		public int TlsConnectionId { get; private set; }

		/// <summary>
		/// Gets a mandatory logging for this channel.
		/// </summary>
		public ILog Log { get; private set; }

		/// <summary>
		/// Gets a mandatory function to get task that
		/// is completed only after this <see cref="IDataFlowChannel"/> is disposed. Completion does
		/// not mean a success - eventually, the exception provided to method <see cref="IDataFlowChannel.DisposeAsync"/>
		/// faults this task only. You must <b>not</b> call <see cref="IDataFlowChannel"/> members on
		/// this task.
		/// </summary>
		public Func<Task> GetDataFlowCompletedTaskFunc { get; private set; }

		/// <summary>
		/// Gets a mandatory factory method to provide an <see cref="IDataFlowContext"/>
		/// instance. The clone is created if and only if some of message-sending methods are called.
		/// </summary>
		public Func<IDataRequest, IDataFlowContext> NetworkContextFactory { get; private set; }

		/// <summary>
		/// Gets a settings of <see cref="Tls13"/> (client) channels.
		/// </summary>
		public Tls13ChannelSettings Tl13ChannelSettings { get; private set; }

		/// <summary>
		/// Gets an optional function to asynchronously propagate error to the control structures.
		/// </summary>
		public Func<Tls13Error, IDataFlowContext, Task> PropagateErrorFunc { get; private set; }

		#endregion
	}
}
