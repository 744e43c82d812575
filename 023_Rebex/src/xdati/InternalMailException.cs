/*
 * An internal exception type that adds no state of its own; each constructor just forwards its
 * arguments to System.Exception.
 */
using System;

namespace xdati
{
	internal class InternalMailException:System.Exception
	{

		#region Constructor_____________________________________________________________

		public InternalMailException()
		{
		}

		public InternalMailException(string message):base(message)
		{
		}

		/// <summary>
		/// The wrapped exception stays reachable through InnerException.
		/// </summary>
		public InternalMailException(string message,Exception innerException):base(message,innerException)
		{
		}

		#endregion

	}

}
