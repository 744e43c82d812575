namespace FileServer.Ssh
{
	/// <summary>
	/// Provides SSH service abstraction.
	/// </summary>
	internal abstract class SshService
	{
		/// <summary>
		/// The service name, as used by the SSH protocol.
		/// </summary>
		public abstract string Name { get; }
		/// <summary>
		/// Returns a snapshot of the channels currently registered.
		/// </summary>
		public abstract IChannelInfo[] GetChannels();

		/// <summary>
		/// Initializes the service.
		/// </summary>
		protected internal abstract void Initialize(ServerSession session);

		/// <summary>
		/// Processes a received message.
		/// </summary>
		protected internal abstract void ProcessMessage(FileServer.Ssh.MessageType type, FileServer.Ssh.SshPacket packet, int sequenceNumber);

		/// <summary>
		/// Shuts down the service.
		/// </summary>
		protected internal abstract void Shutdown();
	}
}
