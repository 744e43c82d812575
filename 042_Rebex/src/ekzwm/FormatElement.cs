/*
 * Finds or creates FormatElement instances by name and namespace, and writes options.gajyg as an
 * Exchange "Format" element, wrapped in an outer element when wwxre is set.
 */
using System.Xml;
namespace ekzwm
{
    internal class FormatElement: flhhl
    {
        public static FormatElement Get(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "Body" give
            // "urn:x/Body".
            FormatElement element = unlnv.ctsjp<FormatElement>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new FormatElement(name, namespaceUri);
                unlnv.zmwkj(element);
            }
            return element;
        }
        public FormatElement(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, tazhq options)
        {
            if (wwxre != null)
            {
                writer.WriteStartElement(tnwai.uylbc(epkmj), wwxre, epkmj);
            }
            kvlag.cwgxk(writer, options.gajyg, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", iplsh.eedmi);
            // This repeats the earlier check, so the end tag closes only the wrapper opened there.
            if (wwxre != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
