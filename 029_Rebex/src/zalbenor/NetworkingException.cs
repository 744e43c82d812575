namespace zalbenor
{
	using System;

	/// <summary>
	/// Base class for networking exceptions.
	/// </summary>
	public abstract class NetworkingException : Exception
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkingException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public NetworkingException(string message)
		: this(message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkingException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">Inner exception, or null.</param>
		public NetworkingException(string message, Exception inner)
		: base(message, inner)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets error status.
		/// </summary>
		public vwara Status
		{
			// Status is kept in Data under "Status"; a missing entry or a value of another type
			// reads as vwara.zkqar rather than throwing.
			get { return Data["Status"] as vwara? ?? vwara.zkqar; }
			// Code holding the exception can also overwrite these values through Data with the
			// same keys.
			protected set { Data["Status"] = value; }
		}

		/// <summary>
		/// Gets protocol result code.
		/// </summary>
		public string? ProtocolCode
		{
			// A missing key or a non-string value reads as null.
			get { return Data["ProtocolCode"] as string; }
			protected set { Data["ProtocolCode"] = value; }
		}

		/// <summary>
		/// Gets protocol message.
		/// </summary>
		public string? ProtocolMessage
		{
			get { return Data["ProtocolMessage"] as string; }
			protected set { Data["ProtocolMessage"] = value; }
		}

		#endregion
	}
}
