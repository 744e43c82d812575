/*
 * Returns one instance per namespace-and-name key and writes a value's member as a "Format"
 * element in the Exchange types namespace, wrapped in this element's own tags when rgtpb is set.
 */
using rudkg;

namespace rudkg
{		
	internal class FormatElement : ukeen
	{
		public static FormatElement GetOrCreate(string name, string ns)
		{
			FormatElement result = tzomv.ieqoa<FormatElement>(ns + "/" + name);
			if (result == null)
			{
				result = new FormatElement(name, ns);
				tzomv.tyysn(result);
			}
			return result;
		}
		
		public FormatElement(string name, string ns) :
			base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, xcbos value)
		{
			if (rgtpb != null)
			{
				writer.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
			}

			sdrsw.mbunb(
				writer,
				value.dggwm,
				"Format",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				gygvb.qlxbj
			);

			// Repeats the opening check so the start and end tags stay balanced.
			if (rgtpb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
