/*
 * Fills an nqymq. PermissionSet goes to the cikdn reader and is stored in gcnpm. UnreadCount text
 * becomes an int in semvd, with kdmch set. Other names fall through to the illua method of a ztbrv
 * reader.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class nkvfz : yylyf<nqymq>
	{
		public static nkvfz seiow(string elementName)
		{
			nkvfz instance = odbdk.avrui<nkvfz>(elementName);
			if (instance == null)
			{
				instance = new nkvfz(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}
		ztbrv baseReader;
		public nkvfz(string elementName) : base(elementName)
		{
			baseReader = ztbrv.pilps(null);
		}

		cikdn permissionSetReader;

		public override void zwrmo(XmlReader reader, nqymq rootFolder)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PermissionSet":
							permissionSetReader = cikdn.ytigi("PermissionSet");
							rootFolder.gcnpm = permissionSetReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "PermissionSet");
							break;

						case "UnreadCount":
							// An empty UnreadCount leaves semvd and kdmch unchanged. Otherwise "7"
							// becomes 7, and non-numeric text throws FormatException before kdmch
							// is set.
							if (reader.IsEmptyElement) break;
							reader.Read();
							rootFolder.semvd = Convert.ToInt32(reader.Value);
							rootFolder.kdmch = true;
							break;

						default:
							baseReader.illua(reader, rootFolder);
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
