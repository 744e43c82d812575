/*
 * Reads a time-zone period into a cbmlp, storing the Bias, Name and Id values as strings through
 * ReadContentAsString. Other names are ignored, and nothing is converted to numbers.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class PeriodSerializer : jfyfr<cbmlp>
	{
		public static PeriodSerializer GetInstance(string name)
		{
			PeriodSerializer instance = sjlds.unyqj<PeriodSerializer>(name);
			if (instance == null)
			{
				instance = new PeriodSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public PeriodSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, cbmlp period)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// On an attribute node ReadContentAsString gives the attribute's value, so
					// these fields can come from attributes.
					switch (reader.LocalName)
					{
					case "Bias":
						period.zyjfw = reader.ReadContentAsString();
						break;
					case "Name":
						period.flpry = reader.ReadContentAsString();
						break;
					case "Id":
						period.xfiaa = reader.ReadContentAsString();
						break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
