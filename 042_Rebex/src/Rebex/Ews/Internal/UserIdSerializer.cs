/*
 * Reads a UserIdType from its optional child elements. The SID, primary SMTP address, display name
 * and external identity are stored as strings. The distinguished user is parsed through
 * DistinguishedUserConverter and has its Specified flag set. An empty element leaves its property
 * unchanged, and element names outside the switch are ignored.
 */
using System;
using System.Xml;
using Rebex.Ews;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the UserIdType schema element.
	/// </summary>
	internal class UserIdSerializer : XmlSerializer<UserIdType>
	{
		public static UserIdSerializer Create(string elementName)
		{
			UserIdSerializer instance = XmlSerializer.GetCached<UserIdSerializer>(elementName);
			if (instance == null)
			{
				instance = new UserIdSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public UserIdSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, UserIdType value)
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
					case "SID":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string sid = reader.Value;
							value.SID = sid;
						}
						break;
					case "PrimarySmtpAddress":
						// The early break on an empty element works like the guarded blocks in the
						// other cases: no Read is done and the property is not set.
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string primarySmtpAddress = reader.Value;
						value.PrimarySmtpAddress = primarySmtpAddress;
						break;
					case "DisplayName":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string displayName = reader.Value;
						value.DisplayName = displayName;
						break;
					// DistinguishedUserSpecified becomes true only after a non-empty element
					// parses, which lets a caller tell a parsed value from the default left on an
					// unset property.
					case "DistinguishedUser":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string distinguishedUser = reader.Value;
							value.DistinguishedUser = DistinguishedUserConverter.Parse(distinguishedUser);
							value.DistinguishedUserSpecified = true;
						}
						break;
					case "ExternalUserIdentity":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string externalUserIdentity = reader.Value;
							value.ExternalUserIdentity = externalUserIdentity;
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
