/*
 * Writes a holbp value as an empty XML element named efknt, with instances looked up by namespace
 * and name through zdnuw.
 */
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using Rebex.Resources;



using Rebex.Mime.Headers;

namespace telretro
{
    internal class WrapperSerializer : woczo
    {
        public static WrapperSerializer GetInstance(string name, string ns)
        {
            // A null lookup result creates a new instance, which is then passed to zdnuw.ccelz.
            WrapperSerializer serializer = zdnuw.qjndl<WrapperSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new WrapperSerializer(name, ns);
                zdnuw.ccelz(serializer);
            }
            return serializer;
        }

        public WrapperSerializer(string name, string ns) : base(name, ns)
        {
        }

        

        /// <summary>
        /// The value is never read: a set efknt gives an empty element, and a null efknt writes
        /// nothing.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, holbp value)
        {
            if (efknt != null)
            {
                writer.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
            }
            if (efknt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
