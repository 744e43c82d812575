/*
 * Writes the MaxEntriesReturned element of a pwnni, getting instances through the same aozer
 * lookup-or-create step keyed by ns + "/" + name.
 */
using System.Xml;

namespace oqizh
{
	internal class jwpcw : lbazv
	{
		public static jwpcw blufb(string name, string ns)
		{
			jwpcw instance = aozer.blnce<jwpcw>(ns + "/" + name);
			if (instance == null)
			{
				instance = new jwpcw(name, ns);
				aozer.znckw(instance);
			}
			return instance;
		}

		public jwpcw(string name, string ns)
			: base(name, ns)
		{
		}

		public void rrffj(XmlWriter writer, pwnni value)
		{
			if (xpiur != null) writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			// jhhdt works as a presence flag: when it is false, lmqmx is skipped and only the
			// wrapper, if any, is written, and it is left empty.
			if (value.jhhdt) mkumc.swgls(writer, value.lmqmx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", rljxf.pcmnu);
			if (xpiur != null) writer.WriteEndElement();
		}
	}
}
