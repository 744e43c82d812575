using System;

namespace Rebex.Net
{
	/// <summary>
	/// Data for the <see cref="Imap.Notification"/> event.
	/// </summary>
	[Serializable]
	public class ImapNotificationEventArgs : EventArgs
	{
		private readonly ImapNotification _notification;
		private readonly ImapResponse _response;
		private readonly int _line;
		private readonly bool _solicited;

		/// <summary>
		/// Type of the notification.
		/// </summary>
		public ImapNotification Notification
		{
			get { return _notification; }
		}

		/// <summary>
		/// Response to notification.
		/// </summary>
		public ImapResponse Response
		{
			get { return _response; }
		}

		/// <summary>
		/// Line with the notification.
		/// </summary>
		public int Line
		{
			get { return _line; }
		}

		/// <summary>
		/// Is this notification associated with the command.
		/// </summary>
		public bool Solicited
		{
			get { return _solicited; }
		}

		/// <summary>
		/// Number of message affected.
		/// </summary>
		public int Number
		{
			get
			{
				ImapResponseLine[] lines = _response.GetLines();
				// The message number is read from the parameters of the stored line and falls back
				// to 0 when they do not parse; a line index beyond the response lines throws here,
				// not in the constructor.
				return lagni.ImapStringTools.ParseInt(lines[_line].Parameters, 0);
			}
		}

		/// <summary>
		/// The response is not checked for null, so reading Number on such an instance fails.
		/// </summary>
		public ImapNotificationEventArgs(ImapNotification notification, ImapResponse response, int line, bool solicited)
		{
			_notification = notification;
			_response = response;
			_line = line;
			_solicited = solicited;
		}
	}
}
