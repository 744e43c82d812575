/*
 * Reads an XML element into an ncgpz, gathering the text of every Value child into pfkhz. Values
 * already on the target are kept, and the new ones are appended in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class kraua : zfvls<ncgpz>
	{
		public static kraua yeglp(string name)
		{
			kraua instance = ldtsy.mchvn<kraua>(name);
			if (instance == null)
			{
				instance = new kraua(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kraua(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, ncgpz target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// Copies any existing pfkhz entries first; for example, an empty target plus three
			// Value children ends with a three-element array.
			List<string> values = ((target.pfkhz == null) ? new List<string>() : new List<string>(target.pfkhz));
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Value")
					{
						// Moves onto the text node inside Value so that reader.Value holds the
						// element's text rather than the empty value of the start tag.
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
			target.pfkhz = values.ToArray();
		}
	}
}
