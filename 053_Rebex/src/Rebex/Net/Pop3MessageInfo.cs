using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	/// <summary>
	/// Contains information about an individual message in POP3 mailbox.
	/// </summary>
	[Serializable]
	public sealed class Pop3MessageInfo
	{
		/// <summary>
		/// Zero means the sequence number is unknown; collections skip it when indexing.
		/// </summary>
		private int _number;
		private long _length;
		private string _uid;
		private MimeMessage _headers;
		private bool _headersParsed;
		private Exception _error;

		/// <summary>
		/// Gets the sequence number of the message.
		/// </summary>
		/// <remarks>Value 0 stands for unknown sequence number.</remarks>
		public int SequenceNumber { get { return _number; } }

		/// <summary>
		/// Gets the length of the message in octets.
		/// </summary>
		public long Length { get { return _length; } }

		/// <summary>
		/// Gets the unique ID of the message.
		/// </summary>
		/// <remarks>The value of this property is <c>null</c> if the
		/// unique ID was not retrieved.</remarks>
		public string UniqueId { get { return _uid; } }

		/// <summary>
		/// Indicates whether headers of the message have been
		/// successfully retrieved and parsed.
		/// </summary>
		public bool HeadersParsed { get { return _headersParsed; } }

		/// <summary>
		/// Gets the headers parsing error.
		/// </summary>
		public Exception HeadersParsingError { get { return _error; } }

		/// <summary>
		/// Clears every field the last listing did not fetch, so stale values are not reported as
		/// current; a missing length becomes 0.
		/// </summary>
		internal void RefreshFields(Pop3ListFields retreivedFields)
		{
			if ((retreivedFields & Pop3ListFields.UniqueId) != Pop3ListFields.UniqueId)
				_uid = null;
			if ((retreivedFields & Pop3ListFields.SequenceNumber) != Pop3ListFields.SequenceNumber)
				_number = 0;
			if ((retreivedFields & Pop3ListFields.Length) != Pop3ListFields.Length)
				_length = 0;
		}

		internal Pop3MessageInfo(int number, string uid, long length)
		{
			_number = number;
			_length = length;
			_uid = uid;
			// An empty message is used so the header properties return its defaults rather than
			// throwing on null.
			_headers = new MimeMessage();
		}

		internal Pop3MessageInfo(int number, string uid, long length, MimeMessage headers, Exception parsingError)
		{
			_number = number;
			_length = length;
			_uid = uid;
			if (headers != null)
			{
				_headers = headers;
				// Only a non-null header set marks headers as parsed; a parsing error may be
				// stored either way.
				_headersParsed = true;
			}
			else
			{
				_headers = new MimeMessage();
			}
			_error = parsingError;
		}

		/// <summary>
		///  Gets the origination date and time of the whole message.
		/// </summary>
		public MailDateTime Date
		{
			get { return _headers.Date; }
		}

		/// <summary>
		/// Gets the author(s) (list of mailboxes) of the whole message.
		/// </summary>
		public MailAddressCollection From
		{
			get { return _headers.From; }
		}

		/// <summary>
		/// Gets the mailbox of the sender of the whole message.
		/// </summary>
		public MailAddress Sender
		{
			get { return _headers.Sender; }
		}

		/// <summary>
		/// Gets addresses where the author(s) of the whole message suggest(s) that replies be sent.
		/// </summary>
		public MailAddressCollection ReplyTo
		{
			get { return _headers.ReplyTo; }
		}

		/// <summary>
		/// Gets intended recipients of the whole message.
		/// </summary>
		public MailAddressCollection To
		{
			get { return _headers.To; }
		}

		/// <summary>
		/// Gets additional recipients of the whole message.
		/// </summary>
		public MailAddressCollection CC
		{
			get { return _headers.CC; }
		}

		/// <summary>
		/// Gets the message identifier (optional field) of the whole message.
		/// </summary>
		public MessageId MessageId
		{
			get { return _headers.MessageId; }
		}

		/// <summary>
		/// Gets the message identifier(s) (optional field) of the message(es) to which the whole message is a reply.
		/// </summary>
		public MessageIdCollection InReplyTo
		{
			get { return _headers.InReplyTo; }
		}

		/// <summary>
		/// Gets the subject of the whole message.
		/// </summary>
		public string Subject
		{
			get { return _headers.Subject; }
		}

		/// <summary>
		/// Gets a <see cref="MimeHeaderCollection"/> for use when managing message headers.
		/// </summary>
		public MimeHeaderCollection Headers
		{
			get
			{
				return _headers.Headers;
			}
		}
	}
}
