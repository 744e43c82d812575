/*
 * Writes XML through writers cached per namespace and name in the wlgps registry; each opens an
 * optional wrapper element named vbxzq in namespace gfbnp, writes its content, then closes it.
 */
using System.Xml;

namespace vjveh
{
    internal class EmptyElementWriter : ifhrs
    {
        public static EmptyElementWriter GetOrCreate(string name, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item"; null means no writer is registered yet.
            EmptyElementWriter instance = wlgps.hlbvw<EmptyElementWriter>(xmlNamespace + "/" + name);
            if (instance == null)
            {
                instance = new EmptyElementWriter(name, xmlNamespace);
                // Registering the new writer lets later calls with the same key reuse it.
                wlgps.mmgoq(instance);
            }
            return instance;
        }

        public EmptyElementWriter(string name, string xmlNamespace) : base(name, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, unlgq value)
        {
            if (vbxzq != null)
            {
                // The prefix comes from scopt.vkhjc; when vbxzq is null no start tag is written,
                // and the matching check skips the end tag.
                writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);
            }
            if (vbxzq != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class StartDateElementWriter : ifhrs
    {
        public static StartDateElementWriter GetOrCreate(string name, string xmlNamespace)
        {
            StartDateElementWriter instance = wlgps.hlbvw<StartDateElementWriter>(xmlNamespace + "/" + name);
            if (instance == null)
            {
                instance = new StartDateElementWriter(name, xmlNamespace);
                wlgps.mmgoq(instance);
            }
            return instance;
        }

        public StartDateElementWriter(string name, string xmlNamespace) : base(name, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, pakbg value)
        {
            if (vbxzq != null)
            {
                writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);
            }
            // Writes value.gukvh as a StartDate element inside the wrapper, or at the writer's
            // current position when there is none.
            sxgdk.rjgha(writer, value.gukvh, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ktteg.wwwaj);
            if (vbxzq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
