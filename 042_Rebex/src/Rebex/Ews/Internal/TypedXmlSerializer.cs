/*
 * Adapts a typed XML writer to the untyped WriteObject entry of XmlSerializerBase, checking the
 * runtime type before handing the cast instance to Write.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal {
    internal abstract class TypedXmlSerializer<T> : XmlSerializerBase {
        public abstract void Write(System.Xml.XmlWriter writer, T instance);
        public TypedXmlSerializer(string name, string ns) : base(name, ns) { }
        public override void WriteObject(System.Xml.XmlWriter writer, object instance) {
            // The match is exact, so an instance of a type derived from T is rejected too.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }
            this.Write(writer, (T)instance);
        }
    }
}
