/*
 * Two element definitions that serialize a value into XML through XmlWriter, each obtained per
 * name and namespace by GetOrCreate. Write can wrap its output in an element whose local name is
 * the inherited yapev and whose namespace is glwic, and it skips that wrapper when yapev is null.
 */
using System.Xml;
using System.Xml.Schema;

namespace xmsdr
{
    internal class MaxEntriesElementDefinition : lirxq
    {
        public static MaxEntriesElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so name "n" in namespace
            // "urn:x" gives the key "urn:x/n".
            MaxEntriesElementDefinition definition = iwjhn.dypxw<MaxEntriesElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new MaxEntriesElementDefinition(name, namespaceUri);
                // Only a newly built definition goes to iwjhn.obexm; one found by the lookup is
                // returned unchanged.
                iwjhn.obexm(definition);
            }
            return definition;
        }

        public MaxEntriesElementDefinition(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, occfd value)
        {
            if (yapev != null)
            {
                writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
            }
            // When bbuiv is false, only the wrapper, if any, is written, and it stays empty.
            if (value.bbuiv)
            {
                ldlup.zfnae(writer, value.jeoez, "MaxEntriesReturned","http://schemas.microsoft.com/exchange/services/2006/types",pntjf.zlmrb);
            }
            if (yapev != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class EmptyElementDefinition : lirxq
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            EmptyElementDefinition definition = iwjhn.dypxw<EmptyElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, namespaceUri);
                iwjhn.obexm(definition);
            }
            return definition;
        }

        public EmptyElementDefinition(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, rhjaf value)
        {
            // The value is never read, so the output is an empty element or, with yapev null,
            // nothing.
            if (yapev != null)
            {
                writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
            }
            if (yapev != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
