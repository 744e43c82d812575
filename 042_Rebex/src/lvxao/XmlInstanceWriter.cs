/*
 * Adapts a typed XML writer to the untyped vexcm entry point: the object is checked to be exactly
 * T, then cast and passed to the subclass's WriteInstance.
 */
using System;

namespace lvxao {
    internal abstract class XmlInstanceWriter<T> : omdvo {
        public abstract void WriteInstance(System.Xml.XmlWriter writer, T instance);

        public XmlInstanceWriter(string p0, string p1) : base(p0, p1) {
        }

        public override void vexcm(System.Xml.XmlWriter writer, object instance) {
            // The types must match exactly, so a subclass of T is rejected.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(ekejd.lrljx("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.WriteInstance(writer, (T)instance);
        }
    }
}
