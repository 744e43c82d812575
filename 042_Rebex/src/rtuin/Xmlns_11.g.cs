using System;
using System.Collections.Generic;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class nnzfx : dlzjm<xrltb>
	{
		private nphgb fallbackReader;
		private pwaec conversationActionReader;

		new public static nnzfx igquo(string p0)
		{
			var reader = tjugs.dcvcu<nnzfx>(p0);
			if (reader == null)
			{
				reader = new nnzfx(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public nnzfx(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, xrltb p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "ConversationActions")
					{
						var subtree = p0.ReadSubtree();
						var actions = new List<ampzr>();
						while (this.rzhry(subtree))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (subtree.LocalName == "ConversationAction")
								{
									this.conversationActionReader = pwaec.cwdet("ConversationAction");
									actions.Add(this.conversationActionReader.wfwje(subtree.ReadSubtree()));
									this.bhzob(p0, "ConversationAction");
								}
							}
							this.kauyc(subtree);
						}
						p1.dtadu = actions.ToArray();
					}
					else
					{
						this.fallbackReader.bfrjh(p0, p1);
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(p0);
				}
			}
			while (this.xjgse(p0));
		}
	}
}
