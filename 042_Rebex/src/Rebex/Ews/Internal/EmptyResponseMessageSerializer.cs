/*
 * Reads a response message type that adds no elements of its own. Each element is handed to a
 * ResponseMessageSerializer, which fills the common response fields on the value. Each instance
 * builds that ResponseMessageSerializer once in its constructor, and instances are cached by
 * element name through Create.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes a response message without elements of its own.
	/// </summary>
	internal class EmptyResponseMessageSerializer : XmlSerializer<EmptyResponseMessageType>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		public static EmptyResponseMessageSerializer Create(string elementName)
		{
			EmptyResponseMessageSerializer instance = XmlSerializer.GetCached<EmptyResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new EmptyResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public EmptyResponseMessageSerializer(string elementName) : base(elementName)
		{
			responseMessageSerializer = ResponseMessageSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, EmptyResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Attribute nodes take the same path as elements, so every field of the value
					// comes from the base response reader.
					responseMessageSerializer.ReadContent(reader, value);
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
