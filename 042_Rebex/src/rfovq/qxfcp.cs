namespace rfovq
{
    /// <summary>
    /// Typed SOAP action descriptor.
    /// </summary>
    internal abstract class qxfcp<TInstance> : pvdnq
    {
        /// <summary>
        /// Constructor of the typed SOAP action descriptor wrapper.
        /// </summary>
        public qxfcp(string action, string wrappingElementTag)
            : base(action, wrappingElementTag)
        {
        }

        /// <summary>
        /// Serializes XML contents of SOAP message body between the action wrapping element tags.
        /// </summary>
        public abstract void hdmwi(System.Xml.XmlWriter writer, TInstance instance);

        /// <summary>
        /// Serializes <paramref name="instance"/> XML contents of SOAP message body between the action wrapping element tags.
        /// </summary>
        public override void ebjbh(System.Xml.XmlWriter writer, object instance)
        {
            // The match must be exact, so a subclass of TInstance is rejected too; a null instance
            // throws NullReferenceException here rather than ArgumentException.
            if (instance.GetType() != typeof(TInstance)) throw new System.ArgumentException(oewvd.lzlgp("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");

            // The exact type check above guarantees this cast succeeds.
            hdmwi(writer, (TInstance)instance);
        }
    }
}
