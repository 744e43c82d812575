/*
 * Writes XML: a generic serializer checks an object's exact runtime type before passing it to a
 * typed WriteInstance, and a named element is found by namespace and name, or created and
 * registered, then written as an empty element.
 */
#region File "envelope.cs" <1738,176,1738,191>
namespace efdil
{
    internal abstract class TypedXmlSerializer<T> : tfhxp
    {
        public abstract void WriteInstance(System.Xml.XmlWriter writer, T instance);

        public TypedXmlSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void kcjmo(System.Xml.XmlWriter writer, object instance)
        {
            // Exact type match, so an instance of a subclass of T is rejected as well.
            if (instance.GetType() != typeof(T))
            {
                throw new System.ArgumentException(gneqx.ascrz("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            WriteInstance(writer, (T)instance);
        }
    }

    internal class XmlElementName : tfhxp
    {
        public static XmlElementName GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name, e.g. "urn:a" and "Body" give "urn:a/Body".
            XmlElementName elementName = wvawi.twxcz<XmlElementName>(ns + "/" + name);
            if (elementName == null)
            {
                elementName = new XmlElementName(name, ns);
                wvawi.vfkva(elementName);
            }

            return elementName;
        }

        public XmlElementName(string name, string ns) : base(name, ns)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, effsb context)
        {
            // Start and end share this condition, so the element is either written whole or not at
            // all.
            if (cfskf != null)
            {
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }

            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
#endregion
