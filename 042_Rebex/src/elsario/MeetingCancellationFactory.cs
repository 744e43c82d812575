/*
 * Looks up or creates an instance keyed by namespace URI and local name, and writes it as an empty
 * XML element when ggjgo is set.
 */
using System.Xml;

namespace elsario

{
    internal class MeetingCancellationFactory : qiauz

    {
        public static MeetingCancellationFactory GetOrCreate(string localName, string namespaceUri)
        {
            // Key joins namespace and local name with a slash, e.g. "urn:x" and "Cancel" give
            // "urn:x/Cancel".
            MeetingCancellationFactory instance = vdpxa.jsvsc<MeetingCancellationFactory>(namespaceUri + "/" + localName);

            if (instance == null)

            {
                instance = new MeetingCancellationFactory(localName, namespaceUri);

                vdpxa.naupd(instance);

            }

            return instance;
        }

        public MeetingCancellationFactory(string localName, string namespaceUri) : base(localName, namespaceUri)

        {
        }

        public void WriteTo(XmlWriter writer, flnfa context)

        {
            if (ggjgo != null)

            {
                writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
            }
            // Repeats the start check so the start and end calls stay paired.
            if (ggjgo != null)

            {
                writer.WriteEndElement();

            }
        }

    }

}
