/*
 * Builds a DelegateUserType from its child elements. UserId and DelegatePermissions are each
 * parsed by their own cached serializer over a subtree reader, while the two boolean flags are
 * read from text. Each boolean is set together with its Specified flag, so an absent element stays
 * distinguishable from false, and unknown element names are passed over.
 */
using System;
using System.Xml;
using Rebex.Ews;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the DelegateUserType schema element.
	/// </summary>
	internal class DelegateUserSerializer : XmlSerializer<DelegateUserType>
	{
		private UserIdSerializer userIdSerializer;
		private DelegatePermissionsSerializer permissionsSerializer;

		public static DelegateUserSerializer Create(string elementName)
		{
			DelegateUserSerializer instance = XmlSerializer.GetCached<DelegateUserSerializer>(elementName);
			if (instance == null)
			{
				instance = new DelegateUserSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public DelegateUserSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, DelegateUserType value)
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
					case "UserId":
						// Serializers for nested types are fetched from the cache by element name
						// each time the element appears, and kept in fields of this instance.
						userIdSerializer = UserIdSerializer.Create("UserId");
						value.UserId = userIdSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "UserId");
						break;
					case "DelegatePermissions":
						permissionsSerializer = DelegatePermissionsSerializer.Create("DelegatePermissions");
						value.DelegatePermissions = permissionsSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "DelegatePermissions");
						break;
					case "ReceiveCopiesOfMeetingMessages":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string receiveCopies = reader.Value;
							// Convert.ToBoolean accepts only "True" or "False", ignoring case and
							// surrounding whitespace. So "true" gives true, but "1" throws
							// FormatException, and in that case the Specified flag is not set.
							value.ReceiveCopiesOfMeetingMessages = Convert.ToBoolean(receiveCopies);
							value.ReceiveCopiesOfMeetingMessagesSpecified = true;
						}
						break;
					case "ViewPrivateItems":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string viewPrivateItems = reader.Value;
							value.ViewPrivateItems = Convert.ToBoolean(viewPrivateItems);
							value.ViewPrivateItemsSpecified = true;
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
