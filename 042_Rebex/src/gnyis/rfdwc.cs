/*
 * Reads an XML element into a gmbxt. Condition is parsed by vvdpo into zysgp and Action by abkgs
 * into vnfob. Name, UserOverridable and Priority are read as string, bool and int. Unlisted names
 * are ignored until kqgdt returns false.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class rfdwc : zfvls<gmbxt>
	{
		private vvdpo conditionSerializer;
		private abkgs actionSerializer;
		public static rfdwc ekmyl(string name)
		{
			rfdwc instance = ldtsy.mchvn<rfdwc>(name);
			if (instance == null)
			{
				instance = new rfdwc(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public rfdwc(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, gmbxt target)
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
					case "Condition":
						conditionSerializer = vvdpo.tcbqd("Condition");
						target.zysgp = conditionSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "Condition");
						break;
					case "Action":
						// Action subtrees go through abkgs, which collects Argument children and a
						// Name for the action.
						actionSerializer = abkgs.qtmrs("Action");
						target.vnfob = actionSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "Action");
						break;
					case "Name":
						target.fogbo = reader.ReadContentAsString();
						break;
					case "UserOverridable":
						// ReadContentAsBoolean accepts the xs:boolean forms true, false, 1 and 0,
						// and throws on other text.
						target.glwmr = reader.ReadContentAsBoolean();
						break;
					case "Priority":
						// ReadContentAsInt throws on text that is not an integer, such as 2.5 or
						// an empty string.
						target.mvsfl = reader.ReadContentAsInt();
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
