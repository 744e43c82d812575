/*
 * Adapts an untyped writer entry point to a typed one: fuwob checks that the object's runtime type
 * is exactly T, then passes it and the same XmlWriter to the subclass's WriteInstance.
 */
namespace qtyrc {
    using System;
    using System.Xml;

    internal abstract class TypedInstanceWriter<T> : vxjaw {

        public TypedInstanceWriter(string localName, string namespaceUri)
            : base(localName, namespaceUri) {

        }

        public abstract void WriteInstance(System.Xml.XmlWriter writer, T instance);

        public override void fuwob(System.Xml.XmlWriter writer, object instance) {
            // Comparing the Type objects as references demands an exact match, so an instance of a
            // class derived from T is rejected; a null instance throws NullReferenceException at
            // GetType.
            if ((object)instance.GetType() != (object)typeof(T)) {
                string format = "Expected instance type '{0}' but it was {1}.";
                object[] args = new object[2];
                args[0] = typeof(T);
                args[1] = instance.GetType();
                throw new System.ArgumentException(ndipc.vrznf(format, args), "instance");
            }

            // The check above guarantees that this cast succeeds.
            this.WriteInstance(writer, (T)instance);
        }
    }

}
