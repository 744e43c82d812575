/*
 * Reads an XML element into an hfpto by collecting the text of each Value child. The new values
 * are appended to any strings already in dgmmf, and the combined array is stored back when kqgdt
 * ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class hjjuh : zfvls<hfpto>
	{
		public static hjjuh mjdny(string name)
		{
			hjjuh instance = ldtsy.mchvn<hjjuh>(name);
			if (instance == null)
			{
				instance = new hjjuh(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public hjjuh(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, hfpto target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// Starting from the existing array makes repeated calls accumulate; for example, one
			// stored value plus two parsed Value elements gives three.
			List<string> values = ((target.dgmmf == null) ? new List<string>() : new List<string>(target.dgmmf));
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Value")
					{
						// Steps from the Value start tag onto its text node, so for
						// <Value>a</Value> reader.Value is "a".
						reader.Read();
						string value = reader.Value;
						values.Add(value);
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
			target.dgmmf = values.ToArray();
		}
	}
}
