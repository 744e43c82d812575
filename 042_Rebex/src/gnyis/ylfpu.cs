/*
 * Reads an XML element into an isltu. UmEnabled and PlayOnPhoneEnabled are parsed as booleans,
 * PlayOnPhoneDialString is kept as text, and any other name goes to the caoqm serializer
 * registered under a null name. Empty elements leave their field unchanged.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class ylfpu : zfvls<isltu>
	{
		private caoqm baseSerializer;
		public static ylfpu ruldb(string name)
		{
			ylfpu instance = ldtsy.mchvn<ylfpu>(name);
			if (instance == null)
			{
				instance = new ylfpu(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ylfpu(string name)
			: base(name)
		{
			baseSerializer = caoqm.zjpvj(null);
		}
		public override void sblzi(XmlReader reader, isltu target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Although the default case is listed first, it only catches names not matched
					// below, because the order of switch sections does not affect matching in C#.
					default:
						baseSerializer.sblzi(reader, target);
						break;
					case "UmEnabled":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToBoolean on a string accepts only True or False, ignoring
							// case and surrounding white space, and throws a FormatException on
							// other text such as 1.
							target.blxfe = Convert.ToBoolean(value);
						}
						break;
					case "PlayOnPhoneDialString":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// The dial string is stored exactly as read, with no conversion.
							target.lvavv = value;
						}
						break;
					case "PlayOnPhoneEnabled":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ppall = Convert.ToBoolean(value);
						}
						break;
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
		}
	}
}
