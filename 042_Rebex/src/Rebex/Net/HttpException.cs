using System;
using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Exception which occurred during HTTP Web Request.
	/// </summary>
	[Serializable]
	class HttpException : WebException
	{
		/// <summary>
		/// Initializes a new instance of the <b>HttpException</b> class.
		/// </summary>
		/// <param name="message">A <b>String</b>  containing a human-readable error message.</param>
		/// <param name="status">One of the <b>WebExceptionStatus</b> values.</param>
		public HttpException(string message, WebExceptionStatus status) : base(message, status)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>HttpException</b> class.
		/// </summary>
		/// <param name="message">A <b>String</b> containing a human-readable error message.</param>
		/// <param name="status">One of the <b>WebExceptionStatus</b> values.</param>
		/// <param name="response">A <b>WebResponse</b> instance containing the response received from the ext resource.</param>
		public HttpException(string message, WebExceptionStatus status, WebResponse response)
			: base(message, null, status, response)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>HttpException</b> class.
		/// </summary>
		/// <param name="message">A <b>String</b> containing a human-readable error message.</param>
		/// <param name="status">One of the <b>WebExceptionStatus</b> values.</param>
		/// <param name="innerException">An <b>Exception</b> that occurred while the <b>WebRequest</b> was running or <B>null</B>.</param>
		public HttpException(string message, WebExceptionStatus status, Exception innerException)
			: base(message, innerException, status, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>HttpException</b> class.
		/// </summary>
		/// <param name="message">A <b>String</b> containing a human-readable error message.</param>
		/// <param name="status">One of the <b>WebExceptionStatus</b> values.</param>
		/// <param name="response">A <b>WebResponse</b> instance containing the response received from the ext resource.</param>
		/// <param name="innerException">An <b>Exception</b> that occurred while the <b>WebRequest</b> was running or <B>null</B>.</param>
		public HttpException(string message, WebExceptionStatus status, WebResponse response, Exception innerException)
			: base(message, innerException, status, response)
		{
		}
	}
}
