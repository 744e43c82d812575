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
	/// Provides simple and elegant parser for rule operation base element.
	/// </summary>
	internal class uydqj : avfhc
	{
		
		// parse functions
		
		public static uydqj hmafj(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			uydqj thi = ishkr.iscur<uydqj>(elementName);
			if (thi == null)
			{
				thi = new uydqj(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public uydqj(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public void xdoey(System.Xml.XmlReader tree, sspgc node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				if (nkzhl)
				{
					mpjoc(tree);
				}
			} while (tlkha(tree));
		} // parser end
	} // class end
} // namespace end
