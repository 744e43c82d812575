namespace FileServer.Ssh
{
	
	/// <summary>
	/// Channel message abstraction.
	/// </summary>
	internal abstract class ChannelMessage : IOutgoingMessage
	{
		// message ID
		private MessageType messageType;
		
		/// <summary>
		/// Gets or sets the message ID.
		/// </summary>
		public FileServer.Ssh.MessageType Type { get { return messageType; } set { messageType = value; } }

		/// <summary>
		/// Sends a channel message.
		/// </summary>
		void IOutgoingMessage.Write(FileServer.Ssh.SshPacket packet)
		{
			// The message id byte precedes the content that subclasses write.
			packet.WriteByte((byte)messageType);
			WriteContent(packet);
		}
		
		/// <summary>
		/// Sends a message's content.
		/// </summary>
		protected abstract void WriteContent(FileServer.Ssh.SshPacket packet);

		/// <summary>
		/// Gets a value indicating whether the message is significant.
		/// </summary>
		public virtual bool IsSignificant { get { return true; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelMessage"/> class.
		/// </summary>
		public ChannelMessage(FileServer.Ssh.MessageType type)
		{
			messageType = type;
		}
	}
}
