using System;

namespace Rebex
{
	/// <summary>
	/// Exception class used by Rebex components.
	/// </summary>
	[Serializable]
	internal class RebexException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RebexException" /> class.
		/// </summary>
		public RebexException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RebexException" /> class,
		/// specifying a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public RebexException(string message, Exception innerException)
			: base(message, innerException)
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RebexException" /> class.
		/// </summary>
		internal RebexException(string messageFormat, params object[] args)
			: base(string.Format(messageFormat ?? string.Empty, args))
		{
		}

	}
}
