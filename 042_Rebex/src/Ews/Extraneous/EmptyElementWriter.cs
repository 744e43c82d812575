/*
 * Writes an empty XML element: GetInstance returns the writer found in vfmpa under ns + "/" +
 * name, or creates and registers one, and Write emits matching start and end tags only when dtbui
 * is non-null.
 */
using System.Xml;
using llsyw;

namespace Ews.Extraneous
{
	internal class EmptyElementWriter : hjpof
	{
		public static EmptyElementWriter GetInstance(string name, string ns)
		{
			EmptyElementWriter a = vfmpa.lbpcw<EmptyElementWriter>(ns + "/" + name);
			if (a == null)
			{
				a = new EmptyElementWriter(name, ns);
				vfmpa.dguth(a);
			}
			return a;
		}

		public EmptyElementWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, ujmtm value)
		{
			if (dtbui != null)
			{
				writer.WriteStartElement(zyzef.npqgo(jlafs), dtbui, jlafs);
			}
			if (dtbui != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
