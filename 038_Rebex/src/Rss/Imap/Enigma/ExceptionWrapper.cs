using System;

namespace Rss.Imap.Enigma
{
	/// <summary>
	/// Wraps any exception with a new exception that carries its message.
	/// </summary>
	class ExceptionWrapper : Exception
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionWrapper"/> class.
        /// </summary>
        /// <param name="e">The exception.</param>
        public ExceptionWrapper(Exception e)
            : this(e.Message, e)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExceptionWrapper"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public ExceptionWrapper(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
