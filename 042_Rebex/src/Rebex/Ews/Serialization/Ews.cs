/*
 * Provides two element serializers. The first is a generic base that checks an object's exact
 * runtime type before handing it to the typed WriteValue. The second writes empty elements and is
 * cached in SerializerRegistry, so repeated requests for the same namespace and name share one
 * instance.
 */
#nullable enable
#pragma warning disable CS1591

namespace Rebex.Ews.Serialization
{
    internal abstract class TypedElementSerializer<T0> : ElementSerializer
    {
        public TypedElementSerializer(string name, string? prefix)
            : base(name, prefix)
        {
        }
        public abstract void WriteValue(System.Xml.XmlWriter w, T0 value);
        public override void Write(System.Xml.XmlWriter w, object value)
        {
            // The types must match exactly, so a subclass of T0 is rejected. A null value fails on
            // GetType before this check.
            if (value.GetType() != typeof(T0))
            {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), value.GetType()), "instance");
            }
            this.WriteValue(w, (T0) value);
        }
    }
    internal class EmptyElementSerializer : ElementSerializer
    {
        public static EmptyElementSerializer GetOrCreate(string name, string? space)
        {
            // The key is "{space}/{name}". A null space interpolates as empty, giving "/name".
            EmptyElementSerializer ext = SerializerRegistry.Find<EmptyElementSerializer>($"{space}/{name}");
            if (ext is null)
            {
                ext = new EmptyElementSerializer(name, space);
                SerializerRegistry.Register(ext);
            }
            return ext;
        }
        public EmptyElementSerializer(string name, string? space)
            : base(name, space)
        {
        }
        public void WriteEmpty(System.Xml.XmlWriter xw, ElementValue value)
        {
            // With a null LocalName nothing is written. Otherwise only a start and end tag pair,
            // with no content, is emitted.
            if (this.LocalName != null)
            {
                xw.WriteStartElement(NamespaceHelper.GetPrefix(Namespace), this.LocalName, Namespace);
            }
            if (this.LocalName != null)
            {
                xw.WriteEndElement();
            }
        }
    }
}
