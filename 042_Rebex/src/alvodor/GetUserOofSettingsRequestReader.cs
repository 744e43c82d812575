/*
 * Fills a kozwh request from XML. A Mailbox element is parsed by a yvtux child reader into gdpne.
 * Every other element or attribute name is forwarded to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetUserOofSettingsRequestReader : loqhh<kozwh>
	{
		public static GetUserOofSettingsRequestReader GetOrCreate(string name)
		{
			GetUserOofSettingsRequestReader instance = nddso.peips<GetUserOofSettingsRequestReader>(name);
			if (instance == null)
			{
				instance = new GetUserOofSettingsRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetUserOofSettingsRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, kozwh request)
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
					// Mailbox is the only name handled here. A repeated Mailbox overwrites gdpne
					// with the later one.
					if (localName != null && localName == "Mailbox")
					{
						this.mailboxReader = yvtux.zmpzj("Mailbox");
						request.gdpne = this.mailboxReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Mailbox");
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				// When ibdvv is true, uzcoh runs after each node, whether or not it was handled.
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;

		private yvtux mailboxReader;
	}
}
