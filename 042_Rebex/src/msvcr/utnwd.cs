/*
 * Writes a value as an empty XML element, or writes nothing when drplj is null; the value itself
 * is never read.
 */
using System.Xml;

namespace msvcr
{
	internal class utnwd : xrqms
	{
		public static utnwd roxfc(string name, string namespaceUri)
		{
			// Uses the same slash-joined cache key as fgotr.joewh, so there is one instance per
			// name and namespace.
			utnwd instance = tcirq.ntzro<utnwd>(namespaceUri + "/" + name);
			if (instance == null)
			{
				instance = new utnwd(name, namespaceUri);
				tcirq.rfejp(instance);
			}
			return instance;
		}

		
		public utnwd(string name, string namespaceUri) : base(name, namespaceUri) { }
		
		public void jyism(XmlWriter writer, jtwuw value)
		{
			if (drplj != null) writer.WriteStartElement(usggh.mznhi(wpuwp), drplj, wpuwp);

			if (drplj != null) writer.WriteEndElement();
		}
	}
}
