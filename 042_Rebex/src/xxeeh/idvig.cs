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
	/// Provides simple and elegant parser for rule operation element with a 'Rule' child.
	/// </summary>
	internal class idvig : qcrqy<gdtnp>
	{
		private uydqj operationParser;
		private nuykf ruleParser;
		
		// parse functions
		
		public static idvig ikhri(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			idvig thi = ishkr.iscur<idvig>(elementName);
			if (thi == null)
			{
				thi = new idvig(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public idvig(string elementName) : base(elementName)
		{
			// This shared base parser is fetched with a null name and takes every child except
			// Rule.
			operationParser = uydqj.hmafj(null);
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, gdtnp node)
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
						case "Rule":
							ruleParser = nuykf.brdgg("Rule");
							// The rule is parsed from its own subtree. A repeated Rule child
							// overwrites hzsrk.
							node.hzsrk = ruleParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "Rule");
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
