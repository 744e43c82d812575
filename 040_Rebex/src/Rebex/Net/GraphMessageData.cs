using System;
using Rebex.Mime.Headers;
using Rebex.Net.Internal;

namespace Rebex.Net;

/// <summary>Represents an e-mail message that can be used as source for creation of  Microsoft Graph representations.</summary>
/// <remarks>
/// See <see href="https://docs.microsoft.com/graph/api/resources/message">Message</see> specification for more information about the described properties.
/// </remarks>
public class GraphMessageData
{
	/// <summary>
	/// Every field starts as null, and none of the setters below copy what they are given.
	/// Properties the caller never sets stay null, so code that builds the request has to treat
	/// null as "not supplied".
	/// </summary>
	private GraphCategoryCollection categories;

	private MessageId messageId;

	private string subject;

	private GraphImportance? importance;

	private bool? isRead;

	private MailAddress sender;

	private MailAddressCollection from;

	internal GraphItemBody itemBody;

	private MailAddressCollection to;

	private MailAddressCollection cc;

	private MailAddressCollection bcc;

	private MailAddressCollection replyTo;

	private GraphFlag flag;

	private string bodyText;

	/// <summary>Gets or sets the categories.</summary>
	/// <value>
	///     The categories.
	///     The default is <see langword="null " /> .</value>
	/// <remarks>Gets or sets the categories associated with the item.</remarks>
	public GraphCategoryCollection Categories
	{
		get
		{
			return categories;
		}
		set
		{
			categories = value;
		}
	}

	/// <summary>Gets or sets identifier of the Internet message.</summary>
	/// <value>
	///     The Internet message identifier.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets the identifier of the Internet message. Enables supported drateriors to track messages.</remarks>
	public MessageId MessageId
	{
		get
		{
			return messageId;
		}
		set
		{
			messageId = value;
		}
	}

	/// <summary>Gets or sets the subject.</summary>
	/// <value>
	///     The subject.
	///     The default is <see langword="null " /> .</value>
	/// <remarks>Gets or sets the subject of the message.</remarks>
	public string Subject
	{
		get
		{
			return subject;
		}
		set
		{
			subject = value;
		}
	}

	/// <summary>Gets or sets the importance.</summary>
	/// <value>
	///     The importance.
	///     The default is <see langword="null" /> , which means the server stores value of "normal".</value>
	/// <exception cref="T:System.ArgumentOutOfRangeException">The importance has unrecognized value.</exception>
	/// <remarks>Gets or sets the importance of the message.</remarks>
	/// <seealso cref="T:Rebex.Net.GraphImportance" />
	public GraphImportance? Importance
	{
		get
		{
			return importance;
		}
		set
		{
			// Null passes without a check, so assigning null clears the importance. Only non-null
			// values go through enum validation. A rejected value throws before the assignment, so
			// the previous importance stays.
			if (value.HasValue && !EnumValidation.IsValidImportance(value.Value))
			{
				throw ExceptionFactory.ArgumentOutOfRange("value", value.Value, "Argument is out of range of valid values.");
			}
			importance = value;
		}
	}

	/// <summary>Gets or sets a value indicating whether the message has been read.</summary>
	/// <value>
	///   <see langword="true" /> if this instance is read; otherwise, <see langword="false" /> .
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets a value indicating whether the message has been read.</remarks>
	public bool? IsRead
	{
		get
		{
			return isRead;
		}
		set
		{
			isRead = value;
		}
	}

	/// <summary>
	/// Unlike From, this setter has no single-address check, so it accepts any MailAddress,
	/// including null.
	/// </summary>
	internal MailAddress Sender
	{
		get
		{
			return sender;
		}
		set
		{
			sender = value;
		}
	}

	/// <summary>Gets or sets the sender.</summary>
	/// <value>
	///     The sender.
	///     The default is <see langword="null " /> .</value>
	/// <exception cref="T:System.ArgumentException">More than one value is specified for sender.</exception>
	/// <remarks>Gets or sets the account that is actually used to generate the message. Only single sender is currently supported by Microsoft Graph API.</remarks>
	public MailAddressCollection From
	{
		get
		{
			return from;
		}
		set
		{
			// Null and empty collections are accepted. The count is checked only when the
			// collection is assigned here, so addresses added to the same collection afterwards
			// are not re-checked against the one-address limit.
			if (value != null && value.Count > 1)
			{
				throw new ArgumentException("Only single address is currently supported by Microsoft Graph API.", "value");
			}
			from = value;
		}
	}

	/// <summary>Gets or sets the to-recipients.</summary>
	/// <value>
	///     The to-recipients.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets the To: recipients for the message.</remarks>
	public MailAddressCollection To
	{
		get
		{
			return to;
		}
		set
		{
			to = value;
		}
	}

	/// <summary>Gets or sets the cc-recipients.</summary>
	/// <value>
	///     The cc-recipients.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets the Cc: recipients for the message.</remarks>
	public MailAddressCollection CC
	{
		get
		{
			return cc;
		}
		set
		{
			cc = value;
		}
	}

	/// <summary>Gets or sets the Bcc-recipients.</summary>
	/// <value>
	///     The Bcc-recipients.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets the Bcc: recipients for the message.</remarks>
	public MailAddressCollection Bcc
	{
		get
		{
			return bcc;
		}
		set
		{
			bcc = value;
		}
	}

	/// <summary>Gets or sets the reply-to recipients.</summary>
	/// <value>
	///     The reply-to recipients.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>Gets or sets the reply-to recipients for the message.</remarks>
	public MailAddressCollection ReplyTo
	{
		get
		{
			return replyTo;
		}
		set
		{
			replyTo = value;
		}
	}

	/// <summary>Gets or sets the flag.</summary>
	/// <value>
	///     The flag.
	///     The default is <see langword="null" /> .</value>
	/// <remarks>The flag associated with a message.</remarks>
	public GraphFlag Flag
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}

	/// <summary>Gets body of the message in string representation.</summary>
	/// <value>
	///     The body.
	///     Returns <see langword="null" /> if not set.</value>
	/// <remarks>
	/// <para>Gets the body in its string representation.
	/// The value is stored either by <see cref="M:Rebex.Net.GraphMessageData.SetBodyHtml(System.String)" /> or <see cref="M:Rebex.Net.GraphMessageData.SetBodyText(System.String)" />  methods.</para>
	/// <para>Content type of the body (<see cref="F:Rebex.Net.GraphBodyContentType.Html" /> or <see cref="F:Rebex.Net.GraphBodyContentType.Text" />) can be examined by the <see cref="F:Rebex.Net.GraphMessageData.itemBody" /> field.</para>
	/// </remarks>
	public string Body
	{
		get
		{
			return bodyText;
		}
		// The setter is private so that Body changes only through SetBodyText or SetBodyHtml. That
		// keeps it in step with itemBody, which carries the content type.
		private set
		{
			bodyText = value;
		}
	}

	/// <summary>Stores <paramref name="text" /> in the <see cref="P:Rebex.Net.GraphMessageData.Body" /> property and changes internal body content type to <see cref="F:Rebex.Net.GraphBodyContentType.Text" />.</summary>
	/// <param name="text">The new body in plain text format.</param>
	public void SetBodyText(string text)
	{
		// Body and itemBody must always hold the same string. If only one is set, the Body
		// property and the content that is sent would disagree.
		Body = text;
		// A new GraphItemBody replaces the old one outright. With mixed calls the last one wins:
		// SetBodyHtml("a") then SetBodyText("b") leaves the type "text" and the content "b". A
		// null text still creates a body object, with null content.
		itemBody = new GraphItemBody
		{
			ContentType = "text",
			Content = text
		};
	}

	/// <summary>Stores <paramref name="html" /> in the <see cref="P:Rebex.Net.GraphMessageData.Body" /> property and changes internal body content type to <see cref="F:Rebex.Net.GraphBodyContentType.Html" />.</summary>
	/// <param name="html">The new body in HTML format.</param>
	public void SetBodyHtml(string html)
	{
		Body = html;
		// This mirrors SetBodyText with the content type "html". The two methods differ only in
		// that string.
		itemBody = new GraphItemBody
		{
			ContentType = "html",
			Content = html
		};
	}
}
