/*
 * Writes a value's sgybo member as a Format element in the Exchange types namespace, optionally
 * inside a wrapper element, with serializers cached by namespace and name.
 */
using System.Xml;

namespace zvilp
{
	internal class FormatElementSerializer : bqhrd
	{
		public static FormatElementSerializer GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so ns "a" and name "b" give
			// "a/b".
			FormatElementSerializer serializer = ehrrm.sicpl<FormatElementSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FormatElementSerializer(name, ns);
				ehrrm.nrifj(serializer);
			}
			return serializer;
		}

		public FormatElementSerializer(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, bbnsp value)
		{
			if (qpsll != null)
			{
				// The wrapper is opened only when qpsll is set, matching the guarded close below.
				writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
			}
			whnyr.rxauy(writer, value.sgybo, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", smsnm.rokax);
			if (qpsll != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
