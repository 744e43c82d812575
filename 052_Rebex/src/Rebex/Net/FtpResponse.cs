namespace Rebex.Net
{
	using Rebex.Net.Internal;
	using System;

	/// <summary>
	/// Holds raw response text with one byte stuffed terminator removed and with ending Telnet &lt;CRLF&gt; line. 
	/// </summary>
	/// <remarks>
	/// <para>
	/// Parsed numeric code, reply parameter (description) and group are also available by the Code, Description and Group properties.
	/// The entire response text (except for the one byte stuffed terminator) is available by the Raw property.
	/// </para>
	/// </remarks>
	[Serializable]
	public class FtpResponse
	{
		int _code;
		string _description;
		string _raw;

		/// <summary>
		/// Gets the raw text of the response including an ending of the Telnet &lt;CRLF&gt; line.
		/// </summary>
		public string Raw
		{
			get
			{
				// Raw is rebuilt only when missing, using the "code description CRLF" form, and is
				// cached after that.
				if (_raw == null)
				{
					_raw = _code.ToString() + " " + _description + "\r\n";
				}
				return _raw;
			}
		}

		/// <summary>
		/// Gets raw text following the reply numeric code and separator (without &lt;CRLF&gt; ending).
		/// </summary>
		public string Description
		{
			get { return _description; }
		}

		/// <summary>
		/// Gets the numeric code of the FTP reply.
		/// </summary>
		public int Code
		{
			get { return _code; }
		}

		/// <summary>
		/// Gets the group of the FTP reply. Value is in range 1..5
		/// </summary>
		public int Group
		{
			// Integer division gives the first digit, for example 331 / 100 = 3.
			get { return _code / 100; }
		}

		/// <summary>
		/// Creates an empty FtpResponse.
		/// </summary>
		internal FtpResponse()
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpResponse class. 
		/// </summary>
		/// <param name="code">Numeric code of the response.</param>
		/// <param name="description">Server's text comment for the response.</param>
		/// <param name="raw">Raw text of the response.</param>
		public FtpResponse(int code, string description, string raw)
		{
			// Only three-digit codes 100..599 are accepted, which keeps Group in 1..5.
			if (code < 100 || code >= 600)
				throw new ArgumentOutOfRangeException("code", code, "Argument is out of range of valid values.");

			_code = code;
			_description = description;
			_raw = raw;
		}

		/// <summary>
		/// Sets the response code and description from a line by the line index.
		/// </summary>
		/// <param name="line">The line the response code and description are obtained from.</param>
		/// <param name="index">Index of the end of the description in the line.</param>
		internal void SetFromLine(string line, int index)
		{
			try
			{
				_code = Int32.Parse(line.Substring(0, 3));
				// The description starts after the three-digit code and one separator character
				// and runs to the given index.
				_description = line.Substring(4, index - 4).Trim();
				// Clearing Raw makes the next read rebuild it from the new code and description.
				_raw = null;
			}
			catch
			{
				// A short line, a non-numeric code or a bad index all end up as this protocol
				// violation.
				throw new FtpException("Invalid FTP code.", FtpExceptionStatus.ServerProtocolViolation);
			}
			if (_code < 100 || _code >= 600)
				throw new FtpException(string.Format("Invalid FTP response ({0}).", "D"), FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Sets the response description and raw text from given multiline response text. 
		/// </summary>
		/// <param name="text">The text to set the response description and raw text from.</param>
		/// <param name="start">Starting index in the text to set the data from.</param>
		internal void SetMultilineText(string text, int start)
		{
			// Skips the code and separator (4 characters) and drops the last 2 characters, the
			// ending CRLF.
			_description = text.Substring(start + 4, text.Length - start - 6);
			_raw = text;
		}

		/// <summary>
		/// Creates a duplicate of this FtpResponse.
		/// </summary>
		/// <returns>Duplicate of this FtpResponse.</returns>
		internal FtpResponse CreateCopy()
		{
			// The constructor rejects codes outside 100..599, so it is given a valid value and the
			// real code is assigned directly after, even an empty one of 0.
			FtpResponse copy = new FtpResponse(200, _description, _raw);
			copy._code = _code;
			return copy;
		}

		/// <summary>
		/// Resets the response.
		/// </summary>
		internal void Reset()
		{
			_code = 0;
			_description = null;
			_raw = null;
		}
	}
}
