/*
 * Fills an hzxve with ReminderText and Location as plain strings and StartTime and EndTime as
 * DateTime values; each DateTime also sets its flag (bznta, xqudd).
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class rhwzl : zfvls<hzxve>
	{
		public static rhwzl yyubn(string p0)
		{
			rhwzl instance;
			instance = ldtsy.mchvn<rhwzl>(p0);
			if (instance == null)
			{
				instance = new rhwzl(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public rhwzl(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, hzxve PropValue)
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
						case "ReminderText":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							// Read moves from the start tag to its text child, whose Value is
							// stored; empty elements skip this step because they have no child.
							Reader.Read();
							text = Reader.Value;
							PropValue.ewbix = text;
							break;
						case "Location":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.yonrl = text;
							break;
						case "StartTime":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Convert.ToDateTime parses by the current culture's rules, and text
							// it cannot parse throws FormatException before bznta is set.
							PropValue.rzdwg = Convert.ToDateTime(text);
							PropValue.bznta = true;
							break;
						case "EndTime":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Parsed the same way as StartTime; xqudd is set only after a
							// successful parse.
							PropValue.vbviw = Convert.ToDateTime(text);
							PropValue.xqudd = true;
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
