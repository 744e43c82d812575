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
	/// Provides simple and elegant parser for element whose child elements are read by a single nested parser.
	/// </summary>
	internal class uphcl : qcrqy<fqxsn>
	{
		private mlwjc childParser;
		
		// parse functions
		
		public static uphcl ozbsl(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			uphcl thi = ishkr.iscur<uphcl>(elementName);
			if (thi == null)
			{
				thi = new uphcl(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public uphcl(string elementName) : base(elementName)
		{
			// One nested parser, fetched with a null name, reads every child element.
			childParser = mlwjc.nknpv(null);
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, fqxsn node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				// Attributes are not handled here, only element children.
				if (tree.NodeType == System.Xml.XmlNodeType.Element)
				{
					// Every element child overwrites xbqhh, so only the last one is kept.
					node.xbqhh = childParser.ryxto(tree);
				}
				if (nkzhl)
				{
					mpjoc(tree);
				}
			} while (tlkha(tree));
		} // parser end
	} // class end
} // namespace end
