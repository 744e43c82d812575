/*
 * Fills an opeql from XML. Each Permission child inside Permissions is parsed by the eynfj reader
 * and collected as an mcksm array in rfltl. UnknownEntry texts are gathered as a string array in
 * szcun. Both lists keep document order, and other element names are passed over.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdtpl
{
	internal class cikdn : yylyf<opeql>
	{
		public static cikdn ytigi(string elementName)
		{
			cikdn instance = odbdk.avrui<cikdn>(elementName);
			if (instance == null)
			{
				instance = new cikdn(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}

		public cikdn(string elementName) : base(elementName) { }

		eynfj permissionReader;

		public override void zwrmo(XmlReader reader, opeql pset)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Permissions":
							// Each Permission subtree goes to eynfj.bslip and the result is
							// appended. ar1.ToArray() is assigned even when no Permission was
							// found, which gives an empty array rather than null.
							var sub1 = reader.ReadSubtree();
							var ar1 = new List<mcksm>();
							while (qgfqr(sub1))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (sub1.LocalName)
									{
										case "Permission":
											permissionReader = eynfj.rzyfp("Permission");
											ar1.Add(permissionReader.bslip(sub1.ReadSubtree()));
											ryhfi(reader, "Permission");
											break;
									}
								}
								gynos(sub1);
							}
							pset.rfltl = ar1.ToArray();
							break;

						case "UnknownEntries":
							var sub2 = reader.ReadSubtree();
							var ar2 = new List<string>();
							while (qgfqr(sub2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (sub2.LocalName)
									{
										case "UnknownEntry":
											// Read steps from the UnknownEntry element onto its
											// text, whose Value is stored.
											sub2.Read();
											ar2.Add(sub2.Value);
											break;
									}
								}
								gynos(sub2);
							}
							pset.szcun = ar2.ToArray();
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
