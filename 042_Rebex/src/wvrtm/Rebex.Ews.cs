/*
 * Adapts an untyped XML-writing entry point to a typed one by checking the instance's runtime type
 * before passing the cast instance to the subclass's WriteTyped.
 */
namespace wvrtm {
    internal abstract class TypedXmlWriter<T> : ncnvr {
        public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);
        public TypedXmlWriter(string name, string ns) : base(name, ns) {
        }
        public override void tnlnu(System.Xml.XmlWriter writer, object instance) {
            // The types must match exactly, so an instance of a subclass of T is rejected as well.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(obrmb.tbave("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            WriteTyped(writer, (T)instance);
        }
    }
}
