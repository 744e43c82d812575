/*
 * Fills a bqthc from XML by matching element or attribute local names: DisplayName text goes to
 * rtplm, and SendPrompt text goes through zmpwy.mijyg into dqyvo with qydty set.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class afvzw : zfvls<bqthc>
	{
		/// <summary>
		/// Reuses the instance that ldtsy.mchvn returns for p0; only on null is a new one built and
		/// handed to ldtsy.pqxye.
		/// </summary>
		public static afvzw uzhlf(string p0)
		{
			afvzw instance;
			instance = ldtsy.mchvn<afvzw>(p0);
			if (instance == null)
			{
				instance = new afvzw(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public afvzw(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, bqthc PropValue)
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
						case "DisplayName":
							// Empty elements are skipped, so <DisplayName/> leaves rtplm
							// unchanged.
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.rtplm = text;
							break;
						case "SendPrompt":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.dqyvo = zmpwy.mijyg(text);
							PropValue.qydty = true;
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
