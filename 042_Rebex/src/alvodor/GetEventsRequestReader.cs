/*
 * Fills an lzevh request from XML. SubscriptionId and Watermark text go straight into string
 * fields, and every other element or attribute name is forwarded to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetEventsRequestReader : loqhh<lzevh>
	{
		public static GetEventsRequestReader GetOrCreate(string name)
		{
			GetEventsRequestReader instance = nddso.peips<GetEventsRequestReader>(name);
			if (instance == null)
			{
				instance = new GetEventsRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetEventsRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, lzevh request)
		{
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "SubscriptionId")
					{
						// An empty element is skipped and tqdub keeps its prior value. Otherwise
						// Read steps onto the text node, and its Value is stored without
						// conversion.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							request.tqdub = text;
						}
					}
					else if (localName == "Watermark")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text2 = reader.Value;
							request.liztk = text2;
						}
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				// When ibdvv is true, uzcoh runs before ovvrv decides whether another node
				// follows.
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;
	}
}
