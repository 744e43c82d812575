/*
 * Fills an osdec: IsContactPhoto becomes a bool in gkpkl with bkkro set, Content is base64-decoded
 * into gmrbd, and every other element or attribute goes to the wystt reader.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class zpaup : zfvls<osdec>
	{
		wystt baseReader;
		public static zpaup hzovb(string p0)
		{
			zpaup instance;
			instance = ldtsy.mchvn<zpaup>(p0);
			if (instance == null)
			{
				instance = new zpaup(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public zpaup(string p0): base(p0)
		{
			baseReader = wystt.pqomk(null);
		}
		public override void sblzi(XmlReader Reader, osdec PropValue)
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
						case "IsContactPhoto":
							// An empty <IsContactPhoto/> is skipped, so bkkro keeps its prior
							// value.
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.gkpkl = Convert.ToBoolean(text);
							PropValue.bkkro = true;
							break;
						case "Content":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// Convert.FromBase64String ignores whitespace but throws
							// FormatException on other non-base64 text; for example, "AQID"
							// decodes to the three bytes 1, 2 and 3.
							PropValue.gmrbd = Convert.FromBase64String(text);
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
