/*
 * Writes an XML element with no content, creating one specifier per name and base path and reusing
 * it from ozjys.
 */
namespace orajx
{
    using System.Xml;

    internal class EmptyElementSpecifier : spxqb
    {
        public static EmptyElementSpecifier GetOrCreate(string new_member_name, string base_path)
        {
            // For example, base path "a" and name "b" give the id "a/b".
            var id = base_path + "/" + new_member_name;
            var specifier = ozjys.tuzyi<EmptyElementSpecifier>(id);

            if (specifier == null)
            {
                specifier = new EmptyElementSpecifier(new_member_name, base_path);
                ozjys.mzjwl(specifier);
            }

            return specifier;
        }
        public EmptyElementSpecifier(string new_member_name, string base_path)
        : base(new_member_name, base_path)
        { }

        public void WriteElement(XmlWriter writer, uufde item)
        {
            // lpvts is the element's local name and jqlxc its namespace, with the prefix taken
            // from zlufo.lwtct; if lpvts is null, nothing is written.
            if (lpvts != null)
                writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);

            // Closing the element right after opening it leaves it with no content.
            if (lpvts != null)
                writer.WriteEndElement();
        }
    }
}
