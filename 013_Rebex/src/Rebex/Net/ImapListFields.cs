using System;
using System.ComponentModel;

namespace Rebex.Net
{
	/// <summary>
	/// Represents attributes of a message, used for listing operation.
	/// </summary>
	[Flags]
	public enum ImapListFields
	{
		/// <summary>
		/// Requests listing of sequence numbers.
		/// </summary>
		SequenceNumber = 1,

		/// <summary>
		/// Requests listing of unique IDs.
		/// </summary>
		UniqueId = 2,

		/// <summary>
		/// Requests listing of message lengths.
		/// </summary>
		Length = 4,

		/// <summary>
		/// Requests listing of flags.
		/// </summary>
		Flags = 8,

		/// <summary>
		/// Requests listing of received dates.
		/// </summary>
		ReceivedDate = 16,

		/// <summary>
		/// Requests fast prefetch for an overview. Equals to 
		/// <c>SequenceNumber | UniqueId | Length | Flags | ReceivedDate</c>.
		/// </summary>
		Fast = SequenceNumber | UniqueId | Length | Flags | ReceivedDate,

		/// <summary>
		/// Requests listing of envelopes. Envelope contains basic headers such as <c>From</c>, 
		/// <c>To</c>, <c>Subject</c>, <c>Message-Id</c>.
		/// </summary>
		Envelope = 256 + 4 + 8 + 16 + 2 + 1,

		/// <summary>
		/// Requests full headers.
		/// </summary>
		FullHeaders = 256 + 512 + 16 + 8 + 4 + 2 + 1,

		/// <summary>
		/// Requests the message body. Such requests could be extremely time consuming and network unfriendly.
		/// </summary>
		Body = 1024,

		/// <summary>
		/// Request message structure. Such requests could be extremely time consuming and network unfriendly.
		/// Use the <see cref="Rebex.Net.ImapListFields.Envelope"/> flag for size and time
		/// friendlier (though less informative) header listing.
		/// </summary>
		MessageStructure = 2048,

		/// <seealso cref="Rebex.Net.ImapListFields.MessageStructure"/>
		/// <summary>
		/// Obsolete. Requests attachment info.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("ImapListFields.AttachmentInfo has been deprecated. Use ImapListFields.MessageStructure instead.", false)]
		AttachmentInfo = 2048
	}
}
