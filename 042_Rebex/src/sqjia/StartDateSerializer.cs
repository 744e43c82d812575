/*
 * Writes a StartDate child in the Exchange types namespace, optionally inside a wrapper element
 * named by riokc. Serializers are cached per namespace-and-name key and created on a miss.
 */
namespace sqjia
{
    internal class StartDateSerializer : behys
    {
        public static StartDateSerializer GetOrCreate(string name, string ns)
        {
            StartDateSerializer serializer = nycrd.kxgaq<StartDateSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new StartDateSerializer(name, ns);
                // Registering the new instance lets later GetOrCreate calls with the same name and
                // namespace find it.
                nycrd.pefix(serializer);
            }
            return serializer;
        }
        public StartDateSerializer(string name, string ns) : base(name, ns)
        {
        }
        public void Write(System.Xml.XmlWriter writer, oacse value)
        {
            if (riokc != null)
            {
                writer.WriteStartElement(bvcda.zpjtx(tvbfh), riokc, tvbfh);
            }
            // The StartDate element is written by jiqfv.knaaa from value.ycmqw, with iccvh.ttbpl.
            jiqfv.knaaa(writer, value.ycmqw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", iccvh.ttbpl);
            // This uses the same riokc check as the opening, so start and end stay paired.
            if (riokc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
