using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Rebex.Security.Certificates;
#pragma warning disable 1591
namespace kjxap {
    /// <summary>
    /// Base of serializers for elements of one exact instance type.
    /// </summary>
    internal abstract class TypedElementSerializer<T> : hpfhg {
        public TypedElementSerializer(string name, string ns)
            : base(name, ns) {
        }
        /// <summary>
        /// Saves this element.
        /// </summary>
        /// <param name="writer">The writer used for output.</param>
        /// <param name="instance">Instance being saved.</param>
        public override void gdnxl(XmlWriter writer,
            Object instance) {
            // Validate that instance type is exactly as expected.
            // It is not possible to use IsAssignableFrom here, because it would not reject 
            // unexpected base type instances.
            if (instance.GetType() != typeof(T))
                throw new ArgumentException(zplxq.pemkw("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            WriteInstance(writer, (T)instance);
        }
        public abstract void WriteInstance(XmlWriter writer,
            T instance);
    }
    internal class EmptyElementSerializer : hpfhg {
        public static EmptyElementSerializer GetOrCreate(string name,
            string ns) {
            var return86e2 = gvcrn.widmi<EmptyElementSerializer>(ns + "/" + name); if (return86e2 == null) {
                return86e2 = new EmptyElementSerializer(name, ns);
                gvcrn.ebonl(return86e2);
            } return return86e2;
        }
        public EmptyElementSerializer(string name,
            string ns)
            : base(name, ns) {
        }
        public void Write(XmlWriter writer,
            xlcuf instance) {
            if (oixsj != null)
                writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
            if (oixsj != null)
                writer.WriteEndElement();
        }
    }
}
