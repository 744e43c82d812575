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
	/// Provides simple and elegant parser for conversation request element.
	/// </summary>
	internal class qkznd : qcrqy<grrtl>
	{
		private wrgra conversationIdParser;
		
		// parse functions
		
		public static qkznd cqltm(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			qkznd thi = ishkr.iscur<qkznd>(elementName);
			if (thi == null)
			{
				thi = new qkznd(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public qkznd(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, grrtl node)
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
							
						// The id is parsed from its own subtree. jkkwj is then called with the
						// matching name.
						case "ConversationId":
							conversationIdParser = wrgra.sdukf("ConversationId");
							node.taddx = conversationIdParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "ConversationId");
							break;
							
						// An empty SyncState element leaves xivdr unchanged rather than setting an
						// empty array.
						case "SyncState":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string fstr1;
								fstr1 = tree.Value;
								// FromBase64String throws FormatException on text that is not
								// valid base64. For example, "AQID" gives the three bytes 1, 2, 3.
								node.xivdr = System.Convert.FromBase64String(fstr1);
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
