/*
 * Returns one fjagf per namespace and definition, reusing an instance found through tcryz or
 * creating one and passing it to tcryz.oxmqn, and writes it as an empty XML element.
 */
using System.Xml;

namespace lorrelor
{
    class fjagf : msgrk
    {
        public static fjagf ywrox(string definition, string ns)
        {
            // The lookup key joins ns and definition with a slash, so ns "a" and definition "b"
            // give "a/b".
            fjagf from_registry = tcryz.nudny<fjagf>(ns + "/" + definition);
            if (from_registry != null)
                return from_registry;

            fjagf result = new fjagf(definition, ns);
            tcryz.oxmqn(result);

            return result;
        }

        public fjagf(string definition, string ns) : base(definition, ns)
        {
            
        }

        public void eupvd(XmlWriter writer, hemiy format_context)
        {
            if (jecum != null)
            {
                // The element is ended straight after it starts, so it has no content, and nothing
                // is written when jecum is null.
                writer.WriteStartElement(fvnpu.maacb(iwwzb), jecum, iwwzb);
            }
            if (jecum != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
