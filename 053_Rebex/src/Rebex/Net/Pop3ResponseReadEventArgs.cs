using System;
namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the Pop3Command.ResponseRead event.
	/// </summary>
	[Serializable]
	public class Pop3ResponseReadEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the response text exactly as passed in; the class never changes it after
		/// construction.
		/// </summary>
		private string _response;

		/// <summary>
		/// Gets the POP3 response received from a remote POP3 endpoint.
		/// </summary>
		public string Response { get { return _response; } }

		/// <summary>
		/// Initializes a new instance of the Pop3ResponseReadEventArgs class with the specified Response.
		/// </summary>
		/// <param name="response">The POP3 response received from a remote POP3 endpoint.</param>
		public Pop3ResponseReadEventArgs(string response)
		{
			_response = response;
		}
	}
}
