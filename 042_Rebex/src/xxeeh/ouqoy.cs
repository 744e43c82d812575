using System;
using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

using xxeeh;

namespace xxeeh
{
	/// <summary>
	/// Provides simple and elegant parser for reminder item action element.
	/// </summary>
	internal class ouqoy : qcrqy<odrqo>
	{
		private wrgra itemIdParser;
		
		// parse functions
		
		public static ouqoy yitye(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			ouqoy thi = ishkr.iscur<ouqoy>(elementName);
			if (thi == null)
			{
				thi = new ouqoy(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public ouqoy(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, odrqo node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				if (tree.NodeType == System.Xml.XmlNodeType.Element || tree.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (tree.LocalName)
					{
							
						case "ActionType":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt1;
								txt1 = tree.Value;
								// The ActionType text is mapped by jglmm.gvbho. An empty element
								// leaves wcazy unchanged.
								node.wcazy = jglmm.gvbho(txt1);
							}
							break;
							
						case "ItemId":
							itemIdParser = wrgra.sdukf("ItemId");
							// The item id is parsed from its own subtree, then jkkwj is called
							// with the matching name.
							node.bwhee = itemIdParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "ItemId");
							break;
							
						case "NewReminderTime":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string fstr1;
								fstr1 = tree.Value;
								// NewReminderTime is kept as the raw string, without any date
								// parsing.
								node.kwmlt = fstr1;
							}
							break;
					}
				}
				if (nkzhl)
				{
					mpjoc(tree);
				}
			} while (tlkha(tree));
		} // parser end
	} // class end
} // namespace end
