/*
 * Fills a yyxen request from XML. Ids becomes a string array built from the text of each Id child.
 * ReturnFullTimeZoneData is read as a Boolean, and wheom records that it was seen. Other names go
 * to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetServerTimeZonesRequestReader : loqhh<yyxen>
	{
		public static GetServerTimeZonesRequestReader GetOrCreate(string name)
		{
			GetServerTimeZonesRequestReader instance = nddso.peips<GetServerTimeZonesRequestReader>(name);
			if (instance == null)
			{
				instance = new GetServerTimeZonesRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetServerTimeZonesRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, yyxen request)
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
					if (localName == "Ids")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<string> items = new global::System.Collections.Generic.List<string>();
						// Ids are kept as plain strings: subtree.Read moves from the Id element
						// onto its content, and Value is added as is. With no Id children, fyqse
						// is an empty array.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "Id")
							{
								subtree.Read();
								string value = subtree.Value;
								items.Add(value);
							}
							uzcoh(subtree);
						}
						request.fyqse = items.ToArray();
					}
					else if (localName == "ReturnFullTimeZoneData")
					{
						// wheom is set only after the read returns, so it stays false if the
						// element is absent or if ReadContentAsBoolean throws.
						request.fsybf = reader.ReadContentAsBoolean();
						request.wheom = true;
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
