/*
 * Holds the element name, namespace and a value writer for serializers, and turns typed values
 * into XML. Every typed Write brackets its value with WriteStart and WriteEnd, which open and
 * close an element for kind ZTE.D or an attribute for kind ZTE.J. The writer tracks no nesting, so
 * for attributes the caller must already have an element open with no content yet written.
 */
using System;
using System.Xml;

namespace Rebex.Exchange {
    internal class XmlElementSerializer {
        public XmlElementSerializer(string elementName, string xmlNamespace) {
            // XmlValueWriter has no fields, so this per-instance writer carries no state between
            // calls.
            ValueWriter = new XmlValueWriter();
            ElementName = elementName;
            XmlNamespace = xmlNamespace;
        }

        public string ElementName { get; private set; }

        public string XmlNamespace { get; private set; }

        protected XmlValueWriter ValueWriter { get; private set; }
    }

    internal class XmlValueWriter {
        public void WriteValue(XmlWriter writer, string value) {
            writer.WriteValue(value);
        }

        public void Write(XmlWriter writer, int value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            WriteEnd(writer, kind);
        }

        public void Write(XmlWriter writer, long value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            WriteEnd(writer, kind);
        }

        internal void Write(XmlWriter writer, double value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            WriteEnd(writer, kind);
        }

        public void Write(XmlWriter writer, bool value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            writer.WriteValue(value);
            WriteEnd(writer, kind);
        }

        public void Write(XmlWriter writer, DateTime value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            // Local mode converts the time to local time and appends the local offset; the
            // resulting string is then written as the value.
            string text = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Local);
            writer.WriteValue(text);
            WriteEnd(writer, kind);
        }

        public void Write(XmlWriter writer, string value, string name, string xmlNamespace, ZTE kind) {
            // A null string writes nothing, not even an empty element; an empty string still
            // produces the element.
            if (value != null) {
                WriteStart(writer, name, xmlNamespace, kind);
                writer.WriteValue(value);
                WriteEnd(writer, kind);
            }
        }

        public void Write(XmlWriter writer, byte[] value, string name, string xmlNamespace, ZTE kind) {
            // Null and zero-length arrays both write nothing; otherwise all the bytes are written
            // as Base64 text.
            if (value != null) {
                if (value.Length > 0) {
                    WriteStart(writer, name, xmlNamespace, kind);
                    writer.WriteBase64(value, 0, value.Length);
                    WriteEnd(writer, kind);
                }
            }
        }

        public void Write(XmlWriter writer, Enum value, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            TLT.D(writer, value);
            WriteEnd(writer, kind);
        }

        public void WriteNil(XmlWriter writer, string name, string xmlNamespace, ZTE kind) {
            WriteStart(writer, name, xmlNamespace, kind);
            // Adds xsi:nil="true" to the node just opened; WriteEnd with ZTE.J closes this
            // attribute before WriteEnd(kind) closes the node itself.
            writer.WriteStartAttribute(XmlNamespaces.XsiPrefix, "nil", XmlNamespaces.XsiNamespace);
            writer.WriteValue(true);
            WriteEnd(writer, ZTE.J);
            WriteEnd(writer, kind);
        }

        private void WriteStart(XmlWriter writer, string name, string xmlNamespace, ZTE kind) {
            // The prefix is looked up for both kinds, so an unregistered namespace throws even for
            // an attribute, whose start call uses only the name.
            string prefix = XmlNamespaces.GetPrefix(xmlNamespace);
            // A kind other than ZTE.D or ZTE.J opens nothing, and WriteEnd then closes nothing, so
            // the value is written straight into the current node.
            switch (kind) {
                case ZTE.D:
                    writer.WriteStartElement(prefix, name, xmlNamespace);
                    return;
                case ZTE.J:
                    writer.WriteStartAttribute(name);
                    return;
            }
        }

        private void WriteEnd(XmlWriter writer, ZTE kind) {
            switch (kind) {
                case ZTE.D:
                    writer.WriteEndElement();
                    return;
                case ZTE.J:
                    writer.WriteEndAttribute();
                    return;
            }
        }
    }
}
