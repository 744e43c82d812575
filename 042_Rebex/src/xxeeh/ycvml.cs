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
	/// Provides simple and elegant parser for rule operation element with a 'RuleId' child.
	/// </summary>
	internal class ycvml : qcrqy<mopka>
	{
		private uydqj operationParser;
		
		// parse functions
		
		public static ycvml onynx(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			ycvml thi = ishkr.iscur<ycvml>(elementName);
			if (thi == null)
			{
				thi = new ycvml(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public ycvml(string elementName) : base(elementName)
		{
			// This shared base parser is fetched with a null name and takes every child except
			// RuleId.
			operationParser = uydqj.hmafj(null);
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, mopka node)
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
						case "RuleId":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt1;
								txt1 = tree.Value;
								// RuleId is stored as raw text. An empty element leaves atzbp
								// unchanged.
								node.atzbp = txt1;
							}
							break;
						default:
							operationParser.xdoey(tree, node);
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
