/*
 * Reads a cfdfo from XML by passing each element or attribute node to an otnmz through wdgdn
 * rather than uyzam, so otnmz decides which fields are filled; other node types are skipped. atqja
 * returns the instance nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Contains a response to a FindItem request.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/messages
	/// </summary>
	internal class jzrlm : loqhh<cfdfo>
	{
		private otnmz baseParser;
		public static jzrlm atqja(string p0)
		{
			jzrlm checkme = nddso.peips<jzrlm>(p0);
			if (checkme == null)
			{
				checkme = new jzrlm(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public jzrlm(string p0) : base(p0)
		{
			baseParser = otnmz.nduww(null);
		}

		public override void uyzam(XmlReader p0, cfdfo p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					baseParser.wdgdn(p0, p1);
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
