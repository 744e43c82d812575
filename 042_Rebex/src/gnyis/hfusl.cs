/*
 * Fills a vxwpw from elements or attributes named IsUndecidedApprovalRequest, ApprovalDecision,
 * ApprovalDecisionMaker and ApprovalDecisionTime, converting each text to its field type; the
 * three non-string values also set a matching flag (rtjjp, enwzh, xpiqr) to true.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class hfusl : zfvls<vxwpw>
	{
		public static hfusl peuvh(string p0)
		{
			hfusl instance;
			instance = ldtsy.mchvn<hfusl>(p0);
			if (instance == null)
			{
				instance = new hfusl(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public hfusl(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, vxwpw PropValue)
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
						case "IsUndecidedApprovalRequest":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Convert.ToBoolean accepts only "true" or "false" in any letter case;
							// other text throws FormatException before rtjjp is set.
							PropValue.vouae = Convert.ToBoolean(text);
							PropValue.rtjjp = true;
							break;
						case "ApprovalDecision":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Convert.ToInt32 throws FormatException or OverflowException on bad
							// text, so the enwzh line is not reached.
							PropValue.vktxn = Convert.ToInt32(text);
							PropValue.enwzh = true;
							break;
						case "ApprovalDecisionMaker":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.bizxa = text;
							break;
						case "ApprovalDecisionTime":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// With RoundtripKind, a trailing Z gives DateTimeKind.Utc, an offset
							// gives a Local time converted from it, and no zone gives Unspecified.
							PropValue.rjzlr = XmlConvert.ToDateTime(
								text, XmlDateTimeSerializationMode.RoundtripKind);
							PropValue.xpiqr = true;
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
