/*
 * Fills an nggro request from XML. SubscriptionIds gives a string array from its SubscriptionId
 * children, and ConnectionTimeout text is parsed as an Int32. Any other element or attribute is
 * forwarded to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetStreamingEventsRequestReader : loqhh<nggro>
	{
		public static GetStreamingEventsRequestReader GetOrCreate(string name)
		{
			GetStreamingEventsRequestReader instance = nddso.peips<GetStreamingEventsRequestReader>(name);
			if (instance == null)
			{
				instance = new GetStreamingEventsRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetStreamingEventsRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, nggro request)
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
					if (localName == "SubscriptionIds")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<string> items = new global::System.Collections.Generic.List<string>();
						// Each SubscriptionId adds its text content, in document order. txzqv is
						// assigned even when the list is empty.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "SubscriptionId")
							{
								subtree.Read();
								string value = subtree.Value;
								items.Add(value);
							}
							uzcoh(subtree);
						}
						request.txzqv = items.ToArray();
					}
					else if (localName == "ConnectionTimeout")
					{
						// An empty ConnectionTimeout element leaves gesuy unchanged.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// "30" gives 30. Convert.ToInt32 throws FormatException for text such
							// as "abc" and OverflowException for "3000000000".
							request.gesuy = global::System.Convert.ToInt32(value2);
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
