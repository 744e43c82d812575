using System;
using System.Xml;
using Rebex.Net;

namespace Rebex.Mail.Ews
{
    /// <summary>
    /// Type: OrderType<br />
    /// <br />
    /// The XML element for the OrderType is as follows, where Type is replaced by the actual type name:
    /// <code language="XML"><![CDATA[<Order>]]></code>
    /// <br />
    /// Schema: types.xsd<br />
    /// Namespace: http://schemas.microsoft.com/exchange/services/2006/types</summary>
    internal class Order : ExtensibleSchema
    {
        #region Creators
        /// <summary>
        /// Returns the cached Order instance for the given name and prefix, creating and caching it when missing.
        /// Since this object is used for the serialization of Order, this method is meant to be called internally by infrastructure.</summary>
        /// <param name="name">XmlName</param> 
        /// <param name="prefix">Namespace abbr</param> 
        public static new Order Create(string name, string prefix)
        {
            // Instances are keyed by prefix, a slash and name, so prefix "t" and name "Order" give
            // "t/Order". Every caller with that pair gets the same object, so it must hold no
            // per-call state.
            Order _instance = SchemaCache.Retrieve<Order>(prefix + "/" + name);
            if (_instance == null)
            {
                _instance = new Order(name, prefix);
                SchemaCache.Cache(_instance);
            }
            return _instance;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the Order class using default values.</summary>
        /// <param name="name">XmlName</param> 
        /// <param name="prefix">Namespace abbr</param> 
        public Order(string name, string prefix)
            : base(name, prefix)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Serializes the given OrderType to the writer, using the XML name and namespace prefix of this instance.
        /// This method is meant to be called internally by infrastructure and not meant to be called by user code.</summary>
        /// <param name="writer">XmlWriter</param> 
        /// <param name="order">instance of an OrderType</param> 
        public void Serialize(XmlWriter writer, OrderType order)
        {
            // With no XmlName only the enum value is written, and the caller must supply any
            // enclosing element.
            if (XmlName != null)
            {
                writer.WriteStartElement(EwsUtil.GetFullyQualifiedName(Prefix), XmlName, Prefix);
            }
            
            // The value element is always named "Order" in the types namespace, whatever this
            // instance's own name or prefix.
            XmlEnumWriter.WriteEnum(writer, (Enum)order.OrderItem, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", OrderItemSerializer.Default);
            
            // This must test the same condition as the start element so that start and end stay
            // paired.
            if (XmlName != null)
            {
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
