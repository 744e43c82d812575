/*
 * Adapts the untyped value-writing entry point to a typed one: the object overload checks the
 * runtime type, then passes the cast value to the abstract typed overload.
 */
using System;
using System.Xml;

namespace Rebex.Exchange {

    internal abstract class TypedValueSerializer<T> : ValueSerializer {

        public abstract void WriteValue(XmlWriter writer, T instance);

        public TypedValueSerializer(string rootName, string name) : base(rootName, name) {
        }

        public override void WriteValue(XmlWriter writer, object instance) {
            // Exact type equality rejects subclasses of T, and a null instance throws a
            // NullReferenceException on GetType.
            if (instance.GetType() != typeof(T)) {
                throw new ArgumentException(string.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            WriteValue(writer, (T)instance);
        }
    }
}
