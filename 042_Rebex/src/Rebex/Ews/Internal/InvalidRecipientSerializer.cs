/*
 * Reads an InvalidRecipientType from three child elements. The SMTP address and message text are
 * stored as plain strings, and the response code is converted through
 * InvalidRecipientResponseCodeConverter. Empty elements leave their property as it was, and
 * element names outside the switch are passed over.
 */
using System;
using Rebex.Mail;
using System.Xml;
using Rebex.Ews;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the InvalidRecipientType schema element.
	/// </summary>
	internal class InvalidRecipientSerializer : XmlSerializer<InvalidRecipientType>
	{
		public static InvalidRecipientSerializer Create(string elementName)
		{
			InvalidRecipientSerializer instance = XmlSerializer.GetCached<InvalidRecipientSerializer>(elementName);
			if (instance == null)
			{
				instance = new InvalidRecipientSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public InvalidRecipientSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, InvalidRecipientType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "SmtpAddress":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string smtpAddress = reader.Value;
							value.SmtpAddress = smtpAddress;
						}
						break;
					// No Specified flag is set for the response code here, so an absent or empty
					// ResponseCode simply leaves the property at whatever value it already had.
					case "ResponseCode":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string responseCode = reader.Value;
							value.ResponseCode = InvalidRecipientResponseCodeConverter.Parse(responseCode);
						}
						break;
					case "MessageText":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string messageText = reader.Value;
							value.MessageText = messageText;
						}
						break;
					}
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
