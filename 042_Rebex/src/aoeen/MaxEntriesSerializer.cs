/*
 * Writes an element that may hold one MaxEntriesReturned child, taken from value.mteoz and written
 * only when value.yavrw is true. When mfpqy is null, the child is written with no wrapping
 * element. GetOrCreate shares one instance per name and namespace through the vodre lookup and
 * registration.
 */
using System.Xml;
using System.Xml.Serialization;
namespace aoeen
{
    internal class MaxEntriesSerializer : aopuy
    {
        public static MaxEntriesSerializer GetOrCreate(
            string name, string ns)
        {
            // The key is namespace, a slash, then name, so the pair "urn:a" and "Max" gives
            // "urn:a/Max".
            MaxEntriesSerializer serializer = vodre.shmiv<MaxEntriesSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new MaxEntriesSerializer(name, ns);
                vodre.fiqxt(serializer);
            }
            return serializer;
        }

        public MaxEntriesSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(
            XmlWriter writer, unybe value)
        {
            if (mfpqy != null)
            {
                writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
            }
            // When the flag is false, the wrapper stays empty.
            if (value.yavrw)
            {
                fyqsz.yukih(writer, value.mteoz, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", kpafn.ffocj);
            }
            // Closes the wrapper only if it was opened above.
            if (mfpqy != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
