using System;
using System.Threading.Tasks;

namespace jalledor
{
	/// <summary>
	/// Holds the dataflow nodes and dependencies of a TLS connection channel.
	/// </summary>
	internal class ChannelConfiguration
	{
		private int tlsConnectionId;
		private jjtzq<cqbpl<peazb>> receiveNode;
		private jjtzq<cqbpl<pszha>> sendNode;
		private jjtzq<object> loggerNode;
		private oyrps log;
		private Func<Task> getDataFlowCompletedTaskFunc;
		private Func<pjfsv, bxvyy> networkContextFactory;
		private sxpnm channelSettings;
		private Func<rzrhu, bxvyy, Task> propagateErrorFunc;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelConfiguration"/> class.
		/// </summary>
		public ChannelConfiguration(
			int tlsConnectionId,
			jjtzq<cqbpl<peazb>> receiveNode,
			jjtzq<cqbpl<pszha>> sendNode,
			jjtzq<object> loggerNode,
			Func<Task> getDataFlowCompletedTaskFunc,
			Func<pjfsv, bxvyy> networkContextFactory,
			Func<rzrhu, bxvyy, Task> propagateErrorFunc,
			sxpnm channelSettings,
			oyrps log)
		{
			// Every dependency except tlsConnectionId and propagateErrorFunc must be non-null; the
			// checks run in parameter order, so the first null argument is the one named in the
			// exception.
			if (receiveNode == null)
			{
				throw new ArgumentNullException(nameof(receiveNode));
			}
			if (sendNode == null)
			{
				throw new ArgumentNullException(nameof(sendNode));
			}
			if (loggerNode == null)
			{
				throw new ArgumentNullException(nameof(loggerNode));
			}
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
			// The cast to object compares the reference directly, so any == operator defined on
			// oyrps is bypassed and only a real null reference is rejected.
			if ((object)log == null)
			{
				throw new ArgumentNullException(nameof(log));
			}

			// Assignment happens only after every check passes, so a failed construction never
			// yields a partly filled configuration.
			TlsConnectionId = tlsConnectionId;
			ReceiveNode = receiveNode;
			SendNode = sendNode;
			LoggerNode = loggerNode;
			Log = log;
			GetDataFlowCompletedTaskFunc = getDataFlowCompletedTaskFunc;
			NetworkContextFactory = networkContextFactory;
			ChannelSettings = channelSettings;
			// propagateErrorFunc is the only dependency allowed to be null; it then falls back to
			// a callback that ignores the error and context and returns fmnhh.cymhy, so
			// PropagateErrorFunc is never null after construction.
			PropagateErrorFunc = propagateErrorFunc ?? ((error, context) => fmnhh.cymhy);
		}

		/// <summary>
		/// The <see cref="tlsConnectionId"/> of TLS connection.
		/// </summary>
		public int TlsConnectionId
		{
			get => tlsConnectionId;
			// All setters are private, so each value is fixed once the constructor returns.
			private set => tlsConnectionId = value;
		}

		/// <summary>
		/// The receive node.
		/// </summary>
		public jjtzq<cqbpl<peazb>> ReceiveNode
		{
			get => receiveNode;
			private set => receiveNode = value;
		}

		/// <summary>
		/// The sender.
		/// </summary>
		public jjtzq<cqbpl<pszha>> SendNode
		{
			get => sendNode;
			private set => sendNode = value;
		}

		/// <summary>
		/// The logger node.
		/// </summary>
		public jjtzq<object> LoggerNode
		{
			get => loggerNode;
			private set => loggerNode = value;
		}

		/// <summary>
		/// The log writer.
		/// </summary>
		public oyrps Log
		{
			get => log;
			private set => log = value;
		}

		/// <summary>
		/// The get data flow completed task function.
		/// </summary>
		public Func<Task> GetDataFlowCompletedTaskFunc
		{
			get => getDataFlowCompletedTaskFunc;
			private set => getDataFlowCompletedTaskFunc = value;
		}

		/// <summary>
		/// The network context factory.
		/// </summary>
		public Func<pjfsv, bxvyy> NetworkContextFactory
		{
			get => networkContextFactory;
			private set => networkContextFactory = value;
		}

		/// <summary>
		/// The channel settings.
		/// </summary>
		public sxpnm ChannelSettings
		{
			get => channelSettings;
			private set => channelSettings = value;
		}

		/// <summary>
		/// The propagate error function.
		/// </summary>
		public Func<rzrhu, bxvyy, Task> PropagateErrorFunc
		{
			get => propagateErrorFunc;
			private set => propagateErrorFunc = value;
		}
	}
}
