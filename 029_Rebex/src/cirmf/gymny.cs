using System;

namespace cirmf
{
	/// <summary>
	/// Provides data for the message received event.
	/// </summary>
	public class gymny : EventArgs
	{
		private readonly qpgkn message;
		private readonly jralr packet;
		private readonly string renegotiatedKexName;


		/// <summary>
		/// Gets received message.
		/// </summary>
		/// <value>The received message.</value>
		public qpgkn qxyjs { get => message; }

		/// <summary>
		/// Gets received packet (if message is raw SSH packet).
		/// </summary>
		/// <value>The received packet.</value>
		/// <remarks>
		/// This member is only valid if message is received from SSH transport layer.
		/// </remarks>
		public jralr fpvkm { get => packet; }

		/// <summary>
		/// Gets the name of the key exchange algorithm in packet received if key exchange is being renegotiated.
		/// </summary>
		/// <value>The name of the key exchange algorithm in packet received if key exchange is being renegotiated.</value>
		/// <remarks>
		/// This member is only valid if message is received from SSH transport layer.
		/// </remarks>
		internal string irkvq { get => renegotiatedKexName; }

		/// <summary>
		/// Gets or sets a value indicating whether the message was fully read and processed in a custom event handler.
		/// </summary>
		/// <value>
		/// <c>true</c> if the message was read and processed in a custom event handler; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// Default value is <c>false</c>. Set <see cref="seqfb"/> to <c>true</c> if you need to read
		/// and process the message in the event handler. This will discard the message, and it will not
		/// be processed further.
		/// </remarks>
		public bool seqfb { get; set; }


		/// <summary>
		/// Initializes an instance of the <see cref="gymny"/> class.
		/// </summary>
		/// <param name="message">Received message.</param>
		public gymny(qpgkn message)
		{
			// With this constructor the packet is null, and so is the renegotiated key exchange
			// name.
			this.message = message;
		}


		/// <summary>
		/// Initializes an instance of the <see cref="gymny"/> class.
		/// </summary>
		/// <param name="packet">Received packet.</param>
		public gymny(jralr packet)
			: this(packet, null)
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="gymny"/> class.
		/// </summary>
		/// <param name="packet">Received packet.</param>
		/// <param name="renegotiatedKexName">The name of the requested key exchange algorithm if key exchange is being renegotiated.</param>
		internal gymny(jralr packet, string renegotiatedKexName)
		{
			this.packet = packet;
			// The message is read from the packet, so both getters describe the same data. A null
			// packet would throw here.
			this.message = packet.txkhz;
			// Null unless the caller is in the middle of renegotiating key exchange.
			this.renegotiatedKexName = renegotiatedKexName;
		}
	}
}
