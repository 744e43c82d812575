/*
 * Writes the ulbgl enum of a value through gneji.gskef as an "Order" item in the types namespace.
 * It wraps that item in an element named qgdkq only when qgdkq is set, and caches instances per
 * namespace and name like the other writers.
 */
using System.Xml;
using System;


namespace urvgu {
    internal class OrderElementWriter : kneyj {
        public static OrderElementWriter Get(string elementName, string elementNamespace) {
            // Get from cache.
            OrderElementWriter instance = anpth.ghoka<OrderElementWriter>(elementNamespace + "/" + elementName);
            if (instance == null) {
                // Create and save in cache.
                instance = new OrderElementWriter(elementName, elementNamespace);
                anpth.wnekf(instance);
            }
            return instance;
        }
        public OrderElementWriter(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }
        public void Write(XmlWriter writer, ksqdj value) {
            if ((this.qgdkq != null)) {
                writer.WriteStartElement(wcmtb.mcoxh(this.rafxx), this.qgdkq, this.rafxx);
            }
            // The value is boxed to System.Enum so a single shared helper can write it, and this
            // writer's vyhmc.enhhf is passed along unchanged.
            gneji.gskef(writer, (System.Enum)value.ulbgl, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", this.vyhmc.enhhf);
            // This closes the wrapper only when it was opened above, so the output stays balanced.
            if ((this.qgdkq != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
