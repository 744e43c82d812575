/*
 * Typed base for element writers: kkmte checks the instance's runtime type, then passes it, cast,
 * to the subclass's WriteValue.
 */
using System;
using System.Xml;

namespace telretro {
    internal abstract class ElementSerializer<T0>: woczo {
        public ElementSerializer(string c, string n): base(c, n) {
        }

        public abstract void WriteValue(XmlWriter w, T0 t0);

        public override void kkmte(XmlWriter w, object instance) {
            // The match is exact, so an instance of a subclass of T0 also throws
            // ArgumentException.
            if (instance.GetType() != typeof(T0))
                throw new ArgumentException(eiclo.rxosn("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            WriteValue(w, (T0)instance);
        }
    }
}
