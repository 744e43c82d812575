/*
 * Reads a wydcv object from XML, converting the LobbyBypass, AccessLevel and Presenters text
 * through yuydk.qawzp, afiip.thpjs and gsdhh.sdmne. No fallback deserializer exists here, so any
 * other element or attribute name matches no case and is passed over.
 */
using System;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Settings
	/// </summary>
	internal class urlld : dlzjm<wydcv>
	{
		public static urlld qjerf(string elementName)
		{
			var obj = tjugs.dcvcu<urlld>(elementName);
			if (obj == null)
			{
				obj = new urlld(elementName);
				tjugs.bxkbt(obj);
			}
			return obj;
		}

		public urlld(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, wydcv rebexObj)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
					case XmlNodeType.Attribute:
						{
							switch (reader.LocalName)
							{
								case "LobbyBypass":
									string lobbyBypass;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									lobbyBypass = reader.Value;
									rebexObj.gofro = yuydk.qawzp(lobbyBypass);
									break;
								case "AccessLevel":
									string accessLevel;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									accessLevel = reader.Value;
									rebexObj.yyyet = afiip.thpjs(accessLevel);
									break;
								case "Presenters":
									// This is the same empty-element rule written as an inverted
									// test: a self-closing Presenters element leaves elqdb
									// unchanged.
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										string presenters = reader.Value;
										rebexObj.elqdb = gsdhh.sdmne(presenters);
									}
									break;
							}
						}
						break;
				}
				if (this.tmjpg)
					kauyc(reader);
			}
			while (this.xjgse(reader));
		}
	}
}
