using System;

namespace Rebex.Net
{
	/// <summary>
	/// Defines the item properties to be obtained from the service.
	/// </summary>
	[Flags()]
	public enum EwsItemFields
	{
		/// <summary>
		/// Only the item identifier.
		/// </summary>
		/// <remarks>Value: 0x01</remarks>
		Id = 0x01,

		/// <summary>
		/// Default properties.
		/// </summary>
		/// <remarks>Value: 0x03</remarks>
		Default = Id | 0x02,

		/// <summary>
		/// Fast properties - to be used when bandwidth is limited.
		/// </summary>
		/// <remarks>Value: 0x05</remarks>
		Fast = Id | 0x04,

		/// <summary>
		/// Sender, recipient, cc and bcc email addresses of a message item, as well as the information contained in fast item fields.
		/// </summary>
		/// <remarks>Value: 0x0D</remarks>
		Envelope = 0x08 | Fast,

		/// <summary>
		/// The body of an Item.
		/// </summary>
		/// <remarks>Value: 0x11</remarks>
		Body = 0x10 | Id,

		/// <summary>
		/// The data about attachments.
		/// </summary>
		/// <remarks>Value: 0x21</remarks>
		AttachmentInfo = 0x20 | Id,

		/// <summary>
		/// The text content of the body.
		/// </summary>
		/// <remarks>Value: 0x41</remarks>
		TextBody = 0x40 | Id,

		/// <summary>
		/// Envelope, attachment data and text content of the body.
		/// </summary>
		/// <remarks>
		/// Value: 0x6D
		/// </remarks>
		Info = Envelope | AttachmentInfo | TextBody,

		/// <summary>
		/// All item properties.
		/// </summary>
		/// <remarks>Value: 0xFF</remarks>
		Full = 0xFF,
	}
}
