/*
 * Fills an fpwit request from XML. Mailbox is parsed by a yvtux reader into cgixe, and
 * UserOofSettings by a qjvfx reader into fbtym. Other names are forwarded to the udmmu fallback's
 * dlrkl. The two elements may come in either order, because each branch sets its own field.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class SetUserOofSettingsRequestReader : loqhh<fpwit>
	{
		public static SetUserOofSettingsRequestReader GetOrCreate(string name)
		{
			SetUserOofSettingsRequestReader instance = nddso.peips<SetUserOofSettingsRequestReader>(name);
			if (instance == null)
			{
				instance = new SetUserOofSettingsRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public SetUserOofSettingsRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, fpwit request)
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
					if (localName == "Mailbox")
					{
						this.mailboxReader = yvtux.zmpzj("Mailbox");
						request.cgixe = this.mailboxReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Mailbox");
					}
					else if (localName == "UserOofSettings")
					{
						// A repeated UserOofSettings element replaces fbtym with the later value.
						this.oofSettingsReader = qjvfx.bcrny("UserOofSettings");
						request.fbtym = this.oofSettingsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "UserOofSettings");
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

		private yvtux mailboxReader;

		private qjvfx oofSettingsReader;
	}
}
