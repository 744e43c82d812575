/*
 * Keeps one shared lnatl per namespace and name, registered through oqtuw, and writes it as an
 * empty XML element.
 */
using System.Xml;

namespace wvrtm
{
	internal class lnatl : ncnvr
	{
		public static lnatl iemvl(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, e.g. "urn:a" and "b" give
			// "urn:a/b".
			lnatl element = oqtuw.trnbg<lnatl>(ns + "/" + name);
			bool flag = element == null;
			if (flag)
			{
				element = new lnatl(name, ns);
				oqtuw.phrva(element);
			}
			return element;
		}

		public lnatl(string name, string ns) : base(name, ns)
		{
		}

		public void rdwym(XmlWriter writer, dvltk context)
		{
			bool flag = this.ecksa != null;
			if (flag)
			{
				// Writes nothing when ecksa is null.
				writer.WriteStartElement(vyxpf.hubki(this.ginua), this.ecksa, this.ginua);
			}
			bool flag2 = this.ecksa != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
