/*
 * Reads an unsubscribe reply into a gojho. SubscriptionId goes to vgwnr and Watermark to tsmxm as
 * raw strings, and any other element is handed to the common xducc response reader.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class UnsubscribeSerializer :nsmec<gojho>
	 {
		private xducc responseSerializer;


		public static UnsubscribeSerializer GetSerializer(string elementName)
		{
			UnsubscribeSerializer instance = uncxx.nswpx<UnsubscribeSerializer>(elementName);
			if (instance == null)
			{
				instance = new UnsubscribeSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public UnsubscribeSerializer(string elementName) : base(elementName)
		{
			responseSerializer = xducc.otfok(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, gojho target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SubscriptionId":
							// Each text field is read only when its element is non-empty, since
							// Read on an empty element would move past it. An empty SubscriptionId
							// or Watermark leaves the member untouched.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string subscriptionId = reader.Value;
							target.vgwnr = subscriptionId;
							break;
						case "Watermark":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string watermark = reader.Value;
							target.tsmxm = watermark;
							break;
						default:
							responseSerializer.gnaiz(reader, target);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
