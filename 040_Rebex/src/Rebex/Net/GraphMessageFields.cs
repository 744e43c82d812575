using System;
using rpolm;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies message fields which will be retrieved by Graph <see cref="GraphClient.SearchAsync(GraphSearchParameters,GraphSearchOptions)">SearchAsync</see> method.
	/// </summary>
	[Flags]
	public enum GraphMessageFields : int
	{
		/// <summary>
		/// Specifies the default fields returned by the Graph search method.
		/// </summary>
		Default = 0,

		/// <summary>
		/// Specifies that the message unique ID (see <see cref="GraphMessageData.Id"/>) will be retrieved from the server.
		/// </summary>
		Id = 1,

		/// <summary>
		/// Specifies that the basic information about the message (From, To, Cc, Bcc, Recipients, Internet headers, Keywords) will be retrieved from the server.
		/// It also implies <see cref="Id"/> and <see cref="Subject"/> fields.
		/// </summary>
		Envelope = (int)MessageFieldBits.EnvelopeBit | Id | Subject,

		/// <summary>
		/// Specifies that message subject will be retrieved from the server.
		/// </summary>
		Subject = 2,

		/// <summary>
		/// Specifies that message attachments information will be retrieved from the server.
		/// </summary>
		AttachmentInfo = 4,

		/// <summary>
		/// Specifies that message body and its unencoded form will be retrieved from the server.
		/// </summary>
		Body = 8,

		/// <summary>
		/// Specifies that all usually interesting information about the messages (Envelope, Fagment, Size, Modified)
		/// will be retrieved from the server.
		/// </summary>
		Info = (int)MessageFieldBits.InfoBit2 | (int)MessageFieldBits.InfoBit1 | Envelope | Subject
	}
}
