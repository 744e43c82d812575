namespace dfxzw
{
    /// <summary>
    /// Routes untyped writes to WriteElement only after verifying the object's type.
    /// </summary>
    abstract class TypedElementWriter<T> : jhjoh
    {
        /// <summary>
        /// Writes the specified element.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="instance">Instance of the current generic type.</param>
        public abstract void WriteElement(System.Xml.XmlWriter writer, T instance);

        /// <summary>
        /// Initializes a new instance of the <see cref="TypedElementWriter&lt;T&gt;" /> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="elementNamespace">The element namespace.</param>
        public TypedElementWriter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }

        /// <summary>
        /// Writes the specified tag.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="instance">The instance of the class which contains the stored property.</param>
        public override void dcxzj(System.Xml.XmlWriter writer, object instance)
        {
            // The match must be exact, so an instance of a type derived from T is rejected too. A
            // null instance fails on GetType with NullReferenceException before this check.
            if (instance.GetType() != typeof(T))
            {
                throw new System.ArgumentException(rmgds.fvivg("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }

            // The exact-type check above guarantees this cast succeeds.
            WriteElement(writer, (T)instance);
        }
    }
}
