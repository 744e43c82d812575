/*
 * Fills a wluup request from XML. UserIds children named UserId are parsed by a zozyc reader into
 * an npcez array, and every other name goes to the vaksn fallback's agprq. The UserId handling is
 * the same as in the delegate-get reader, but there is no Boolean option.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class RemoveDelegateRequestReader : loqhh<wluup>
	{
		public static RemoveDelegateRequestReader GetOrCreate(string name)
		{
			RemoveDelegateRequestReader instance = nddso.peips<RemoveDelegateRequestReader>(name);
			if (instance == null)
			{
				instance = new RemoveDelegateRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public RemoveDelegateRequestReader(string name) : base(name)
		{
			this.baseReader = vaksn.zpmov(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, wluup request)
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
					if (localName != null && localName == "UserIds")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<npcez> items = new global::System.Collections.Generic.List<npcez>();
						// One npcez is added per UserId element, in document order. dbbxv becomes
						// an empty array if nothing matches.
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
						request.dbbxv = items.ToArray();
					}
					else
					{
						// The delegate readers use the vaksn fallback and its agprq method, where
						// the other readers use udmmu and dlrkl.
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
