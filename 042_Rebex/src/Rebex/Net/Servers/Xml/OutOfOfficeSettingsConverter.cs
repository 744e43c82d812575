/*
 * Reads an auto-reply response element into a GetAutoReplyResponse. ResponseMessage and
 * OofSettings are read by their own converters on subtree readers, and the AllowExternalOof text
 * is parsed by OofExternalAudienceConverter. There is no fallback branch, so any other child is
 * ignored.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class OutOfOfficeSettingsConverter : ObjectConverter<GetAutoReplyResponse>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private OofSettingsConverter _oofSettingsConverter;

		public static OutOfOfficeSettingsConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<OutOfOfficeSettingsConverter>(elementName);
			if (result == null)
			{
				result = new OutOfOfficeSettingsConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		/// <summary>
		/// Unlike the sibling converters, no fallback converter is fetched here. The
		/// response-message converter is obtained only when a ResponseMessage child appears, and
		/// its result is stored as a property instead of filling this object.
		/// </summary>
		public OutOfOfficeSettingsConverter(string elementName)
			: base(elementName)
		{
		}

		public override void ReadXml(XmlReader reader, GetAutoReplyResponse value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:ResponseMessage
					if (reader.LocalName == "ResponseMessage")
					{
						_responseMessageConverter = ResponseMessageConverter.Create("ResponseMessage");
						value.ResponseMessage = _responseMessageConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "ResponseMessage");
					}
					// CHILD:OofSettings
					else if (reader.LocalName == "OofSettings")
					{
						_oofSettingsConverter = OofSettingsConverter.Create("OofSettings");
						// The OofSettings element is stored under AutomaticReply, so the property
						// name differs from the element name.
						value.AutomaticReply = _oofSettingsConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "OofSettings");
					}
					// CHILD:AllowExternalOof
					else if (reader.LocalName == "AllowExternalOof")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string Content = reader.Value;
							value.AllowExternalOof = OofExternalAudienceConverter.Parse(Content);
							// The HasValue flag is set only when the element has content. An empty
							// AllowExternalOof leaves both the value and the flag as they were,
							// which lets callers tell an absent setting from a parsed one.
							value.AllowExternalOofHasValue = true;
						}
					}
				}
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
