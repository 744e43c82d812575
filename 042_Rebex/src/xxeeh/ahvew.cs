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
	/// Provides simple and elegant parser for client extension action element.
	/// </summary>
	internal class ahvew : qcrqy<iuhqs>
	{
		private owhxt clientExtensionParser;
		
		// parse functions
		
		public static ahvew mkdkq(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			ahvew thi = ishkr.iscur<ahvew>(elementName);
			if (thi == null)
			{
				thi = new ahvew(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public ahvew(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, iuhqs node)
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
							
						// The nested parser reads only the subtree of this child. Keep the name
						// given to jkkwj the same as the case label.
						case "ClientExtension":
							clientExtensionParser = owhxt.yplvp("ClientExtension");
							node.jxqdf = clientExtensionParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "ClientExtension");
							break;
							
						case "ActionId":
							string revstr;
							// ActionId text is turned into its stored form by xalwb.oyktk. A value
							// that method cannot map is not handled here.
							revstr = tree.ReadContentAsString();
							node.jzjvx = xalwb.oyktk(revstr);
							break;
							
						case "ExtensionId":
							// ExtensionId is stored as plain text, with no conversion.
							node.goovn = tree.ReadContentAsString();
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
