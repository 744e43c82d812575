/*
 * Carries one response string, set at construction and exposed read-only, as the payload of an
 * event.
 */
using System;

namespace Rebex.Net
{
	[Serializable]
	public class FtpResponseReadEventArgs : EventArgs
	{
		private string _response;
		public string Response { get => _response; }

		public FtpResponseReadEventArgs(string response)
		{
			_response = response;
		}
	}
}
