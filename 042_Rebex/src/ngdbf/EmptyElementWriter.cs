/*
 * Writes a childless XML element. GetOrCreate returns the instance found under the
 * "namespace/name" key, or builds a new one and hands it to iyfyl.xywnk.
 */
using System.Xml;

using Rebex.Net;

namespace ngdbf
{
	class EmptyElementWriter : jtqdp
	{
		public static EmptyElementWriter GetOrCreate(string name, string ns)
		{
			EmptyElementWriter x = iyfyl.aworw<EmptyElementWriter>(ns + "/" + name);
			if (x == null)
			{
				x = new EmptyElementWriter(name, ns);
				iyfyl.xywnk(x);
			}
			return x;
		}
		public EmptyElementWriter(string localName, string ns)
			: base(localName, ns)
		{
		}

		public void Write(XmlWriter w, dribe o)
		{
			// When txpxi is null, nothing at all is written.
			if (txpxi != null)
				w.WriteStartElement(tufbg.txwsu(usmfv), txpxi, usmfv);
			if (txpxi != null)
				w.WriteEndElement();
		}
	}
}
