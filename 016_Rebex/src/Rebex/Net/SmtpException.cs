// Written from its callers (016's Smtp client, Mail/SystemSmtp.cs, 056's SmtpRejectedRecipientList): the SMTP client's
// error, the server's reply it carries, and the recipients that the server refused.
using System;

namespace Rebex.Net
{
	/// <summary>A reply of the SMTP server: its three-digit code and its lines of text.</summary>
	public class SmtpResponse
	{
		private readonly string[] _lines;

		public SmtpResponse(int code, string[] lines)
		{
			Code = code;
			_lines = lines;
		}

		public int Code { get; }

		/// <summary>The first digit of the code: 2 done, 3 go on, 4 failed for now, 5 failed.</summary>
		public int Group
		{
			get { return Code / 100; }
		}

		/// <summary>The text of the reply, its lines joined.</summary>
		public string Description
		{
			get { return string.Join("\r\n", _lines); }
		}

		public string[] Lines
		{
			get { return (string[])_lines.Clone(); }
		}

		public override string ToString()
		{
			return Code + " " + Description;
		}
	}

	/// <summary>A recipient that the server refused, with the reason.</summary>
	public class SmtpRejectedRecipient
	{
		public SmtpRejectedRecipient(string address, Exception error)
		{
			Address = address;
			Error = error;
			SmtpException smtp = error as SmtpException;
			if (smtp != null)
				Response = smtp.Response;
		}

		public SmtpRejectedRecipient(string address, SmtpResponse response)
		{
			Address = address;
			Response = response;
		}

		public string Address { get; }

		public SmtpResponse Response { get; }

		public Exception Error { get; }
	}

	/// <summary>The arguments of the RejectedRecipient event: the recipient, the server's reply; Ignore goes on without it.</summary>
	public class SmtpRejectedRecipientEventArgs : EventArgs
	{
		public SmtpRejectedRecipientEventArgs(string recipient, SmtpResponse response)
		{
			Recipient = recipient;
			Response = response;
		}

		public string Recipient { get; }

		public SmtpResponse Response { get; }

		public bool Ignore { get; set; }
	}

	/// <summary>An SMTP operation failed: the status, the server's reply where there was one, the refused recipients.</summary>
	public class SmtpException : NetworkSessionException
	{
		private readonly SmtpRejectedRecipient[] _rejected;

		public SmtpException(string message, SmtpExceptionStatus status)
			: this(message, (Exception)null, status)
		{
		}

		public SmtpException(string message, Exception inner, SmtpExceptionStatus status)
			: base(message, inner)
		{
			Status = status;
			_rejected = new SmtpRejectedRecipient[0];
		}

		internal SmtpException(string message, SmtpExceptionStatus status, SmtpRejectedRecipient[] rejected)
			: this(message, (Exception)null, status)
		{
			_rejected = rejected;
		}

		/// <summary>The server refused a command: its reply is the message.</summary>
		public SmtpException(SmtpResponse response)
			: this(response.ToString(), (Exception)null, SmtpExceptionStatus.ProtocolError)
		{
			Response = response;
		}

		public SmtpExceptionStatus Status { get; }

		public SmtpResponse Response { get; }

		/// <summary>The recipients that the server refused.</summary>
		public SmtpRejectedRecipient[] GetRejectedRecipients()
		{
			return (SmtpRejectedRecipient[])_rejected.Clone();
		}
	}
}
