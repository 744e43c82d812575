namespace Rebex.Net.Tls13
{
	using System;
	using System.Runtime.Serialization;

	using Rebex.Net.Tls13.AlertProtocol;

	/// <summary>
	/// The exception that is thrown when the TLS 1.3 subsystem fails. <see cref="Tls13Alert"/> holds the
	/// alert that goes with the failure, if there is one.
	/// </summary>
	[Serializable]
	internal class Tls13Exception : Exception
	{
		public Tls13Exception()
		{
		}

		public Tls13Exception(string message) : base(message)
		{
		}

		public Tls13Exception(string message, Exception innerException) : base(message, innerException)
		{
		}

		public Tls13Exception(string message, Exception innerException, Optional<Alert> alert) : base(message, innerException)
		{
			Tls13Alert = alert;
		}

		protected Tls13Exception(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public Optional<Alert> Tls13Alert { get; private set; }

		/// <summary>
		/// A failure of the subsystem, with the message of its cause.
		/// </summary>
		public static Tls13Exception CreateGeneralTls13Exception(Exception innerException)
		{
			return CreateGeneralTls13Exception(null, innerException, default(Optional<Alert>));
		}

		public static Tls13Exception CreateGeneralTls13Exception(string message, Exception innerException, Optional<Alert> alert)
		{
			if (string.IsNullOrEmpty(message))
				message = innerException != null ? innerException.Message : "TLS 1.3 failure.";
			return new Tls13Exception(message, innerException, alert);
		}

		public static Tls13Exception CreateTimeoutTls13Exception(Exception innerException)
		{
			return new Tls13Exception("TLS 1.3 operation timed out.", innerException);
		}

		/// <summary>
		/// Hands a Tls13Exception on as it is and wraps any other exception in one.
		/// </summary>
		public static Exception WrapAsTls13Exception(Exception exception)
		{
			if (exception is Tls13Exception)
				return exception;
			return CreateGeneralTls13Exception(exception);
		}
	}
}
