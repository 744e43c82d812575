using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="Imap.ResponseReaded"/> event.
	/// </summary>
	[Serializable]
	public class ImapResponseReadEventArgs : EventArgs
	{
		private string _response;

		/// <summary>
		/// Server response line.
		/// </summary>
		public string Response
		{
			get { return _response; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapResponseReadEventArgs"/> class which represents a server response.
		/// </summary>
		/// <param name="response">Server response line.</param>
		public ImapResponseReadEventArgs(string response)
		{
			// The string is stored as given, with no trimming or null check, so a null response
			// line stays null.
			_response = response;
		}
	}
}
