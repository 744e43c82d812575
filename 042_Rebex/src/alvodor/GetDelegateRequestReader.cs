/*
 * Fills a cthgb request from XML with the same node walk as the other request readers. UserIds
 * children named UserId are parsed by a zozyc reader into an npcez array. IncludePermissions is
 * read as a Boolean, and other names go to the vaksn fallback's agprq.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class GetDelegateRequestReader : loqhh<cthgb>
	{
		public static GetDelegateRequestReader GetOrCreate(string name)
		{
			GetDelegateRequestReader instance = nddso.peips<GetDelegateRequestReader>(name);
			if (instance == null)
			{
				instance = new GetDelegateRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public GetDelegateRequestReader(string name) : base(name)
		{
			this.baseReader = vaksn.zpmov(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, cthgb request)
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
					if (localName == "UserIds")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<npcez> items = new global::System.Collections.Generic.List<npcez>();
						// Each UserId element yields one npcez, kept in document order. Other
						// children are passed over by uzcoh. If there is no UserId at all, mnvhx
						// becomes an empty array.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "UserId")
							{
								this.userIdReader = zozyc.anyhr("UserId");
								items.Add(this.userIdReader.vccpr(subtree.ReadSubtree()));
								uugem(reader, "UserId");
							}
							uzcoh(subtree);
						}
						request.mnvhx = items.ToArray();
					}
					else if (localName == "IncludePermissions")
					{
						// ReadContentAsBoolean accepts the XML Schema boolean forms true, false, 1
						// and 0, and throws on any other text.
						request.zpprp = reader.ReadContentAsBoolean();
					}
					else
					{
						this.baseReader.agprq(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private vaksn baseReader;

		private zozyc userIdReader;
	}
}
