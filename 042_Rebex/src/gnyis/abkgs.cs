/*
 * Reads an XML element into a yhatg. Each Argument child is parsed by the ehjjp serializer and
 * collected. A Name child is converted by dxgkx.ilbio into opyah. The loop walks nodes until kqgdt
 * returns false, and the collected arguments are written back to inexh at the end.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class abkgs : zfvls<yhatg>
	{
		private ehjjp argumentSerializer;
		public static abkgs qtmrs(string name)
		{
			abkgs instance = ldtsy.mchvn<abkgs>(name);
			if (instance == null)
			{
				instance = new abkgs(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public abkgs(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, yhatg target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// The list starts from any arguments the target already holds, so parsing appends
			// instead of replacing. For example, two existing arguments plus one parsed Argument
			// leaves three in inexh.
			List<lpauv> arguments = ((target.inexh == null) ? new List<lpauv>() : new List<lpauv>(target.inexh));
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Argument":
						// The serializer is looked up or registered under the name Argument on
						// each match, so the field only ever keeps the instance from the latest
						// lookup.
						argumentSerializer = ehjjp.wfqgu("Argument");
						arguments.Add(argumentSerializer.vynbh(reader.ReadSubtree()));
						fpeku(reader, "Argument");
						break;
					case "Name":
					{
						string actionName = reader.ReadContentAsString();
						target.opyah = dxgkx.ilbio(actionName);
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
			target.inexh = arguments.ToArray();
		}
	}
}
