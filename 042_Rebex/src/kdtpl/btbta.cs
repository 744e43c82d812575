/*
 * Fills an mdljt from XML. A PermissionSet child is parsed by the cikdn reader.
 * SharingEffectiveRights text is converted by noogv.uhnnt. Every other element or attribute name
 * is passed to the illua method of a ztbrv reader.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class btbta : yylyf<mdljt>
	{
		/// <summary>
		/// Returns the instance that odbdk.avrui gives for the name. When that is null, it builds a
		/// new one and hands it to odbdk.exfmn.
		/// </summary>
		public static btbta bxbtt(string elementName)
		{
			btbta instance = odbdk.avrui<btbta>(elementName);
			if (instance == null)
			{
				instance = new btbta(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}

		ztbrv baseReader;

		public btbta(string elementName) : base(elementName)
		{
			baseReader = ztbrv.pilps(null);
		}

		cikdn permissionSetReader;

		public override void zwrmo(XmlReader reader, mdljt eventArgs)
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
							eventArgs.vtcyu = permissionSetReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "PermissionSet");
							break;

						case "SharingEffectiveRights":
							if (reader.IsEmptyElement) break;
							// Read moves onto the text node so Value holds the rights text. pvddc
							// is set only on this path, so an empty element leaves both ojsas and
							// pvddc unchanged.
							reader.Read();
							eventArgs.ojsas = noogv.uhnnt(reader.Value);
							eventArgs.pvddc = true;
							break;

						default:
							baseReader.illua(reader, eventArgs);
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
