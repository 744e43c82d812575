/*
 * Fills a gfzcp request from XML. TimeZone, FreeBusyViewOptions and SuggestionsViewOptions are
 * each parsed by their own child reader from the element's subtree. MailboxDataArray collects its
 * MailboxData children into a yeebn array. Unknown names fall through to the udmmu fallback's
 * dlrkl. After each nested subtree read, uugem is called with that element's name before the loop
 * goes on.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetUserAvailabilityRequestReader : loqhh<gfzcp>
	{
		public static GetUserAvailabilityRequestReader GetOrCreate(string name)
		{
			GetUserAvailabilityRequestReader instance = nddso.peips<GetUserAvailabilityRequestReader>(name);
			if (instance == null)
			{
				instance = new GetUserAvailabilityRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetUserAvailabilityRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, gfzcp request)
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
					if (localName == "TimeZone")
					{
						// Each nested element follows the same three steps: get a reader for the
						// name, pass vccpr a subtree scoped to that element, then call uugem with
						// the same name.
						this.timeZoneReader = eqmmz.smehu("TimeZone");
						request.rdxzl = this.timeZoneReader.vccpr(reader.ReadSubtree());
						uugem(reader, "TimeZone");
					}
					else if (localName == "MailboxDataArray")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<yeebn> items = new global::System.Collections.Generic.List<yeebn>();
						// Children other than MailboxData are passed over. The list keeps document
						// order and becomes gsfyy even when empty.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "MailboxData")
							{
								this.mailboxDataReader = kxrzb.xmdly("MailboxData");
								items.Add(this.mailboxDataReader.vccpr(subtree.ReadSubtree()));
								uugem(reader, "MailboxData");
							}
							uzcoh(subtree);
						}
						request.gsfyy = items.ToArray();
					}
					else if (localName == "FreeBusyViewOptions")
					{
						// If FreeBusyViewOptions appears more than once, each occurrence
						// overwrites fxybe, so the last one is kept.
						this.freeBusyViewOptionsReader = syonv.ncdkw("FreeBusyViewOptions");
						request.fxybe = this.freeBusyViewOptionsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FreeBusyViewOptions");
					}
					else if (localName == "SuggestionsViewOptions")
					{
						// SuggestionsViewOptions is handled independently of FreeBusyViewOptions,
						// so either, both or neither may be present.
						this.suggestionsViewOptionsReader = pqesq.iixxc("SuggestionsViewOptions");
						request.wucwd = this.suggestionsViewOptionsReader.vccpr(reader.ReadSubtree());
						uugem(reader, "SuggestionsViewOptions");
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

		private eqmmz timeZoneReader;

		private kxrzb mailboxDataReader;

		private syonv freeBusyViewOptionsReader;

		private pqesq suggestionsViewOptionsReader;
	}
}
