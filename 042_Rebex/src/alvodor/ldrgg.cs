/*
 * Reads a cjrpw from XML by passing each element or attribute node to a jzrlm, which forwards it
 * in turn to an otnmz through wdgdn, so two levels of delegation fill the object. kmnzk returns
 * the instance nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// The SOAP body content of the response to a FindItem operation.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/messages
	/// </summary>
	internal class ldrgg : loqhh<cjrpw>
	{
		private jzrlm baseParser;
		public static ldrgg kmnzk(string p0)
		{
			ldrgg checkme = nddso.peips<ldrgg>(p0);
			if (checkme == null)
			{
				checkme = new ldrgg(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public ldrgg(string p0) : base(p0)
		{
			baseParser = jzrlm.atqja(null);
		}

		public override void uyzam(XmlReader p0, cjrpw p1)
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
