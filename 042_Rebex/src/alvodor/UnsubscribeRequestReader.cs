/*
 * Fills an ojejj request from XML. The text of a non-empty SubscriptionId element is stored in
 * blozk, and every other element or attribute name is forwarded to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class UnsubscribeRequestReader : loqhh<ojejj>
	{
		public static UnsubscribeRequestReader GetOrCreate(string name)
		{
			UnsubscribeRequestReader instance = nddso.peips<UnsubscribeRequestReader>(name);
			if (instance == null)
			{
				instance = new UnsubscribeRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public UnsubscribeRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, ojejj request)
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
					if (localName != null && localName == "SubscriptionId")
					{
						// An empty SubscriptionId is skipped, so blozk keeps its prior value.
						// Otherwise the text is stored without trimming or checking.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							request.blozk = text;
						}
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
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
