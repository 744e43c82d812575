/*
 * Checks the object's exact runtime type, then casts it and hands it to the typed writer that each
 * subclass supplies.
 */
namespace snsrg
{
    abstract class TypedXmlSerializer<T> : hovin
    {
        public TypedXmlSerializer(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }
        public override void mmoxo(System.Xml.XmlWriter writer, object instance)
        {
            // The match is exact, so an instance of a type derived from T is rejected as well.
            if (instance.GetType() != typeof(T))
            {
                throw new System.ArgumentException(dkrqz.jzkgi("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            WriteTyped(writer, (T)instance);
        }
        /// <summary>
        /// Receives only instances whose runtime type is exactly T.
        /// </summary>
        public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);
    }
}
