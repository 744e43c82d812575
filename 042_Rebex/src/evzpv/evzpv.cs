/*
 * Provides two XML serializers built on avhgl: a typed one that checks an object's exact runtime
 * type before passing it to the abstract WriteInstance, and one that writes an empty element. The
 * empty-element serializer is obtained through GetOrCreate, which looks one up in egbnz by a
 * combined key and constructs a new one only when none is found.
 */
namespace evzpv
{
    using System;
    using System.Xml;
    internal abstract class TypedElementSerializer<T> : avhgl
    {
        public abstract void WriteInstance(XmlWriter writer, T instance);
        public TypedElementSerializer(string listName, string instanceName) : base(listName, instanceName)
        {
        }

        public override void lkjyx(XmlWriter writer, object instance)
        {
            // The comparison is exact, so an instance of a subclass of T is rejected rather than
            // written.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(bjqiq.pmxfg("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.WriteInstance(writer, (T) instance);
        }
    }
}

namespace evzpv
{
    using System;
    using System.Xml;
    internal class EmptyElementSerializer : avhgl
    {
        public static EmptyElementSerializer GetOrCreate(string instanceName, string listName)
        {
            // The key joins the two names with a slash, e.g. list "Items" and instance "Item" give
            // "Items/Item".
            EmptyElementSerializer element = egbnz.viroq<EmptyElementSerializer>(listName + "/" + instanceName);
            if (element == null)
            {
                element = new EmptyElementSerializer(instanceName, listName);
                egbnz.vlypd(element);
            }
            return element;
        }

        public EmptyElementSerializer(string instanceName, string listName) : base(instanceName, listName)
        {
        }

        public void WriteElement(XmlWriter writer, cxdmy element)
        {
            // The WriteStartElement overload takes prefix, local name and namespace, so ykhgb is
            // the local name and sgerm the namespace; when ykhgb is null nothing is written.
            if (this.ykhgb != null)
            {
                writer.WriteStartElement(aiopk.acuwn(this.sgerm), this.ykhgb, this.sgerm);
            }
            if (this.ykhgb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
