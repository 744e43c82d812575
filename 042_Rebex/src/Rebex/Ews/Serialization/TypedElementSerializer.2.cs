/*
 * Narrows the untyped Serialize call to type T: it checks the instance's runtime type, casts it,
 * and passes it to the subclass's SerializeInstance.
 */
namespace Rebex.Ews.Serialization
{
    internal abstract class TypedElementSerializer<T> : ElementSerializer
    {
        public override void Serialize(System.Xml.XmlWriter writer, object instance)
        {
            // The comparison is exact, so an instance of a type derived from T is rejected, and a
            // null instance throws on GetType before this check.
            if (instance.GetType() != typeof(T))
            {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            this.SerializeInstance(writer, (T)instance);
        }

        public abstract void SerializeInstance(System.Xml.XmlWriter writer, T instance);

        public TypedElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
    }
}
