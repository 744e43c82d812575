/*
 * Reads a GetDelegateResponseMessageType by passing each element of its body to a
 * BaseDelegateResponseMessageSerializer. That reader handles the ResponseMessages collection and
 * sends everything else to the common response fields. It is fetched once in the constructor from
 * the cache under a null element name.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the GetDelegateResponseMessageType schema element.
	/// </summary>
	internal class GetDelegateResponseMessageSerializer : XmlSerializer<GetDelegateResponseMessageType>
	{
		private BaseDelegateResponseMessageSerializer delegateResponseSerializer;

		public static GetDelegateResponseMessageSerializer Create(string elementName)
		{
			GetDelegateResponseMessageSerializer instance = XmlSerializer.GetCached<GetDelegateResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new GetDelegateResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public GetDelegateResponseMessageSerializer(string elementName) : base(elementName)
		{
			delegateResponseSerializer = BaseDelegateResponseMessageSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, GetDelegateResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The value is passed as the base delegate response type, so both the
					// ResponseMessages array and the common fields land on this object.
					delegateResponseSerializer.ReadDelegateResponse(reader, value);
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
