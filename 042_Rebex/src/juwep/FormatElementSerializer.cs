/*
 * Writes an object's enum value as "Format" in the Exchange types namespace, optionally wrapped in
 * an element, with one instance reused per name and namespace pair.
 */
using System;
using System.Xml;

namespace juwep
{
	internal class FormatElementSerializer : pzohv
	{
		public static FormatElementSerializer GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name, so "ns" plus "Item" gives "ns/Item"; on a
			// miss a new instance is registered.
			FormatElementSerializer t = pzfkm.jkqwm<FormatElementSerializer>(ns + "/" + name);
			if (t == null)
			{
				t = new FormatElementSerializer(name, ns);
				pzfkm.svsks(t);
			}
			return t;
		}


		public FormatElementSerializer(string name, string ns) : base(name, ns)
		{
		}


		public void Write(XmlWriter writer, aoyco obj)
		{
			// The same null check guards both the start and the end element, so they are always
			// written as a pair.
			if (nulir != null)
			{
				writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
			}
			zbkrg.tvblf(writer, (Enum)obj.rwmjb, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.nombt);
			if (nulir != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
