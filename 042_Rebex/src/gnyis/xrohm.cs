/*
 * Fills an rqtjf: ProposedStart and ProposedEnd text is parsed with XmlConvert into zdtln and
 * gmkpt, each setting its flag (kkpzd, gtcyu), and every other element or attribute goes to the
 * rlxmb reader. injwa uses this class as its delegate, which makes a chain of three readers ending
 * at wqgof.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class xrohm : zfvls<rqtjf>
	{
		/// <summary>
		/// Fetched once in the constructor from rlxmb's factory with a null key.
		/// </summary>
		rlxmb baseReader;
		public static xrohm itiwp(string p0)
		{
			xrohm instance;
			instance = ldtsy.mchvn<xrohm>(p0);
			if (instance == null)
			{
				instance = new xrohm(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public xrohm(string p0): base(p0)
		{
			baseReader = rlxmb.whpsa(null);
		}
		public override void sblzi(XmlReader Reader, rqtjf PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					string QName;
					string text;
					QName = Reader.LocalName;
					switch(QName)
					{
						case "ProposedStart":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// XmlConvert.ToDateTime parses the XML schema form and throws
							// FormatException on unparseable text; nothing here catches it.
							PropValue.zdtln = XmlConvert.ToDateTime(
								text, XmlDateTimeSerializationMode.RoundtripKind);
							PropValue.kkpzd = true;
							break;
						case "ProposedEnd":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Parsed the same way as ProposedStart; a trailing Z yields
							// DateTimeKind.Utc, and no zone yields Unspecified.
							PropValue.gmkpt = XmlConvert.ToDateTime(
								text, XmlDateTimeSerializationMode.RoundtripKind);
							PropValue.gtcyu = true;
							break;
						default:
							baseReader.sblzi(Reader, PropValue);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
