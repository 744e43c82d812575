/*
 * Writes the yphad enum of an nswtt as an "Order" element in the Exchange types namespace; inyuq
 * returns the instance aozer holds under ns + "/" + name, or creates one and passes it to
 * aozer.znckw.
 */
using System;
using System.Xml;

namespace oqizh
{
	internal class elbxe : lbazv
	{
		public static elbxe inyuq(string name, string ns)
		{
			elbxe instance = aozer.blnce<elbxe>(ns + "/" + name);
			if (instance == null)
			{
				instance = new elbxe(name, ns);
				aozer.znckw(instance);
			}
			return instance;
		}

		public elbxe(string name, string ns)
			: base(name, ns)
		{
		}

		public void kzcuc(XmlWriter writer, nswtt value)
		{
			// With xpiur null no wrapper element is written, so Order goes directly under the
			// writer's current element.
			if (xpiur != null) writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			mkumc.yfbiv(writer, (Enum)value.yphad, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", rljxf.pcmnu);
			if (xpiur != null) writer.WriteEndElement();
		}
	}
}
