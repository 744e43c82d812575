namespace ihqef
{
	using System;

	/// <summary>
	/// Represents network connection error.
	/// </summary>
	/// <seealso cref="ebspe" />
	internal class NetworkConnectionException : ebspe
	{
		#region Constructors and Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		public NetworkConnectionException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="alert">SSL alert sent.</param>
		public NetworkConnectionException(xzmjl<tejie> alert) : base(alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="message">Exception details.</param>
		public NetworkConnectionException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="message">Exception details.</param>
		/// <param name="alert">SSL alert sent.</param>
		public NetworkConnectionException(string message, xzmjl<tejie> alert) : base(message, alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="message">Exception details.</param>
		/// <param name="innerException">Inner exception.</param>
		/// <param name="alert">SSL alert sent.</param>
		public NetworkConnectionException(
			string message,
			Exception innerException,
			xzmjl<tejie> alert) : base(message,
				innerException,
				alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="message">Exception details.</param>
		/// <param name="innerException">Inner exception.</param>
		public NetworkConnectionException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkConnectionException"/> class.
		/// </summary>
		/// <param name="message">Exception details.</param>
		/// <param name="innerException">The inner exception that caused this exception.</param>
		/// <param name="status">Session termination reason.</param>
		public NetworkConnectionException(string message, Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status) :
			base(message, innerException)
		{
			// The status is set here rather than passed to the base constructor, because no base
			// overload called in this file takes one, so the base constructor runs before Status
			// holds the termination reason. This overload passes no alert, so an instance built
			// through it records a termination reason but no sent alert. Instances built through
			// the other constructors never get a Status from this class.
			Status = status;
		}

		#endregion
	}
}
