namespace tvlvc {
    using System;
    using System.Xml;
    
    /// <summary>
    /// Defines an operation to serialize several properties into an XML element.
    /// </summary>
    internal abstract class crbui<T> : nisbn {
        
        /// <summary>
        /// Initializes a new instance of the <see cref='crbui{T}' /> class.
        /// </summary>
        /// <param name="localName">The name of the operation.</param>
        /// <param name="defaultNamespace">The namespace of the operation.</param>
        public crbui(string localName, string defaultNamespace) : 
                base(localName, defaultNamespace) {
        }
        
        /// <summary>
        /// Writes the properties of the object into XML, starting at the current position.
        /// </summary>
        /// <remarks>
        /// Consumer of this method is assumed to
        /// know the enclosing element name (the one that makes this type complex).
        /// The enclosing element must be written by the caller.
        /// </remarks>
        /// <param name="writer">The XmlWriter to write to.</param>
        /// <param name="instance">The value to serialize.</param>
        public abstract void bsyxj(System.Xml.XmlWriter writer, T instance);
        
        /// <summary>
        /// Serializes the object into XML.
        /// </summary>
        /// <param name="writer">The <see cref='System.Xml.XmlWriter'/> with which to write the object.</param>
        /// <param name="instance">The object to work with.</param>
        public override void osizc(System.Xml.XmlWriter writer, object instance) {
            // The check compares exact types, so an instance of a subclass of T is rejected even
            // though it could be cast to T. A null instance never gets here: it fails on GetType()
            // instead.
            if ((instance.GetType() != typeof(T))) {
                // The parameter name matches the method's own argument, so the exception points at
                // it.
                throw new System.ArgumentException(ofson.ctdbj("Expected instance type \'{0}\' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            // After the check, this cast always succeeds.
            bsyxj(writer, ((T)(instance)));
        }
    }
}
