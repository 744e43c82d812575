/*
 * Reads the body of a delegate response into a BaseDelegateResponseMessageType. A ResponseMessages
 * element is gathered into an array of per-user messages, each parsed by a
 * DelegateUserResponseMessageSerializer. Every other element is passed to a shared
 * ResponseMessageSerializer, so the common response fields are filled on the same object. Unlike
 * the other readers here it derives from SerializerBase rather than XmlSerializer of one type, and
 * GetDelegateResponseMessageSerializer calls ReadDelegateResponse directly with the object to
 * fill.
 */
using System;
using System.Collections.Generic;
using Rebex.Ews;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the response messages of a delegate response.
	/// </summary>
	internal class BaseDelegateResponseMessageSerializer : SerializerBase
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private DelegateUserResponseMessageSerializer delegateUserResponseSerializer;

		/// <summary>
		/// Returns the instance cached under elementName, or builds one and adds it to the cache so
		/// later lookups with that name can find it.
		/// </summary>
		public static BaseDelegateResponseMessageSerializer Create(string elementName)
		{
			BaseDelegateResponseMessageSerializer instance = XmlSerializer.GetCached<BaseDelegateResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new BaseDelegateResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public BaseDelegateResponseMessageSerializer(string elementName) : base(elementName)
		{
			// Built once per instance and reused for every element other than ResponseMessages.
			responseMessageSerializer = ResponseMessageSerializer.Create(null);
		}

		public void ReadDelegateResponse(XmlReader reader, BaseDelegateResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						XmlReader messagesReader = reader.ReadSubtree();
						// Messages are collected in a list and stored as an array only after the
						// subtree loop ends, so a ResponseMessages element with no matching
						// children yields an empty array, not null.
						List<DelegateUserResponseMessageType> messages = new List<DelegateUserResponseMessageType>();
						while (ReadChild(messagesReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (messagesReader.LocalName == "DelegateUserResponseMessageType")
								{
									// The child serializer is looked up by its element name on
									// each match and kept in the field.
									delegateUserResponseSerializer = DelegateUserResponseMessageSerializer.Create("DelegateUserResponseMessageType");
									messages.Add(delegateUserResponseSerializer.Deserialize(messagesReader.ReadSubtree()));
									SkipElement(reader, "DelegateUserResponseMessageType");
								}
							}
							Advance(messagesReader);
						}
						value.ResponseMessages = messages.ToArray();
					}
					else
					{
						// The same value is passed, so the common response fields land on the
						// delegate response object itself.
						responseMessageSerializer.ReadContent(reader, value);
					}
				}
				// The reader is moved on only when AdvanceAfterElement is set, and the loop
				// repeats while HasMoreElements reports further content.
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
