/*
 * An internal TLS 1.3 exception type whose constructors pass message, inner exception and log
 * category to the base exception type.
 */
namespace Rebex.Net.Tls13
{
	internal class Tls13InternalException : Rebex.Net.Tls13.Tls13Exception
	{
		public Tls13InternalException()
		{
		}

		public Tls13InternalException(CategorySet<LogCategory> logCategory) : base(logCategory)
		{
		}

		public Tls13InternalException(string message) : base(message)
		{
		}

		public Tls13InternalException(string message, CategorySet<LogCategory> logCategory) : base(message, logCategory)
		{
		}

		public Tls13InternalException(string message, System.Exception innerException, CategorySet<LogCategory> logCategory) : base(message, innerException, logCategory)
		{
		}

		public Tls13InternalException(string message, System.Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Only this overload takes a reason, storing it in the inherited reason member after the
		/// base constructor runs; it passes no log category.
		/// </summary>
		public Tls13InternalException(string message, System.Exception innerException, Tls13ExceptionReason exceptionReason) : base(message, innerException)
		{
			reason = exceptionReason;
		}
	}
}
