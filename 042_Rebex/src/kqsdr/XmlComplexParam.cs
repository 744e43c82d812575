/*
 * Returns a shared instance per namespace and name, creating and registering it on first request,
 * and writes it as an empty XML element when bpuqr is set.
 */
using System.Xml;

namespace kqsdr
{
	internal class XmlComplexParam : yqtuf
	{
		public static XmlComplexParam GetOrCreate(string name, string ns)
		{
			// The lookup key joins the namespace and name with a slash, such as "ns/name".
			XmlComplexParam param = ouohj.yicxi<XmlComplexParam>(ns + "/" + name);
			if (param == null)
			{
				param = new XmlComplexParam(name, ns);
				ouohj.xplzc(param);
			}
			return param;
		}

		public XmlComplexParam(string name, string ns)
			: base(name, ns)
		{
		}

		public void WriteXml(XmlWriter writer, huiil context)
		{
			// bpuqr is the local name and spwzy the namespace, so a null bpuqr writes nothing.
			if (bpuqr != null)
				writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);

			if (bpuqr != null)
				writer.WriteEndElement();
		}
	}
}
