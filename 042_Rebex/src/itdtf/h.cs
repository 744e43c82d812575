/*
 * Writes XML elements through writers derived from tldsi. The generic base checks that an
 * instance's runtime type is exactly T0, then hands it to a subclass's typed write method. The
 * empty-element writer is fetched by a namespace-and-name key, or created and registered when the
 * lookup finds none.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace itdtf
{
    /// <summary>
    /// Base class generated to write an element of a known instance type.
    /// </summary>
    #pragma warning disable 1591
    internal abstract class TypedElementWriter<T0> : tldsi {
        public TypedElementWriter(string elementName, string elementNamespace)
            : base (elementName, elementNamespace)
        {
        }

        public override void yajam(System.Xml.XmlWriter writer, object instance) {
            // Compares exact runtime types, so an instance of a type derived from T0 is rejected
            // as well.
            if ((instance.GetType() != typeof(T0))) {
                throw new System.ArgumentException(lqvjz.fpstt("Expected instance type \'{0}\' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }
            this.WriteTyped(writer, ((T0)(instance)));
        }
        public abstract void WriteTyped(System.Xml.XmlWriter writer, T0 instance);
    }
    #pragma warning restore 1591

    /// <summary>
    /// Class generated to write an element.
    /// </summary>
    #pragma warning disable 1591
    internal class EmptyElementWriter : tldsi {
        static public EmptyElementWriter GetOrCreate(string elementName, string elementNamespace)
        {
            // The key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementWriter elementWriter = gnvcc.cgnhy<EmptyElementWriter>(elementNamespace + "/" + elementName);
            if (elementWriter != null)
            {
                return elementWriter;
            }

            elementWriter = new EmptyElementWriter(elementName, elementNamespace);
            // Registering the new writer lets later calls with the same key reuse it.
            gnvcc.iqvmd(elementWriter);
            return elementWriter;
        }

        public EmptyElementWriter(string elementName, string elementNamespace)
            : base (elementName, elementNamespace)
        {
        }

        /// <summary>
        /// Writes XML element.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, oijsy instance) {
            // Start and end tags share one condition, so output stays balanced. Nothing is written
            // between them, and nothing at all when qcfta is null.
            if (this.qcfta != null) {
                writer.WriteStartElement(fjlfw.finjv(this.ugtlo), this.qcfta, this.ugtlo);
            }
            if (this.qcfta != null) {
                writer.WriteEndElement();
            }
        }
    }
    #pragma warning restore 1591
}
