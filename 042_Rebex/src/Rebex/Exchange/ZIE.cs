/*
 * Writes a DKW value as a BaseShape child from value.D. When value.J is not null, an
 * AdditionalProperties element follows, and UDE writes each of its entries as ExtendedFieldURI.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Exchange
{
	internal class ZIE : UTE<DKW>
	{
		private UDE extendedFieldUriWriter;
		public ZIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static ZIE YB(string path, string ns)
		{
			ZIE instance = HO.Q<ZIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new ZIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, DKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, (Enum)value.D, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.J != null)
			{
				// Unlike FUE, no type check is made here: each TCT goes to UDE. An empty list
				// still gives an empty AdditionalProperties element.
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (TCT property in value.J)
				{
					extendedFieldUriWriter = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriWriter.JB(writer, property);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
