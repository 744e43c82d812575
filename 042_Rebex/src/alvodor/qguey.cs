using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Object containing document header properties associated with this message, such as headers 
	/// for Internet messages, mailing lists, and voice-mail system recipients.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class qguey : loqhh<mazhy>
	{
		private ucjww baseParser;
		/// <summary>
		/// Gives back the parser registered under this name, or builds and registers one through
		/// nddso.qovip.
		/// </summary>
		public static qguey agsxu(string p0)
		{
			qguey checkme = nddso.peips<qguey>(p0);
			if (checkme == null)
			{
				checkme = new qguey(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		/// <summary>
		/// Fetches the item-change parser ucjww once and reuses it, so header content is read the
		/// same way as there.
		/// </summary>
		public qguey(string p0) : base(p0)
		{
			baseParser = ucjww.rkjdy(null);
		}

		/// <summary>
		/// Every element or attribute node is passed to ucjww.uyzam with the target object.
		/// </summary>
		public override void uyzam(XmlReader p0, mazhy p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					baseParser.uyzam(p0, p1);
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
