/*
 * Reads one per-user delegate response message. A DelegateUser child is parsed by a
 * DelegateUserSerializer into value.DelegateUser, and every other element goes to a shared
 * ResponseMessageSerializer, which fills the common response fields on the same object.
 * BaseDelegateResponseMessageSerializer uses it for each entry of a ResponseMessages collection.
 */
using System;
using System.Xml;
using Rebex.Ews;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the DelegateUserResponseMessageType schema element.
	/// </summary>
	internal class DelegateUserResponseMessageSerializer : XmlSerializer<DelegateUserResponseMessageType>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private DelegateUserSerializer delegateUserSerializer;

		public static DelegateUserResponseMessageSerializer Create(string elementName)
		{
			DelegateUserResponseMessageSerializer instance = XmlSerializer.GetCached<DelegateUserResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new DelegateUserResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public DelegateUserResponseMessageSerializer(string elementName) : base(elementName)
		{
			responseMessageSerializer = ResponseMessageSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, DelegateUserResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DelegateUser")
					{
						delegateUserSerializer = DelegateUserSerializer.Create("DelegateUser");
						// ReadSubtree limits the nested parse to this DelegateUser element, so the
						// nested serializer cannot read into sibling elements.
						value.DelegateUser = delegateUserSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "DelegateUser");
					}
					else
					{
						// The value is passed on as it is, so status fields read here land on the
						// same message object.
						responseMessageSerializer.ReadContent(reader, value);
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
